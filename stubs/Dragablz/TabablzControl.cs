// Stand-in for Dragablz, which no package registry here serves: a TabControl with an add button
// after the tabs and a close button on each tab (Themes/Generic.xaml). Tabs are not dragged.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://dragablz.net/winfx/xaml/dragablz", "Dragablz")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace Dragablz
{
    public delegate void ItemActionCallback(ItemActionCallbackArgs<TabablzControl> args);

    public class DragablzItem
    {
        public int LogicalIndex { get; set; }
    }

    public class ItemActionCallbackArgs<TOwner> where TOwner : FrameworkElement
    {
        public ItemActionCallbackArgs(DragablzItem dragablzItem)
        {
            DragablzItem = dragablzItem;
        }

        public DragablzItem DragablzItem { get; }
    }

    public class TabablzControl : TabControl
    {
        static TabablzControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabablzControl), new FrameworkPropertyMetadata(typeof(TabablzControl)));
        }

        public TabablzControl()
        {
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnButtonClick));
        }

        public Func<object> NewItemFactory { get; set; }
        public ItemActionCallback ClosingItemCallback { get; set; }
        public bool ShowDefaultAddButton { get; set; }
        public bool ShowDefaultCloseButton { get; set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (!ShowDefaultAddButton) ((UIElement)GetTemplateChild("AddButton")).Visibility = Visibility.Collapsed;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (ShowDefaultCloseButton) ((TabItem)element).HeaderTemplate = (DataTemplate)Template.Resources["CloseHeader"];
        }

        /// <summary>
        /// The add button adds the factory's item to the list and selects it; a close button hands its
        /// tab's index to ClosingItemCallback while the tab is still listed, then removes the tab.
        /// </summary>
        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            var button = (FrameworkElement)e.OriginalSource;
            var items = (IList)ItemsSource;
            if (button.Name == "AddButton")
            {
                var item = NewItemFactory();
                items.Add(item);
                SelectedItem = item;
            }
            else if (button.Name == "CloseButton")
            {
                var item = ItemContainerGenerator.ItemFromContainer(ContainerFromElement(this, button));
                ClosingItemCallback?.Invoke(new ItemActionCallbackArgs<TabablzControl>(new DragablzItem { LogicalIndex = items.IndexOf(item) }));
                items.Remove(item);
            }
        }
    }
}
