using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TransitionCommon
{
    public static class Utility
    {
        /// <summary>
        /// Writes no XML declaration, so the text reads back whatever encoding it is saved in.
        /// </summary>
        public static string SerializeToString(object value)
        {
            StringWriter writer = new StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
                new XmlSerializer(value.GetType()).Serialize(xmlWriter, value);
            return writer.ToString();
        }
    }
}
