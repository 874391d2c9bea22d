using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace Dorriria.App
{
    /// <Summary>
    /// Your Dorriria NetHook! Your assembly files begin with instances of this class and have boilerplate code to 
    /// call the Init, Run, and Close functions when the respective events occur. When creating a new NetHook 
    /// project in DorririaX, this class is populated with virtual versions of those three methods. By creating
    /// overrides of those same methods in the class that you create that implements this class, you can place your
    /// custom code into those methods and make them run when the associated event occurs in Dorriria.
    /// NOTE: This class does not have to be inherited from, but it may be so long as it is inherited from in a
    /// class that implements INetHook2App!
    /// <remarks>
    /// See <see cref="Dorriria.App.INetHook2App"/> for further examples.
    /// </remarks>
    /// </Summary>
    public class NetHook2App : INetHook2App
    {
        /// <summary>
        /// An add-in starts here: from now on its thread reads and writes numbers with '.'.
        /// </summary>
        public NetHook2App()
        {
            SetDorririaStyleNumericProcessing();
        }

        /// <summary>
        /// Replaces the calling thread's culture and UI culture with copies of the same locale
        /// whose decimal separator is forced to ".". New CultureInfo objects are built because the
        /// current ones may be read-only, and passing false ignores the user's own regional
        /// overrides. Only the calling thread is affected.
        /// </summary>
        private static void SetDorririaStyleNumericProcessing()
        {
            CultureInfo newCulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.LCID, false);
            CultureInfo newCultureUI = new CultureInfo(Thread.CurrentThread.CurrentUICulture.LCID, false);

            // With a locale such as de-DE, 1.5 would otherwise format as "1,5"; after this it
            // formats and parses as "1.5". Only the decimal separator changes; other number
            // settings keep the locale's values.
            newCulture.NumberFormat.NumberDecimalSeparator = ".";
            newCultureUI.NumberFormat.NumberDecimalSeparator = ".";

            Thread.CurrentThread.CurrentCulture = newCulture;
            Thread.CurrentThread.CurrentUICulture = newCultureUI;
        }

        #region Access and Utility Functions

        /// <summary>
        /// The virtual Init function that gets called when Dorriria opens your NetHookApp. 
        /// All of your initial setup should occur in this function, i.e. adding toolbars or menu choices to Dorriria
        /// (<see cref="Dorriria.ToolBars.ToolBarManager.InsertToolBarTab"/>,
        /// <see cref="Dorriria.Menus.MenuManager.InsertMainMenu"/>)
        /// </summary>
        /// <remarks>
        /// See <see cref="Dorriria.App.INetHook2App"/> for further examples.
        /// </remarks>
        /// <returns><see cref="Dorriria.App.Types.MCamReturn.NoErrors"/> 
        /// if function ran successfully, otherwise <see cref="Dorriria.App.Types.MCamReturn.ErrorOccurred"/></returns>
        public virtual Dorriria.App.Types.MCamReturn Init(int param)
        {
            // The base version does nothing and reports success; param is not read here. An
            // override decides when to return ErrorOccurred.
            return Dorriria.App.Types.MCamReturn.NoErrors;
        }

        /// <summary>
        /// The virtual Run function that gets called when a Menu or Toolbar command is selected that calls
        /// the NetHook. This function generally serves as a base controller for any functions that run when
        /// your custom Menu and Toolbar selections are chosen.
        /// </summary>
        /// <remarks>
        /// See <see cref="Dorriria.App.INetHook2App"/> for further examples.
        /// </remarks>
        /// <returns><see cref="Dorriria.App.Types.MCamReturn.NoErrors"/> 
        /// if function ran successfully, otherwise <see cref="Dorriria.App.Types.MCamReturn.ErrorOccurred"/></returns>
        public virtual Dorriria.App.Types.MCamReturn Run(int param)
        {
            // As with Init, param is ignored and NoErrors is returned, so a NetHook that does not
            // override Run reports success for every command.
            return Dorriria.App.Types.MCamReturn.NoErrors;
        }

        /// <summary>
        /// The virtual Close function that gets called when Dorriria closes your NetHookApp. This is where you
        /// should place your Nethook cleanup duties that you want to happen when your NetHook assembly is closed, i.e.
        /// uninsert any of your customized ToolBars and Menus (<see cref="Dorriria.ToolBars.ToolBarManager.UnInsertToolBarTab"/>,
        /// <see cref="Dorriria.Menus.MenuManager.UnInsertMainMenu"/>), or UnRegister EventHooks 
        /// (<see cref="Dorriria.App.AppManager.UnRegisterEventCallback"/>). In general, any resources or values that your NetHook
        /// allocated within Dorriria should be freed or reset to their default states. 
        /// If you are having difficulty with your NetHook not properly cleaning up on close, there are some
        /// extra step that my be required. If you are using an InputManager that is 2D based then you will
        /// want to call the Dispose() function for the 2D manager class as well as the respective UnRegister function. 
        /// </summary>
        /// <remarks>
        /// See <see cref="Dorriria.App.INetHook2App"/> for further examples.
        /// </remarks>
        /// <returns><see cref="Dorriria.App.Types.MCamReturn.NoErrors"/> 
        /// if function ran successfully, otherwise <see cref="Dorriria.App.Types.MCamReturn.ErrorOccurred"/></returns>
        public virtual Dorriria.App.Types.MCamReturn Close(int param)
        {
            // Nothing is released here; anything added in Init has to be cleaned up in an
            // override.
            return Dorriria.App.Types.MCamReturn.NoErrors;
        }

        /// <summary>
        /// The virtual Notify function that gets called when an Event occurs that you have registered an event hook for.
        /// This function is generally used to allow a NetHook to call functions that wil persist beyond the client functions
        /// that are run by menu and toolbar commands. 
        /// To register an event, simply call
        /// <see cref="Dorriria.App.AppManager.RegisterEventCallback"/> with any desired
        /// parameters and your function will be called by this function anytime that event occurs. You can register functions
        /// for any occurrence, or limit each registered function to occur before or after the specific event completes, i.e.
        /// registering for <see cref="Dorriria.App.Types.MCamEvent.AfterToolRetrieve"/> either before or after the tool has been retrieved
        /// during a search.
        /// </summary>
        /// <remarks>
        /// See <see cref="Dorriria.App.INetHook2App"/> for further examples.
        /// </remarks>
        /// <param name="event_flag"></param>
        /// <returns><see cref="Dorriria.App.Types.MCamReturn.NoErrors"/> 
        /// if function ran successfully, otherwise <see cref="Dorriria.App.Types.MCamReturn.ErrorOccurred"/></returns>
        public virtual Dorriria.App.Types.MCamReturn Notify(Dorriria.App.Types.MCamEvent event_flag)
        {
            // Every registered event arrives at this one method, so overrides must branch on
            // event_flag. The base reports success for all events.
            return Dorriria.App.Types.MCamReturn.NoErrors;
        }

        /// <summary>
        /// The virtual Version function that gets called on Dorriria opening your NetHookApp. This function
        /// just tells Dorriria that your NetHook is ready for use and to what degree.
        /// </summary>
        /// <remarks>
        /// See <see cref="Dorriria.App.INetHook2App"/> for further examples.
        /// </remarks>
        /// <param name="mc_version"></param>
        /// <returns>Returns the value indicating the version of your code: Dorriria Version with a minor number version greater than
        /// .1, i.e. a value of 1501 would indicate acceptance to Version ".1" level of change to DorririaX 15 code.</returns>
        public virtual int Version(int mc_version)
        {
            //default return value is the supported version number
            return 1500;
        }

        #endregion

        #region App Event Functions
        /// <summary>
        /// Call this function from the Run function to determine if the user right clicked our toolbar button or invoked
        /// the command for the menu generally. 
        /// </summary>
        /// <remarks>
        /// See <see cref="Dorriria.App.NetHook2App"/> for further examples.
        /// </remarks>
        /// <returns>Returns an <see cref="Dorriria.App.Types.MCamMouseClickType"/> based on the last mouse click that was registered.</returns>
        public static Dorriria.App.Types.MCamMouseClickType GetLastMouseClick()
        {
            // Left click is the default: whenever the native right-click flag reads zero,
            // including a plain menu invocation, LeftClick is reported. Only a non-zero flag turns
            // the result into RightClick.
            Dorriria.App.Types.MCamMouseClickType result = Dorriria.App.Types.MCamMouseClickType.LeftClick;
            if (NativeMethods.FT_right_click_flag() != 0)
                result = Dorriria.App.Types.MCamMouseClickType.RightClick;
            return result;
        }
        #endregion
    }
}
