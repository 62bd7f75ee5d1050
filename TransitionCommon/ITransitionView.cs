namespace TransitionCommon
{
    /// <summary>
    /// senderName: the clicked item's name; pathText: its text ("Menu > Item" for a 2003 menu item).
    /// </summary>
    public delegate void ClickEventHandler(string senderName, string pathText);

    public interface ITransitionView
    {
        void Localize(string lang);
    }

    /// <summary>
    /// A view whose items each have a sequence: the 2003 window.
    /// </summary>
    public interface ITransitionViewInteractive : ITransitionView
    {
        event ClickEventHandler Click;
    }

    /// <summary>
    /// A view whose items are the steps of sequences: the 2010 window and its backstage pages.
    /// </summary>
    public interface ITransitionViewPassive : ITransitionView
    {
        event ClickEventHandler Click;
    }
}
