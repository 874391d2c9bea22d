using Dorriria.App.Exceptions;

namespace Dorriria.IO
{
    /// <summary>
    /// Contains methods for performing standard file operations.
    /// </summary>
    public sealed partial class FileManager
    {
        private FileManager()
        {

        }

        /// <summary>
        /// Creates a new file, optionally prompting the user to save the current file
        /// if modifications were made.
        /// </summary>
        /// <remarks>
        /// This does not save modifications to the current file if the user accepts
        /// prompting to save. This only creates a new file if the current file is first saved.
        /// </remarks>
        /// <param name="PromptUserToSaveCurrentFile">If true, the user is prompted to save changes to the current file.</param>
        /// <returns>True if a new file is created, otherwise false.</returns>
        public static bool New(bool PromptUserToSaveCurrentFile)
        {
            // This flag is always passed as false by the overloads shown here.
            bool SetToOpenFirstTab = false;
            return New(PromptUserToSaveCurrentFile, SetToOpenFirstTab);
        }
        
        /// <summary>
        /// Creates a new file without prompting the user to save the current file.
        /// </summary>
        /// <returns>True if a new file is created, otherwise false.</returns>
        public static bool New()
        {
            bool PromptUserToSaveCurrentFile = false;
            bool SetToOpenFirstTab = false;
            return New(PromptUserToSaveCurrentFile, SetToOpenFirstTab);
        }

