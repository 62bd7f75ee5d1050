/*
 * Checks the shipped resource package under src/Resources against the source code that uses it.
 * CodeMatches scans the top-level .cs files in src with regular expressions to collect the string
 * keys, XML names and resource paths passed as literals to known calls. The tests then load
 * Strings.xml, Config.xml, Sequences.xml, the toolbar files and the XAML views to check that each
 * of those values resolves. NamesInView gathers the x:Name values reachable in a view by following
 * its local controls into their own XAML. One test round-trips sequences through
 * Utility.SerializeToString and the same XmlSerializer read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;
using TransitionCommon;
using Xunit;

namespace TransitionCommon.Tests
{
    /// <summary>
    /// The shipped resource package (src/Resources) read through TransitionCommon as the program reads it.
    /// </summary>
    public class ResourcePackageTests
    {
        /// <summary>
        /// Five levels above the base directory is taken to be the folder that holds src, so every
        /// path in these tests depends on the build output sitting at that depth.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", ".."));
        static readonly string Src = Path.Combine(Root, "src");
        /// <summary>
        /// This is the XAML language namespace, so X + "Class" and X + "Name" read the x:Class and
        /// x:Name attributes.
        /// </summary>
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        static string Resource(string uri)
        {
            return Path.Combine(Src, "Resources", uri);
        }

        /// <summary>
        /// Returns capture group 1 of every match, without duplicates across files.
        /// Directory.GetFiles without a search option looks only at the top level of src, and only
        /// literal arguments are matched, so names built at run time go unchecked.
        /// </summary>
        static IEnumerable<string> CodeMatches(string pattern)
        {
            return Directory.GetFiles(Src, "*.cs")
                .SelectMany(file => Regex.Matches(File.ReadAllText(file), pattern).Select(match => match.Groups[1].Value))
                .Distinct();
        }

        /// <summary>LoadXML's read of a sequence set.</summary>
        static List<TransitionSequence> ReadSequences(Stream stream)
        {
            return (List<TransitionSequence>)new XmlSerializer(typeof(List<TransitionSequence>)).Deserialize(stream);
        }

        static List<TransitionSequence> ShippedSequences()
        {
            using (FileStream stream = File.OpenRead(Resource("XML/Sequences.xml")))
                return ReadSequences(stream);
        }

        static XDocument XamlOfClass(string className)
        {
            // Single throws if no top-level XAML file, or more than one, declares the class, so a
            // missing or duplicated view fails the calling test.
            return Directory.GetFiles(Src, "*.xaml").Select(file => XDocument.Load(file))
                .Single(xaml => (string)xaml.Root.Attribute(X + "Class") == "WordTransitionHelper." + className);
        }

        /// <summary>The x:Names a view's FindItem can reach: its XAML's, and those of the local controls it holds.</summary>
        static HashSet<string> NamesInView(string className)
        {
            XDocument xaml = XamlOfClass(className);
            // Elements without x:Name give null through the cast and are dropped.
            HashSet<string> names = new HashSet<string>(xaml.Descendants().Select(element => (string)element.Attribute(X + "Name")).Where(name => name != null));
            // An element in the local CLR namespace is a control of this program, and its element
            // name is used as the class whose XAML is searched next.
            foreach (XElement local in xaml.Descendants().Where(element => element.Name.NamespaceName == "clr-namespace:WordTransitionHelper"))
                names.UnionWith(NamesInView(local.Name.LocalName));
            return names;
        }

        [Fact]
        public void EveryStringTheCodeAsksForIsLoadedAndAnUnknownOneThrows()
        {
            // Strings must be loaded into the static manager before any lookup.
            using (FileStream stream = File.OpenRead(Resource("XML/Strings.xml")))
                LibraryStringManager.Load(stream);

            // For example, GetStringByName("HowToUse") yields the key HowToUse. The Contains check
            // below proves that the pattern still matches something.
            List<string> keys = CodeMatches("GetStringByName\\(\"(\\w+)\"\\)").ToList();
            Assert.Contains("HowToUse", keys);
            foreach (string key in keys)
                Assert.False(string.IsNullOrWhiteSpace(LibraryStringManager.GetStringByName(key)), key);
            Assert.Throws<KeyNotFoundException>(() => LibraryStringManager.GetStringByName("NoSuchString"));
        }

        [Fact]
        public void EveryShippedStepNamesARegisteredViewAndAnItemInIt()
        {
            string presenterCode = File.ReadAllText(Path.Combine(Src, "TestPresenter.xaml.cs"));
            // The lazy part stops at the identifier just before ", new Point" inside the call. For
            // example, Views.Add(new TransitionViewMetaData("x", FileMenu2010, new Point(…)) gives
            // FileMenu2010.
            HashSet<string> registered = new HashSet<string>(Regex.Matches(presenterCode, "Views\\.Add\\(new TransitionViewMetaData\\([^)]*?, (\\w+), new Point").Select(match => match.Groups[1].Value));
            // Maps each named local control in the presenter's XAML to its class, so a step's View
            // leads to the XAML to search. ToDictionary throws on a duplicated x:Name.
            Dictionary<string, string> viewClasses = XamlOfClass("TestPresenter").Descendants()
                .Where(element => element.Attribute(X + "Name") != null && element.Name.NamespaceName == "clr-namespace:WordTransitionHelper")
                .ToDictionary(element => (string)element.Attribute(X + "Name"), element => element.Name.LocalName);

            // A sequence is found by the name of the 2003 item clicked.
            HashSet<string> items2003 = new HashSet<string>(new[] { "RootMenuToolbar", "StandardToolbar", "FormattingToolbar", "QuestionToolbar" }
                .SelectMany(bar => XDocument.Load(Resource("XML/" + bar + ".xml")).Descendants().Where(element => element.Name != "Menu").Select(element => (string)element.Attribute("Name"))));

            List<TransitionSequence> sequences = ShippedSequences();
            Assert.NotEmpty(sequences);
            foreach (TransitionSequence sequence in sequences)
            {
                // The name must be the Name of a non-Menu element in one of the four toolbar
                // files.
                Assert.Contains(sequence.Name, items2003);
                Assert.NotEmpty(sequence.Steps);
                foreach (TransitionStep step in sequence.Steps)
                {
                    Assert.Contains(step.View, registered);
                    // The indexer throws KeyNotFoundException for a view that is registered but
                    // not named in the presenter's XAML.
                    Assert.Contains(step.Item, NamesInView(viewClasses[step.View]));
                }
            }
        }

        [Fact]
        public void CopyOutputReadsBackWithAnEditedBreadcrumb()
        {
            List<TransitionSequence> sequences = ShippedSequences();
            // Both '<' and '>' must be escaped and restored for this text to survive the round
            // trip.
            sequences[0].MenuItemText = "File > Print <edited>";
            // A sequence with no steps must read back with an empty Steps list; a null list would
            // make Assert.Empty fail.
            sequences.Add(new TransitionSequence { Name = "NewItem" });

            string xml = Utility.SerializeToString(sequences);
            List<TransitionSequence> copied = ReadSequences(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));

            Assert.Equal("File > Print <edited>", copied[0].MenuItemText);
            Assert.Equal(sequences.Select(sequence => sequence.Name), copied.Select(sequence => sequence.Name));
            // Steps are compared through ToString, so this only covers what
            // TransitionStep.ToString shows.
            Assert.Equal(sequences[0].Steps.Select(step => step.ToString()), copied[0].Steps.Select(step => step.ToString()));
            Assert.Empty(copied.Last().Steps);
        }
        static Dictionary<string, string> ConfigUris()
        {
            // Maps each XML child of the root from Name to Uri; ToDictionary throws on a duplicate
            // Name.
            return XDocument.Load(Resource("Config.xml")).Root.Elements("XML").ToDictionary(xml => (string)xml.Attribute("Name"), xml => (string)xml.Attribute("Uri"));
        }

        [Fact]
        public void EveryXmlNameTheCodeAsksForIsInConfigAndEveryPathItNamesIsPackaged()
        {
            Dictionary<string, string> uris = ConfigUris();
            // The second pattern takes the first string argument of Init(, or the string after
            // UpdateButtonToolBar(ref x, . For example, UpdateButtonToolBar(ref bar,
            // "StandardToolbar" gives StandardToolbar.
            List<string> names = CodeMatches("GetXMLURI\\(\"(\\w+)\"\\)").Concat(CodeMatches("(?:Init\\(|UpdateButtonToolBar\\(ref \\w+, )\"(\\w+)\"")).ToList();
            Assert.Contains("RootMenuToolbar", names);
            Assert.Contains("QuestionToolbar", names);
            foreach (string name in names)
            {
                Assert.True(uris.ContainsKey(name), name);
                Assert.True(File.Exists(Resource(uris[name])), uris[name]);
            }

            List<string> paths = CodeMatches("(?:GetIcon\\(|new Uri\\()\"([\\w/.]+)\"").Where(path => path != "Resources.zip").ToList();
            // Adds the strings file named by the root's Strings attribute. If that attribute is
            // absent the cast gives null, and Path.Combine then throws.
            paths.Add((string)XDocument.Load(Resource("Config.xml")).Root.Attribute("Strings"));
            Assert.Contains("XML/Sequences.xml", paths);
            foreach (string path in paths)
                Assert.True(File.Exists(Resource(path)), path);
        }

        /// <summary>Localize throws on an Items name that FindItem cannot find in the view.</summary>
        [Fact]
        public void EveryItemOfA2010ViewIsNamedInThatView()
        {
            Dictionary<string, string> uris = ConfigUris();
            int views = 0;
            foreach (string file in Directory.GetFiles(Src, "*.cs"))
            {
                string code = File.ReadAllText(file);
                // Only the first 2010 name in a file counts, and the view class comes from the
                // first partial class declared in that file.
                Match xmlName = Regex.Match(code, "GetXMLURI\\(\"(2010\\w+)\"\\)");
                if (!xmlName.Success)
                    continue;
                views++;
                HashSet<string> names = NamesInView(Regex.Match(code, "partial class (\\w+)").Groups[1].Value);
                foreach (XElement item in XDocument.Load(Resource(uris[xmlName.Groups[1].Value])).Root.Elements("Item"))
                    Assert.True(names.Contains((string)item.Attribute("Name")), xmlName.Groups[1].Value + ": " + (string)item.Attribute("Name"));
            }
            // The count is fixed at nine, so adding or removing a 2010 view means changing this
            // number.
            Assert.Equal(9, views);
        }
    }
}
