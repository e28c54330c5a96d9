/*
 * Base view model that declares PropertyChanged; nothing in this class raises the event.
 */
using System.ComponentModel;

namespace SolteRio.ViewModel {
    /// <summary>
    ///     视图模型的基类
    /// </summary>
    public class NotifyViewModel : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
