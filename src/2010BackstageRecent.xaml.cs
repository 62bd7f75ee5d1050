/*
 * A backstage page: Localize applies the configured font to both titles, reads the
 * "2010RibbonBackstageRecent" Items XML and then sets tooltips. SetClickEvent sends ClickRect
 * clicks on as Click with the page's Name.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;
using TransitionCommon;

namespace WordTransitionHelper
{
    public partial class Word2010BackstageRecent : Office2010ControlBase
    {
        public Word2010BackstageRecent()
        {
            InitializeComponent();
        }

        public override void Localize(string lang)
        {
            FontManager.SetTextBlockFonts(RecentTitle);
            FontManager.SetTextBlockFonts(RecentPlacesTitle);

            // ConfigManager.Load must already have run, because both this lookup and the resource
            // read use what it loaded; a name missing from Config.xml throws KeyNotFoundException.
            string uri = ConfigManager.GetXMLURI("2010RibbonBackstageRecent");
            StreamResourceInfo xmlStream = Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri(uri, UriKind.Relative));

            base.Localize(xmlStream.Stream);

            ApplyRibbonMetaData();
        }

        private void ClickRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ClickMe();
        }

        public void SetClickEvent()
        {
            ClickRect.MouseLeftButtonUp += new MouseButtonEventHandler(ClickRect_MouseLeftButtonUp);
        }
    }
}
