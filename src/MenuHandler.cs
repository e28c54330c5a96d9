/*
 * Implements IContextMenuHandler, which declares no members, so this class adds no behaviour.
 */
using CefSharp;
namespace SolteRio {
    public class MenuHandler : IContextMenuHandler {
    }
}
