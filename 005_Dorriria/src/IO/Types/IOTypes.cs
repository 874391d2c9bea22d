namespace Dorriria.IO.Types
{
    /// <summary>
    /// The answer of a dialog.
    /// </summary>
    public enum DialogReturnType
    {
        Yes,
        No,
        Cancel,
        Okay,
    }

    /// <summary>
    /// What the host does with a logged message (the host's codes).
    /// </summary>
    public enum MessageLogAction
    {
    }

    /// <summary>
    /// The direction of the graphics background's gradient (the host's codes).
    /// </summary>
    public enum GradientOption : short
    {
    }

    /// <summary>
    /// The host's system views, by number.
    /// </summary>
    public enum GraphicsViewType : short
    {
        Top = 1,
        Front,
        Side,
        Bottom,
        Back,
        Isometric,
    }
}
