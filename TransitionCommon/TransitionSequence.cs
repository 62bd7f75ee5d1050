using System.Collections.Generic;
using System.Xml.Serialization;

namespace TransitionCommon
{
    /// <summary>
    /// The steps that show where a 2003 menu item lives in 2010; Name is the menu item's name and
    /// MenuItemText its breadcrumb.
    /// </summary>
    public class TransitionSequence
    {
        public TransitionSequence()
        {
            Steps = new List<TransitionStep>();
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string MenuItemText { get; set; }

        public List<TransitionStep> Steps { get; set; }
    }

    /// <summary>
    /// View is a view's x:Name in the presenter, Item an x:Name inside that view.
    /// </summary>
    public class TransitionStep
    {
        [XmlAttribute]
        public string View { get; set; }

        [XmlAttribute]
        public string Item { get; set; }

        public override string ToString()
        {
            return View + " > " + Item;
        }
    }
}
