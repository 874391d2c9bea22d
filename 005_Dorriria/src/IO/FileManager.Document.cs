namespace Dorriria.IO
{
    // The part file's members that the rest of FileManager calls.
    public sealed partial class FileManager
    {
        public static bool New(bool PromptUserToSaveCurrentFile, bool SetToOpenFirstTab) { throw new System.NotImplementedException(Pending.Files); }

        public static bool Save(bool SaveWithThumbnailImage) { throw new System.NotImplementedException(Pending.Files); }

        public static bool SaveToBitmap(string FilePath, bool SaveWithThumbnailImage) { throw new System.NotImplementedException(Pending.Files); }

        internal static bool IsLibraryFile(string FilePath) { throw new System.NotImplementedException(Pending.Files); }

        internal static bool LibrarySaveAs(string FilePath, bool SaveWithThumbnailImage) { throw new System.NotImplementedException(Pending.Files); }

        public static string CurrentFileName { set { throw new System.NotImplementedException(Pending.Files); } }
    }
}
