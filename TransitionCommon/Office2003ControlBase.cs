using System.Windows;
using System.Windows.Controls;

namespace TransitionCommon
{
    /// <summary>
    /// The 2003 window: a click on an item of one of its toolbars raises Click with the item's name.
    /// </summary>
    public abstract class Office2003ControlBase : UserControl, ITransitionViewInteractive
    {
        public event ClickEventHandler Click;

        public abstract void Localize(string culture);

        public abstract void AddChildWindow(FrameworkElement ele, Point point);

        protected void AddToolBarClickHandling(Office2003ButtonMenuToolbar toolbar)
        {
            toolbar.ItemClick += new ClickEventHandler(Toolbar_ItemClick);
        }

        protected void RemoveToolBarClickHandling(Office2003ButtonMenuToolbar toolbar)
        {
            toolbar.ItemClick -= new ClickEventHandler(Toolbar_ItemClick);
        }

        void Toolbar_ItemClick(string senderName, string pathText)
        {
            if (Click != null)
                Click(senderName, pathText);
        }
    }
}
