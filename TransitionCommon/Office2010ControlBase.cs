using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace TransitionCommon
{
    /// <summary>
    /// A 2010 view. Its Items XML, &lt;Items&gt;&lt;Item Name="..." Text="..." ToolTip="..." /&gt;...,
    /// gives each named item its text and tooltip; a click on a loaded item raises Click with the
    /// item's name and text.
    /// </summary>
    public abstract class Office2010ControlBase : UserControl, ITransitionViewPassive
    {
        readonly Dictionary<DependencyObject, XElement> items = new Dictionary<DependencyObject, XElement>();
        readonly Storyboard fadeOut = new Storyboard();

        protected Office2010ControlBase()
        {
            DoubleAnimation fade = new DoubleAnimation();
            fade.To = 0;
            fade.Duration = new Duration(TimeSpan.FromSeconds(0.3));
            Storyboard.SetTarget(fade, this);
            Storyboard.SetTargetProperty(fade, new PropertyPath("Opacity"));
            fadeOut.Children.Add(fade);
            fadeOut.Completed += new EventHandler(FadeOut_Completed);

            // Added once, with handledEventsToo, so the items' own click handling does not hide
            // the click and Localize can run again without doubling it.
            AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(Item_MouseLeftButtonUp), true);
        }

        public event ClickEventHandler Click;

        public event EventHandler OnAnimatedOut;

        /// <summary>
        /// True: each item's tooltip starts with the item's name, for whoever writes sequences.
        /// </summary>
        public bool IsAdminMode { get; set; }

        public abstract void Localize(string lang);

        public virtual DependencyObject FindItem(string findName)
        {
            return FindName(findName) as DependencyObject;
        }

        /// <summary>
        /// Sets each item's Text (the public Text property of whatever control it is); an item
        /// that FindItem does not find throws.
        /// </summary>
        protected void Localize(Stream stream)
        {
            items.Clear();
            foreach (XElement item in XDocument.Load(stream).Root.Elements("Item"))
            {
                DependencyObject element = FindItem((string)item.Attribute("Name"));
                string text = (string)item.Attribute("Text");
                if (text != null)
                    element.GetType().GetProperty("Text").SetValue(element, text, null);
                items.Add(element, item);
            }
        }

        protected void ApplyRibbonMetaData()
        {
            foreach (KeyValuePair<DependencyObject, XElement> item in items)
            {
                string toolTip = (string)item.Value.Attribute("ToolTip");
                if (IsAdminMode)
                    toolTip = (string)item.Value.Attribute("Name") + (toolTip == null ? "" : ": " + toolTip);
                if (toolTip != null)
                    ToolTipService.SetToolTip(item.Key, toolTip);
            }
        }

        public void ClickMe()
        {
            if (Click != null)
                Click(Name, "");
        }

        /// <summary>
        /// Fades the view out, then collapses it and raises OnAnimatedOut.
        /// </summary>
        public void AnimateOut()
        {
            fadeOut.Begin();
        }

        void FadeOut_Completed(object sender, EventArgs e)
        {
            Visibility = Visibility.Collapsed;
            fadeOut.Stop();
            if (OnAnimatedOut != null)
                OnAnimatedOut(this, EventArgs.Empty);
        }

        /// <summary>
        /// The click goes to the nearest loaded item that holds the clicked element.
        /// </summary>
        void Item_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject element = e.OriginalSource as DependencyObject;
            while (element != null && !items.ContainsKey(element))
                element = VisualTreeHelper.GetParent(element);
            if (element != null && Click != null)
                Click((string)items[element].Attribute("Name"), (string)items[element].Attribute("Text"));
        }
    }
}
