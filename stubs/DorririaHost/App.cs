// Part of the Dorriria host stand-in (see Host.cs): what the host does around an add-in.
using System;
using System.Collections.Generic;

public static partial class NativeMethods
{
    /// <summary>
    /// Non-zero when the last click on an add-in's button was a right click.
    /// </summary>
    public static int right_click_flag;

    public static int FT_right_click_flag()
    {
        return right_click_flag;
    }
}

/// <summary>
/// The host's handler for exceptions that an add-in throws. The real host shows a message box;
/// this one records the exception and shows nothing.
/// </summary>
public static class CallExceptionHandlers
{
    public static readonly List<Exception> Reported = new List<Exception>();

    public static void MCPostInvokeMessageBox(Exception e)
    {
        Reported.Add(e);
    }
}
