/*
 * Localizes a backstage options panel and relays clicks on it. Localize resolves the panel's XML
 * resource name through ConfigManager and opens that file from the resource ZIP. It then fills
 * each button with a font-styled TextBlock whose text comes from LibraryStringManager, hands the
 * stream to the base class's Localize and calls ApplyRibbonMetaData. Clicks reach ClickMe only
 * after SetClickEvent has attached the ClickRect handler.
 */
using System.Windows;
using System.Windows.Controls;
using TransitionCommon;
using System;
using System.IO;
using System.Windows.Resources;
using Infusion.Silverlight.Controls;

namespace WordTransitionHelper
{
	public partial class Word2010BackstageOptions : Office2010ControlBase
	{
		/// <summary>
		/// InitializeComponent creates the named XAML elements, such as the buttons and ClickRect,
		/// that Localize and SetClickEvent use.
		/// </summary>
		public Word2010BackstageOptions() 
		{            
			// Required to initialize variables
			InitializeComponent();
		}

		public override void Localize(string lang)
		{			
			string localizeFilename = ConfigManager.GetXMLURI("2010RibbonBackstageOptions");
			// The stream is opened here but is read only by base.Localize, after all button text
			// is set.
			StreamResourceInfo fileInfo = Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri(localizeFilename, UriKind.Relative)); 

			// sadly, the buttons use content, so setting it needs to be done in code
			TextBlock AddButtonTextBlock = new TextBlock();
			// Each call builds a new TextBlock, so running Localize again replaces the button
			// content instead of updating it. Fonts are applied before the text is assigned.
			FontManager.SetTextBlockFonts(AddButtonTextBlock);
			AddButtonTextBlock.Text = LibraryStringManager.GetStringByName("AddButton");
			AddButton.Content = AddButtonTextBlock;

			TextBlock RemoveButtonTextBlock = new TextBlock();
			FontManager.SetTextBlockFonts(RemoveButtonTextBlock);
			RemoveButtonTextBlock.Text = LibraryStringManager.GetStringByName("RemoveButton");
			RemoveButton.Content = RemoveButtonTextBlock;

			TextBlock NewTabTextBlock = new TextBlock();
			FontManager.SetTextBlockFonts(NewTabTextBlock);
			NewTabTextBlock.Text = LibraryStringManager.GetStringByName("ButtonNewTab");
			ButtonNewTab.Content = NewTabTextBlock;

			TextBlock NewGroupTextBlock = new TextBlock();
			FontManager.SetTextBlockFonts(NewGroupTextBlock);
			NewGroupTextBlock.Text = LibraryStringManager.GetStringByName("ButtonNewGroup");
			ButtonNewGroup.Content = NewGroupTextBlock;

			TextBlock RenameTextBlock = new TextBlock();
			FontManager.SetTextBlockFonts(RenameTextBlock);
			RenameTextBlock.Text = LibraryStringManager.GetStringByName("ButtonRename");
			ButtonRename.Content = RenameTextBlock;

			TextBlock ResetTextBlock = new TextBlock();
			FontManager.SetTextBlockFonts(ResetTextBlock);
			ResetTextBlock.Text = LibraryStringManager.GetStringByName("ButtonReset");
			ButtonReset.Content = ResetTextBlock;

			TextBlock ImportExportTextBlock = new TextBlock();
			FontManager.SetTextBlockFonts(ImportExportTextBlock);
			ImportExportTextBlock.Text = LibraryStringManager.GetStringByName("ImportExport");
			ImportExport.Content = ImportExportTextBlock;

			// base.Localize gets the stream first, and ApplyRibbonMetaData runs after it.
			base.Localize(fileInfo.Stream);

			ApplyRibbonMetaData();
		}

		private void ClickRect_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			ClickMe();
		}

		public void SetClickEvent()
		{
			// Each call adds another subscription, so calling this twice makes one click run
			// ClickMe twice.
			ClickRect.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(ClickRect_MouseLeftButtonUp);
		}
	}
}
