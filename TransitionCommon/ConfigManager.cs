using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Xml.Linq;

namespace TransitionCommon
{
    /// <summary>
    /// Reads Config.xml from the resource package: the Items XML of each view, the string table
    /// and the font.
    /// </summary>
    public static class ConfigManager
    {
        static Dictionary<string, string> xmlUris = new Dictionary<string, string>();

        public static StreamResourceInfo ResourceZIP { get; private set; }

        public static void Load(StreamResourceInfo resourceZIP)
        {
            ResourceZIP = resourceZIP;
            XElement config = XDocument.Load(GetStream("Config.xml")).Root;

            xmlUris = new Dictionary<string, string>();
            foreach (XElement xml in config.Elements("XML"))
                xmlUris[(string)xml.Attribute("Name")] = (string)xml.Attribute("Uri");

            LibraryStringManager.Load(GetStream((string)config.Attribute("Strings")));

            // No Font attribute means the system font; FontFamily names a system font or the
            // family inside the font file.
            string font = (string)config.Attribute("Font");
            FontManager.FontSource = font == null ? null : new FontSource(GetStream(font));
            string fontFamily = (string)config.Attribute("FontFamily");
            FontManager.FontFamily = fontFamily == null ? null : new FontFamily(fontFamily);
        }

        /// <summary>
        /// Throws when the name is not in Config.xml.
        /// </summary>
        public static string GetXMLURI(string name)
        {
            return xmlUris[name];
        }

        public static BitmapImage GetIcon(string uri)
        {
            BitmapImage image = new BitmapImage();
            image.SetSource(GetStream(uri));
            return image;
        }

        internal static Stream GetStream(string uri)
        {
            return Application.GetResourceStream(ResourceZIP, new Uri(uri, UriKind.Relative)).Stream;
        }
    }
}
