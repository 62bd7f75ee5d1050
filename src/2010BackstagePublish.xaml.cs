/*
 * Styles and localizes a backstage publish panel. The constructor gives the five publish buttons a
 * hard border. Localize applies fonts to the panel's titles and texts, loads the panel's XML from
 * the resource ZIP into the base class's Localize, then calls ApplyRibbonMetaData. ClickMe is
 * reached only through the ClickRect handler that SetClickEvent attaches.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.IO;
using System.Windows.Resources;
using Infusion.Silverlight.Controls;
using TransitionCommon;

namespace WordTransitionHelper
{
	public partial class Word2010BackstagePublish : Office2010ControlBase
	{
		public Word2010BackstagePublish()
		{
			// Required to initialize variables
			InitializeComponent();
			
			// hard code the button borders
			ButtonQuickPublish.HasHardBorder = true;
			ButtonShareServer.HasHardBorder = true;
			ButtonEmail.HasHardBorder = true;
			ButtonNetworkLocation.HasHardBorder = true;
			ButtonExportSource.HasHardBorder = true;
		}
		public override void Localize(string lang)
		{
			// set fonts
			FontManager.SetTextBlockFonts(PublishTitle);
			// These TextBlocks already exist, so only their fonts are set here; unlike the options
			// panel, no button content is built in code.
			FontManager.SetTextBlockFonts(PublishTitle2);
			FontManager.SetTextBlockFonts(PublishText);
			FontManager.SetTextBlockFonts(PublishText2);
			FontManager.SetTextBlockFonts(ServerTitle);
			FontManager.SetTextBlockFonts(ServerText);
			FontManager.SetTextBlockFonts(ServerText2);
			FontManager.SetTextBlockFonts(EmailTitle);
			FontManager.SetTextBlockFonts(EmailText);
			FontManager.SetTextBlockFonts(EmailText2);
			FontManager.SetTextBlockFonts(EmailText3);
			FontManager.SetTextBlockFonts(NetworkTitle);
			FontManager.SetTextBlockFonts(NetworkText);
			FontManager.SetTextBlockFonts(NetworkText2);
			FontManager.SetTextBlockFonts(NetworkText3);
			FontManager.SetTextBlockFonts(ExportSourceTitle2);
			FontManager.SetTextBlockFonts(ExportSourceTitle);
			FontManager.SetTextBlockFonts(ExportSourceText);

			// The key selects this panel's own XML, read from the same ConfigManager.ResourceZIP
			// as the options panel.
			string localizeFilename = ConfigManager.GetXMLURI("2010RibbonBackstagePublish");
			StreamResourceInfo fileInfo = Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri(localizeFilename, UriKind.Relative)); 
			base.Localize(fileInfo.Stream);

			ApplyRibbonMetaData();
		}

		private void ClickRect_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			ClickMe();
		}

		public void SetClickEvent()
		{
			// Repeated calls stack handlers, so one click would call ClickMe once for each call
			// made.
			ClickRect.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(ClickRect_MouseLeftButtonUp);
		}
	}
}