        /// <summary>
        /// Opens the specified file.
        /// </summary>        
        /// <param name="PromptUserToSaveCurrentFile">If true, the user is prompted to save changes to the current file.</param>
        /// <param name="FilePath">The fully qualified path of the file to open.</param>
        /// <param name="MergeWithCurrent">If true, the opened file is merged with the current file.</param>
        /// <param name="OpenAsText">If true, Dorriria will attempt to open <paramref name="FilePath"/> as a text file regardless of its extension.</param>
        /// <returns>True if the file was successfully opened, otherwise false.</returns>
        public static bool Open(bool PromptUserToSaveCurrentFile, string FilePath, bool MergeWithCurrent, bool OpenAsText)
        {
            unsafe
            {
                bool retVal = false;
                sbyte* tempFilePath = ConversionUtil.ToChar(FilePath);

                // When no prompt is wanted, the database is marked unchanged so that opening never
                // asks to save. Current modifications are then discarded without a question.
                if (!PromptUserToSaveCurrentFile)
                {
                    CRepos.set_db_unchanged();
                }
            
                // CurrentFileName and the part name are updated only when the open succeeds. A
                // failed open leaves them as they were.
                if (ConversionUtil.ToBool(CFile.DoFileOpen(tempFilePath, ConversionUtil.ToSByte(MergeWithCurrent), ConversionUtil.ToSByte(OpenAsText), (short)OSOpenPathTypes.MC_FILEPATH_FULL_PATH, (short)FileOpenSettings.FileOpenCurrentDocument, 0)))
                {
                    CurrentFileName = FilePath;
                    CParamRec.UpdateCurrentPartName();
                    retVal = true;
                }

                // The native copy of the path is freed on both the success and failure paths. It
                // must not be used after this point.
                if (tempFilePath != null)
                {
                    ConversionUtil.FreeNativeString(tempFilePath);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Opens the specified file.
        /// </summary>        
        /// <param name="PromptUserToSaveCurrentFile">If true, the user is prompted to save changes to the current file.</param>
        /// <param name="FilePath">The fully qualified path of the file to open.</param>
        /// <param name="MergeWithCurrent">If true, the opened file is merged with the current file.</param>
        /// <returns>True if the file was successfully opened, otherwise false.</returns>
        public static bool Open(bool PromptUserToSaveCurrentFile, string FilePath, bool MergeWithCurrent)
        {
            bool OpenAsText = false;
            return Open(PromptUserToSaveCurrentFile, FilePath, MergeWithCurrent, OpenAsText);
        }

        /// <summary>
        /// Opens the specified file.
        /// </summary>        
        /// <param name="PromptUserToSaveCurrentFile">If true, the user is prompted to save changes to the current file.</param>
        /// <param name="FilePath">The fully qualified path of the file to open.</param>
        /// <returns>True if the file was successfully opened, otherwise false.</returns>
        public static bool Open(bool PromptUserToSaveCurrentFile, string FilePath)
        {
            bool MergeWithCurrent = false;
            bool OpenAsText = false;
            return Open(PromptUserToSaveCurrentFile, FilePath, MergeWithCurrent, OpenAsText);
        }
        
        /// <summary>
        /// Opens the specified file.
        /// </summary>        
        /// <param name="FilePath">The fully qualified path of the file to open.</param>
        /// <returns>True if the file was successfully opened, otherwise false.</returns>
        public static bool Open(string FilePath)
        {
            bool PromptUserToSaveCurrentFile = false;
            bool MergeWithCurrent = false;
            bool OpenAsText = false;
            return Open(PromptUserToSaveCurrentFile, FilePath, MergeWithCurrent, OpenAsText);
        }

        /// <summary>
        /// Saves the current file to the specified file path as a bitmap
        /// with the output settings saved with the file.
        /// </summary>
        /// <param name="FilePath">The fully qualified path of the output.</param>
        /// <returns>True if the file save was successful.</returns>        
        public static bool SaveToBitmap(string FilePath)
        {
            bool SaveWithThumbnailImage = true;
            return SaveToBitmap(FilePath, SaveWithThumbnailImage);
        }

        /// <summary>
        /// Saves the current file to the specified file path.
        /// </summary>
        /// <param name="FilePath">The fully qualified path of the output.</param>
        /// <param name="SaveWithThumbnailImage">Specifies whether a bitmap image
        /// of the current graphics window should be saved with the file.
        /// </param>
        /// <returns>True if the file save was successful.</returns>
        public static bool SaveAs(string FilePath, bool SaveWithThumbnailImage)
        {
            unsafe
            {
                bool result = false;
                // Library files take a separate save path and never use the bitmap settings below.
                if (IsLibraryFile(FilePath))
                {
                    result = LibrarySaveAs(FilePath, SaveWithThumbnailImage);                    
                }
                else
                {
                    sbyte* tempFilePath = ConversionUtil.ToChar(FilePath);
                    
                    if (SaveWithThumbnailImage)
                    {
                        // The global settings changed in this branch are saved first and restored
                        // after the save, so that the user's settings are unchanged. An exception
                        // during the save would skip the restore.
                        sbyte oldSaveBitmapValue = CRepos.save_bitmap_in_file;
                        CRepos.save_bitmap_in_file = ConversionUtil.ToSByte(SaveWithThumbnailImage);
                        bool oldInPrintPreview = GraphicsManager.InPrintPreview;
                        // since we'll be calling save_screen_as_bitmap_info
                        // make sure we need to have it saved in the screen drawing memory
                        GraphicsManager.InPrintPreview = true;
                        // make sure that the memory DC does not show wireframe images
                        byte oldTp_rapid_color = CRepos.tp_rapid_color;
                        // Painting rapids in the background color hides them from the thumbnail
                        // image.
                        CRepos.tp_rapid_color = (byte)SettingsManager.BackgroundColor;
                        // The screen bitmap must be captured before the file save so that it is
                        // embedded in the file.
                        CFile.save_screen_as_bitmap_info();
                        result = ConversionUtil.ToBool(CFile.CFile_DoFileSave(tempFilePath, (short)OSOpenPathTypes.MC_FILEPATH_FULL_PATH, (short)FileSaveOptions.CurrentDocumentSave));
                        GraphicsManager.InPrintPreview = oldInPrintPreview;

                        // restore what was there before
                        CRepos.tp_rapid_color = oldTp_rapid_color;
                        CRepos.save_bitmap_in_file = oldSaveBitmapValue;

                    }
                    else
                    {
                        result = ConversionUtil.ToBool(CFile.CFile_DoFileSave(tempFilePath, (short)OSOpenPathTypes.MC_FILEPATH_FULL_PATH, (short)FileSaveOptions.CurrentDocumentSave));
                    }
                    
                    // Freed after either save branch. The library-file path never allocates this
                    // string.
                    if (tempFilePath != null)
                    {
                        ConversionUtil.FreeNativeString(tempFilePath);
                    }
                }
                
                return result;
            }
        }  
        
        /// <summary>
        /// Saves the current file to the specified file path.
        /// </summary>
        /// <param name="FilePath">The fully qualified path of the output.</param>
        /// <returns>True if the file save was successful.</returns>
        public static bool SaveAs(string FilePath)
        {
            bool SaveWithThumbnailImage = false;
            return SaveAs(FilePath, SaveWithThumbnailImage);
        }

        /// <summary>
        /// Saves the current file to the currently specified file path.
        /// </summary>
        /// <returns>True if the file save was successful.</returns>
        public static bool Save()
        {
            bool SaveWithThumbnailImage = false;
            return Save(SaveWithThumbnailImage);
        }

        /// <summary>
        /// Prints the current file.
        /// </summary>
        /// <remarks>
        /// This invokes the normal print dialog to allow the user any print-specific settings before printing.
        /// </remarks>
        public static void Print()
        {
            // Shows the print dialog. There is no return value to indicate whether anything was
            // printed.
            CFile.LaunchFilePrint();
        }

        /// <summary>
        /// Prints the current file using the printer and page settings saved with the file.
        /// </summary>
        /// <remarks>
        /// This prints the file immediately without allowing the user to change any settings.
        /// This method should only be used when document print settings have been saved with
        /// the file.
        /// </remarks>
        /// <returns>True if the file was printed successfully.</returns>
        public static bool PrintDirect()
        {
            return ConversionUtil.ToBool(CFile.PrintFileDirect());
        }


        /// <summary>
        /// Gets the default part extension.
        /// </summary>
        public static string PartExtension
        {
            get
            {
                string tempext = null;
                // Default extension. It is replaced below when product bit 1 is set or the user
                // type is 5.
                tempext = ".MCX-6";
                short userType = CRepos.get_user_type();
                
                if ((CRepos.GetProdEnableBits() & 1) != 0 || userType == 5)
                {
                        tempext = ".EMCX-6";
                }
                
                return tempext;
            }
        }

    }
}
