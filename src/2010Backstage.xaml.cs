/*
 * The backstage frame: Localize finds its Items XML under Config.xml's "2010RibbonBackstage"
 * entry, texts its items and then sets tooltips. SetClickEvent makes a click on ClickRect raise
 * Click with this view's Name.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;
using TransitionCommon;

namespace WordTransitionHelper
{
    public partial class Word2010Backstage : Office2010ControlBase
    {
        public Word2010Backstage()
        {
            InitializeComponent();
        }

        public override void Localize(string lang)
        {
            // The frame has no TextBlock to set a font on.

            string uri = ConfigManager.GetXMLURI("2010RibbonBackstage");
            StreamResourceInfo xmlStream = Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri(uri, UriKind.Relative));

            base.Localize(xmlStream.Stream);

            // This must follow base.Localize, which fills the item table that this walks.
            ApplyRibbonMetaData();
        }

        private void ClickRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ClickMe();
        }

        public void SetClickEvent()
        {
            // Each call adds one more handler, so one click raises Click once for every call made.
            ClickRect.MouseLeftButtonUp += new MouseButtonEventHandler(ClickRect_MouseLeftButtonUp);
        }
    }
}
