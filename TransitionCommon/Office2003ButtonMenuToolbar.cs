using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace TransitionCommon
{
    /// <summary>
    /// A 2003 toolbar built from its XML (Config.xml names it by the bar's name):
    /// &lt;Toolbar&gt;&lt;Button Name="..." Text="..." /&gt;... A click on an item raises ItemClick.
    /// </summary>
    public class Office2003ButtonMenuToolbar : UserControl
    {
        static readonly Brush ToolbarBrush = new SolidColorBrush(Color.FromArgb(255, 214, 228, 252));
        readonly Border background = new Border();
        protected readonly StackPanel Items = new StackPanel();
        string barName;

        public Office2003ButtonMenuToolbar()
        {
            Items.Orientation = Orientation.Horizontal;
            background.Background = ToolbarBrush;
            background.Child = Items;
            Content = background;
        }

        public event ClickEventHandler ItemClick;

        public bool BackgroundOff
        {
            get { return background.Background == null; }
            set { background.Background = value ? null : ToolbarBrush; }
        }

        /// <summary>
        /// The culture is not used: the resource package is already the language's.
        /// </summary>
        public void Init(string barName, string culture)
        {
            this.barName = barName;
        }

        public virtual void Load()
        {
            foreach (XElement button in LoadBar().Elements("Button"))
                Items.Children.Add(CreateItemButton(button, (string)button.Attribute("Text")));
        }

        protected XElement LoadBar()
        {
            return XDocument.Load(ConfigManager.GetStream(ConfigManager.GetXMLURI(barName))).Root;
        }

        /// <summary>
        /// A button showing the item's Text; its click raises ItemClick(the item's Name, pathText).
        /// </summary>
        protected Button CreateItemButton(XElement item, string pathText)
        {
            Button button = new Button();
            button.Content = (string)item.Attribute("Text");
            button.Tag = new string[] { (string)item.Attribute("Name"), pathText };
            button.Click += new RoutedEventHandler(Item_Click);
            return button;
        }

        protected virtual void Item_Click(object sender, RoutedEventArgs e)
        {
            string[] item = (string[])((Button)sender).Tag;
            if (ItemClick != null)
                ItemClick(item[0], item[1]);
        }
    }
}
