namespace Dorriria.App.Types
{
    /// <summary>
    /// What an add-in's Init, Run, Close and Notify report.
    /// </summary>
    public enum MCamReturn
    {
        NoErrors,
        ErrorOccurred,
    }

    /// <summary>
    /// The events that an add-in can be notified of.
    /// </summary>
    public enum MCamEvent
    {
        AfterToolRetrieve,
    }

    /// <summary>
    /// Which mouse button started an add-in's command.
    /// </summary>
    public enum MCamMouseClickType
    {
        LeftClick,
        RightClick,
    }
}
