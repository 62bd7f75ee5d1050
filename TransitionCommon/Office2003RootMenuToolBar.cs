using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Xml.Linq;

namespace TransitionCommon
{
    /// <summary>
    /// The 2003 menu bar: &lt;Toolbar&gt;&lt;Menu Name="..." Text="..."&gt;&lt;Item Name="..." Text="..." /&gt;...
    /// A header opens the drop-down of its items; an item's click closes it and raises ItemClick
    /// with the "Menu > Item" text.
    /// </summary>
    public class Office2003RootMenuToolBar : Office2003ButtonMenuToolbar
    {
        Popup openMenu;

        public override void Load()
        {
            foreach (XElement menu in LoadBar().Elements("Menu"))
            {
                string menuText = (string)menu.Attribute("Text");
                StackPanel dropDown = new StackPanel();
                dropDown.Background = new SolidColorBrush(Colors.White);
                foreach (XElement item in menu.Elements("Item"))
                    dropDown.Children.Add(CreateItemButton(item, menuText + " > " + (string)item.Attribute("Text")));

                Popup popup = new Popup();
                popup.Child = dropDown;
                Button header = new Button();
                header.Content = menuText;
                header.Tag = popup;
                header.Click += new RoutedEventHandler(Header_Click);

                // The popup stands under its header, so the drop-down opens there.
                StackPanel column = new StackPanel();
                column.Children.Add(header);
                column.Children.Add(popup);
                Items.Children.Add(column);
            }
        }

        /// <summary>
        /// A header opens its drop-down and closes any other; the open menu's header closes it.
        /// </summary>
        void Header_Click(object sender, RoutedEventArgs e)
        {
            Popup popup = (Popup)((Button)sender).Tag;
            bool open = popup != openMenu;
            CloseMenu();
            if (open)
            {
                popup.IsOpen = true;
                openMenu = popup;
            }
        }

        protected override void Item_Click(object sender, RoutedEventArgs e)
        {
            CloseMenu();
            base.Item_Click(sender, e);
        }

        void CloseMenu()
        {
            if (openMenu != null)
                openMenu.IsOpen = false;
            openMenu = null;
        }
    }
}
