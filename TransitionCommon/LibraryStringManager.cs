using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace TransitionCommon
{
    /// <summary>
    /// The string table, Strings.xml: &lt;Strings&gt;&lt;String Name="..."&gt;text&lt;/String&gt;...
    /// </summary>
    public static class LibraryStringManager
    {
        static Dictionary<string, string> strings = new Dictionary<string, string>();

        public static void Load(Stream stream)
        {
            strings = new Dictionary<string, string>();
            foreach (XElement text in XDocument.Load(stream).Root.Elements("String"))
                strings[(string)text.Attribute("Name")] = text.Value;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name that is not loaded.
        /// </summary>
        public static string GetStringByName(string name)
        {
            return strings[name];
        }
    }
}
