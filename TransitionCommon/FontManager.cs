using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace TransitionCommon
{
    /// <summary>
    /// The font that ConfigManager reads from Config.xml; a null FontSource is the system font.
    /// </summary>
    public static class FontManager
    {
        public static FontSource FontSource { get; set; }

        public static FontFamily FontFamily { get; set; }

        public static void SetTextBlockFonts(TextBlock textBlock)
        {
            textBlock.FontSource = FontSource;
            if (FontFamily != null)
                textBlock.FontFamily = FontFamily;
        }
    }
}
