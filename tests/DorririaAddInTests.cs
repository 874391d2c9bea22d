/*
 * Checks how AddInLoader takes an add-in assembly through load, run, notify and close, and how it
 * reports failures. FailingAddIn supplies a Run that throws, so the second test can see the
 * exception handed to the host's handler list and turned into ErrorOccurred. Each test that loads
 * an add-in closes it again, and a closed path can no longer be run. The last test reads the mouse
 * click type from the host's flag.
 */
using System;
using System.Globalization;
using System.Threading;
using Dorriria.App;
using Dorriria.App.Types;
using Xunit;

/// <summary>
/// The one add-in class of this assembly: its Run throws.
/// </summary>
public class FailingAddIn : NetHook2App
{
    public override MCamReturn Run(int param)
    {
        throw new InvalidOperationException("boom");
    }
}

public class DorririaAddInTests
{
    [Fact]
    public void AnAddInIsLoadedRunNotifiedAndClosedWithDotDecimals()
    {
        string path = typeof(HelloAddIn).Assembly.Location;
        CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            // Set before Load to a culture that writes decimals with a comma. The check that 1.5
            // prints as 1.5 afterwards shows the load leaves the thread on dot decimals. Both
            // cultures are restored in finally so later tests are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            int version;
            Assert.Equal(MCamReturn.NoErrors, AddInLoader.Load(path, 1600, out version));
            Assert.Equal(1500, version);
            Assert.Equal("1.5", 1.5.ToString());
            Assert.Equal(MCamReturn.NoErrors, AddInLoader.Run(path, 0));
            Assert.Equal(MCamReturn.NoErrors, AddInLoader.Notify(path, MCamEvent.AfterToolRetrieve));
            Assert.Equal(MCamReturn.NoErrors, AddInLoader.Close(path, 0));
            // After Close, the loader no longer knows the path, so Run throws instead of returning
            // an error code.
            Assert.Throws<ArgumentException>(() => AddInLoader.Run(path, 0));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }
    }

    [Fact]
    public void AnExceptionInRunGoesToTheHostsHandlerAndGivesErrorOccurred()
    {
        string path = typeof(FailingAddIn).Assembly.Location;
        int version;
        AddInLoader.Load(path, 1500, out version);
        // Cleared after Load, so the single reported exception can only come from Run.
        CallExceptionHandlers.Reported.Clear();
        try
        {
            Assert.Equal(MCamReturn.ErrorOccurred, AddInLoader.Run(path, 0));
            Exception reported = Assert.Single(CallExceptionHandlers.Reported);
            Assert.IsType<InvalidOperationException>(reported);
            Assert.Equal("boom", reported.Message);
        }
        finally
        {
            AddInLoader.Close(path, 0);
        }
    }

    [Fact]
    public void TheLastMouseClickFollowsTheHostsRightClickFlag()
    {
        // The click type follows the flag: 1 gives a right click and 0 a left click, and the flag
        // is left at 0.
        NativeMethods.right_click_flag = 1;
        Assert.Equal(MCamMouseClickType.RightClick, NetHook2App.GetLastMouseClick());
        NativeMethods.right_click_flag = 0;
        Assert.Equal(MCamMouseClickType.LeftClick, NetHook2App.GetLastMouseClick());
    }
}
