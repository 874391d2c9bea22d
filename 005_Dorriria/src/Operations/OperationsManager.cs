using System;
using Dorriria.App.Exceptions;
using Dorriria.App.Types;
using Dorriria.Support;
using Dorriria.Database;
using Dorriria.Operations;
using Dorriria.Database.Types;

namespace Dorriria.Operations
{
    /// <Summary>
    /// Class used to control Operations Manager.
    /// </Summary>
    public sealed partial class OperationsManager
    {
        /// <summary>
        /// Private constructor: every member is static, so no instance is created.
        /// </summary>
        private OperationsManager() { }

        /// <summary>
        /// Method that adds an existing operation to the Operations Manager
        /// </summary>
        /// <param name="FilePath">File Path to insert</param>
        /// <param name="OperationID">Operation ID to search for in the file</param>
        /// <returns>Returns the operation object that was inserted, or null if no operation was imported.</returns>
        public static Dorriria.Database.Operation ImportOperation(
            string FilePath,
            int OperationID,
            bool SetOpViewsToCurrentSystemViews)
        {
            // The ID and name overloads all end in the four-argument form, with false as the last
            // argument.
            return ImportOperation(FilePath, OperationID, SetOpViewsToCurrentSystemViews, false);
        }

        /// <summary>
        /// Method that adds an existing operation to the Operations Manager
        /// </summary>
        /// <param name="FilePath">File Path to insert</param>
        /// <param name="OperationID">Operation ID to search for in the file</param>
        /// <returns>Returns the operation object that was inserted, or null if no operation was imported.</returns>
        public static Dorriria.Database.Operation ImportOperation(
            string FilePath,
            int OperationID)
        {
            // Leaving SetOpViewsToCurrentSystemViews false keeps the views the operation was saved
            // with.
            return ImportOperation(FilePath, OperationID, false, false);
        }

        /// <summary>
        /// Method that adds an existing operation to the Operations Manager by a specified name of the operation
        /// </summary>
        /// <param name="FilePath">File Path to insert</param>
        /// <param name="OperationName">Operation Name to search for in the file</param>
        /// <param name="SetOpViewsToCurrentSystemViews">Flag sepcifying whether the operation should use the current Dorriria view or the one it was saved in</param>
        /// <returns>Returns the operation object that was inserted, or null if no operation was imported.</returns>
        public static Dorriria.Database.Operation ImportOperation(
            string FilePath,
            string OperationName,
            bool SetOpViewsToCurrentSystemViews)
        {
            return ImportOperation(
                             FilePath,
                             OperationName,
                             SetOpViewsToCurrentSystemViews, false);
        }

        /// <summary>
        /// Method that adds an existing operation to the Operations Manager by a specified name of the operation
        /// </summary>
        /// <param name="FilePath">File Path to insert</param>
        /// <param name="OperationName">Operation Name to search for in the file</param>
        /// <returns>Returns the operation object that was inserted, or null if no operation was imported.</returns>
        public static Dorriria.Database.Operation ImportOperation(
            string FilePath,
            string OperationName)
        {
            // Same defaults as the ID overload: saved views kept, last argument false.
            return ImportOperation(FilePath, OperationName, false, false);
        }

        /// <summary>
        /// Method that forces a redraw of the Operations Manager
        /// </summary>
        public static void RefreshOperationsManager()
        {
            NativeMethods.OMrefreshOpManTree();
        }

        /// <summary>
        /// Method that launches the setup sheet
        /// </summary>
        public static void RunSetupSheet()
        {
            NativeMethods.LaunchSetupSheet();
        }

        /// <summary>
        /// The unhighlight function takes a list of Operations and unselects them.   If one or more
        /// of the operations in the list parameter are not selectable, then the entire action fails.
        /// 
        /// </summary>
        /// <param name="OpsToUnSelect"> an operation array of all the operations that should be unSelected. </param>
        public static void UnSelectOperations(Dorriria.Database.Operation[] OpsToUnSelect)
        {
            // Forwards with false as the second argument; whether the action fails as a whole is
            // decided by the two-argument overload.
            UnSelectOperations(OpsToUnSelect, false);
        }

