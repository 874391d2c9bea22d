namespace Dorriria.IO
{
    // The part file's members that the rest of FileManager calls.
    public sealed partial class FileManager
    {
        private unsafe delegate sbyte PathCall(sbyte* FilePath);

        /// <summary>
        /// Hands a native copy of the path to a host call and frees it afterwards.
        /// </summary>
        private static unsafe bool CallWithPath(string FilePath, PathCall Call)
        {
            sbyte* tempFilePath = ConversionUtil.ToChar(FilePath);
            try
            {
                return ConversionUtil.ToBool(Call(tempFilePath));
            }
            finally
            {
                ConversionUtil.FreeNativeString(tempFilePath);
            }
        }

        /// <summary>
        /// Creates a new file, optionally prompting the user to save the current file.
        /// </summary>
        /// <param name="PromptUserToSaveCurrentFile">If true, the user is prompted to save changes to the current file.</param>
        /// <param name="SetToOpenFirstTab">If true, the manager panel opens on its first tab.</param>
        /// <returns>True if a new file is created, otherwise false.</returns>
        public static bool New(bool PromptUserToSaveCurrentFile, bool SetToOpenFirstTab)
        {
            // As in Open, no prompt means the current modifications are discarded.
            if (!PromptUserToSaveCurrentFile)
            {
                CRepos.set_db_unchanged();
            }
            if (!ConversionUtil.ToBool(CFile.DoFileNew(ConversionUtil.ToSByte(SetToOpenFirstTab))))
            {
                return false;
            }
            CurrentFileName = "";
            CParamRec.UpdateCurrentPartName();
            return true;
        }

        /// <summary>
        /// Saves the current file to its current file path.
        /// </summary>
        /// <param name="SaveWithThumbnailImage">Specifies whether a bitmap image of the current graphics window should be saved with the file.</param>
        /// <returns>True if the file save was successful.</returns>
        public static bool Save(bool SaveWithThumbnailImage)
        {
            return SaveAs(CurrentFileName, SaveWithThumbnailImage);
        }

        /// <summary>
        /// Saves the graphics window to the specified file path as a bitmap.
        /// </summary>
        /// <param name="FilePath">The fully qualified path of the output.</param>
        /// <param name="SaveWithThumbnailImage">If true, the bitmap is the thumbnail image, else the whole window.</param>
        /// <returns>True if the bitmap was saved.</returns>
        public static unsafe bool SaveToBitmap(string FilePath, bool SaveWithThumbnailImage)
        {
            return CallWithPath(FilePath, p => CFile.save_screen_to_bitmap_file(p, ConversionUtil.ToSByte(SaveWithThumbnailImage)));
        }

        internal static unsafe bool IsLibraryFile(string FilePath)
        {
            return CallWithPath(FilePath, CFile.is_library_file);
        }

        internal static unsafe bool LibrarySaveAs(string FilePath, bool SaveWithThumbnailImage)
        {
            return CallWithPath(FilePath, p => CFile.DoLibrarySave(p, ConversionUtil.ToSByte(SaveWithThumbnailImage)));
        }

        /// <summary>
        /// The fully qualified path of the current file; empty for a new file never saved.
        /// </summary>
        public static string CurrentFileName
        {
            get { return CFile.current_file_name; }
            set { CFile.current_file_name = value; }
        }
    }
}