        /// <summary>
        /// The SelectOperations function takes a list of Operations and sets them to the selected state. If
        /// one or more of the operations in the list parameter are not selectable, then the entire action fails.
        /// A parameter determines if unselected operations or deselected geometry entities should be ignored for
        /// this function.
        /// </summary>
        /// <param name="OpsToSelect"> an operation array of all the operations that should be selected. </param>
        public static void SelectOperations(Dorriria.Database.Operation[] OpsToSelect)
        {
            // Same forwarding pattern as UnSelectOperations, with false for the second argument.
            SelectOperations(OpsToSelect, false);
        }

        /// <summary>
        /// Post processes all selected operations in selection order following the
        /// traditional post dialog.  If only one operation is selected, only that
        /// operation's G-code is generated; otherwise all the G-code (minus toolpaths
        /// for unselected operations) is generated.
        /// 
        /// If one or more operations is selected, the post dialog is invoked.
        /// </summary>
        /// <param name="NCDestinationPath"> Specifies the directory path for storing NC code for this post.</param>
        /// <param name="EditNCAfterwords"> Boolean specifying whether to edit the resulting nc files in Dorriria's editor.</param>
        /// <param name="AlsoCreateNCIFile"> Boolean specifying whether to generate an nci file for this
        /// set of selected operations.</param>
        public static void PostAllOperations(
                   string NCDestinationPath,
                   bool EditNCAfterwords,
                   bool AlsoCreateNCIFile)
        {
            // The shorter PostAllOperations overloads fill every omitted flag with false.
            PostAllOperations(NCDestinationPath, EditNCAfterwords, AlsoCreateNCIFile, false);
        }

        /// <summary>
        /// Post processes all selected operations in selection order following the
        /// traditional post dialog.  If only one operation is selected, only that
        /// operation's G-code is generated; otherwise all the G-code (minus toolpaths
        /// for unselected operations) is generated.
        /// 
        /// If one or more operations is selected, the post dialog is invoked.
        /// </summary>
        /// <param name="NCDestinationPath"> Specifies the directory path for storing NC code for this post.</param>
        /// <param name="EditNCAfterwords"> Boolean specifying whether to edit the resulting nc files in Dorriria's editor.</param>
        public static void PostAllOperations(
                   string NCDestinationPath,
                   bool EditNCAfterwords)
        {
            PostAllOperations(NCDestinationPath, EditNCAfterwords, false, false);
        }

        /// <summary>
        /// Post processes all selected operations in selection order following the
        /// traditional post dialog.  If only one operation is selected, only that
        /// operation's G-code is generated; otherwise all the G-code (minus toolpaths
        /// for unselected operations) is generated.
        /// 
        /// If one or more operations is selected, the post dialog is invoked.
        /// </summary>
        /// <param name="NCDestinationPath"> Specifies the directory path for storing NC code for this post.</param>
        public static void PostAllOperations(
                   string NCDestinationPath)
        {
            PostAllOperations(NCDestinationPath, false, false, false);
        }

        /// <summary>
        /// Post processes all selected operations in selection order following the
        /// traditional post dialog.  If only one operation is selected, only that
        /// operation's G-code is generated; otherwise all the G-code (minus toolpaths
        /// for unselected operations) is generated.
        /// 
        /// If one or more operations is selected, the post dialog is invoked.
        /// </summary>
        public static void PostAllOperations()
        {
            // A null NCDestinationPath reaches the full overload unchanged; no default folder is
            // chosen here.
            PostAllOperations(null, false, false, false);
        }

        /// <summary>
        /// Method that posts existing Operations that are contained in an operation array
        /// </summary>
        /// <param name="OpsToPost">Array of Operations to Post</param>
        /// <param name="NCDestinationPath"> Specifies the directory path for storing NC code for this post.</param>
        /// <param name="EditNCAfterwords"> Boolean specifying whether to edit the resulting nc files in Dorriria's editor.</param>
        /// <param name="AlsoCreateNCIFile"> Boolean specifying whether to generate an nci file for this
        /// set of selected operations.</param>
        public static void PostOperations(
            Dorriria.Database.Operation[] OpsToPost,
            string NCDestinationPath,
            bool EditNCAfterwords,
            bool AlsoCreateNCIFile)
        {
            // PostOperations overloads mirror PostAllOperations: omitted flags become false and
            // the one-argument form passes a null path.
            PostOperations(OpsToPost, NCDestinationPath, EditNCAfterwords, AlsoCreateNCIFile, false);
        }

        /// <summary>
        /// Method that posts existing Operations that are contained in an operation array
        /// </summary>
        /// <param name="OpsToPost">Array of Operations to Post</param>
        /// <param name="NCDestinationPath"> Specifies the directory path for storing NC code for this post.</param>
        /// <param name="EditNCAfterwords"> Boolean specifying whether to edit the resulting nc files in Dorriria's editor.</param>
        public static void PostOperations(
            Dorriria.Database.Operation[] OpsToPost,
            string NCDestinationPath,
            bool EditNCAfterwords)
        {
            PostOperations(OpsToPost, NCDestinationPath, EditNCAfterwords, false, false);
        }

        /// <summary>
        /// Method that posts existing Operations that are contained in an operation array
        /// </summary>
        /// <param name="OpsToPost">Array of Operations to Post</param>
        /// <param name="NCDestinationPath"> Specifies the directory path for storing NC code for this post.</param>
        public static void PostOperations(
            Dorriria.Database.Operation[] OpsToPost,
            string NCDestinationPath)
        {
            PostOperations(OpsToPost, NCDestinationPath, false, false, false);
        }

        /// <summary>
        /// Method that posts existing Operations that are contained in an operation array
        /// </summary>
        /// <param name="OpsToPost">Array of Operations to Post</param>
        public static void PostOperations(
            Dorriria.Database.Operation[] OpsToPost)
        {
            PostOperations(OpsToPost, null, false, false, false);
        }

        /// <summary>
        /// Method that calls/updates the feedrate/speed/tool information in all operations that use
        /// the specified tool, using the specified tool object as the definition.
        /// </summary>
        /// <param name="ToolToUpdateFrom">Tool to use in the update function</param>
        public static bool UpdateAllOperationsFromTool(Dorriria.Database.Tool ToolToUpdateFrom)
        {
            Operation[] FoundOps = Dorriria.Support.SearchManager.GetOperations(ToolToUpdateFrom);
            // No matching operations counts as success, so a tool that no operation uses returns
            // true. An empty array also returns true, since the loop never runs.
            if (FoundOps == null)
                return true;
            bool result = true;
            foreach (Operation TempOp in FoundOps)
                result &= TempOp.UpdateToolSettings();
            return result;
        }
        
        /// <summary>
        /// Method that clears the Operations Buffer
        /// </summary>
        public static void ClearBufferedOps()
        {
            NativeMethods.OMdeleteBufferedOperations(2);
        }

        #region Properties
        /// <summary>
        /// The material name that is currently se in the Job Setup Dialog
        /// </summary>
        public static unsafe string JobSetupMaterial
        {
            get
            {
                // new string(sbyte*) copies the native text up to its terminating zero byte,
                // decoding it with the system ANSI code page; a null pointer gives an empty
                // string. The result is a managed copy made on each read.
                return new string(NativeMethods.OMgetGrpMaterialName(0));
            }
        }

        /// <summary>
        /// This function either enables or disables the Operations Manager refresh.
        /// Many functions and calls that it may be necessary to call can only be run when
        /// the Operations Manager is disable. Such calls would be SelectOperations and
        /// CreateOperations/UpdateOperations. This function will return the state it was in
        /// before the new request was placed.
        /// </summary>
        public static bool OpManagerRefreshEnabled
        {
            get
            {
                // The native call returns the old state when it sets a new one. The getter
                // therefore switches refresh on, keeps the returned old state and writes that
                // state back, so reading leaves refresh as it was. Example: with refresh off, the
                // first call returns 0, refresh is briefly on, the second call turns it off again
                // and the getter returns false.
                bool EnableRefresh = true;
                sbyte result = NativeMethods.OMenableRefresh((sbyte)(EnableRefresh ? 1 : 0));
                NativeMethods.OMenableRefresh(result);
                return ConversionUtil.ToBool(result);
            }
            set
            {
                // The setter discards the returned old state; read the property first if it must
                // be restored later.
                NativeMethods.OMenableRefresh((sbyte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Write-only: there is no getter, so the active machine cannot be read back through this
        /// property.
        /// </summary>
        public static unsafe string ActiveMachine
        {
            set
            {
                // The native copy is released right after SetActiveMachine, so nothing may keep
                // temp past that call.
                sbyte* temp = ConversionUtil.ToLPCTSTR(value);
                NativeMethods.SetActiveMachine(temp);
                ConversionUtil.FreeString(temp);
            }
        }

        /// <Summary>
        /// Determines the current tool library. If a new name is specified,
        /// the library file must exist in the Library directory specified in Dorriria configuration in the
        /// config directory configured within the Autoexec manager if not then Dorriria will generate
        /// an unrecoverable error in real-time. You can also specify an absolute path to a library file.
        /// If only an name is specified and it doesn't exist, the current library will be used.
        /// This function is affected by the propagation property of the NetHook Manager.  
        /// Client code should be ready to handle an XML exception when propagation is on.
        /// </Summary>
        public static unsafe string ToolLibraryName
        {
            get
            {
                // A new managed copy of the library name is made on each read.
                return new string(NativeMethods.ToolLibraryStr(0, 0, 0, 0));
            }
            set
            {
                // ToChar's buffer is released with FreeNativeString as soon as SetToolLibrary
                // returns; the pointer must not be kept.
                sbyte* temp = ConversionUtil.ToChar(value);
                NativeMethods.SetToolLibrary(temp, 0, true);
                ConversionUtil.FreeNativeString(temp);
            }
        }

        /// <Summary>
        /// Gets or sets the current post name. Returns null if no supported product is enabled.
        /// </Summary>
        public static unsafe string PostName
        {
            get
            {
                // The bits are tested in order, so the demo bit wins over the product bits.
                // Example: EnableBits 0x0009 gives "DEMOPOST.PST", 0x0010 gives the native post
                // file name, and 0x0002 gives null.
                int EnableBits = NativeMethods.GetProdEnableBits();
                string result;
                if((EnableBits & 0x0001) != 0) //DEMO
                    result = "DEMOPOST.PST";
                else if ((EnableBits & 0x0008) != 0 || (EnableBits & 0x0010) != 0 || (EnableBits & 0x0020) != 0 || (EnableBits & 0x0040) != 0) //MILL/LATHE/WIRE/ROUTER
                {
                    result = new string(NativeMethods.PostProcFileStr(0, 0, 0, 0));
                }
                else
                    return null;
                return result;
            }
            set
            {
                // The setter does not check EnableBits, so a name can be set even when the getter
                // would return null or "DEMOPOST.PST". The buffer is freed right after
                // SetPostProcFile.
                sbyte* temp = ConversionUtil.ToChar(value);
                NativeMethods.SetPostProcFile(temp, 0);
                ConversionUtil.FreeNativeString(temp);
            }
        }
        #endregion
    }
}
