using Dorriria.Database;

namespace Dorriria.Operations
{
    // Importing, selecting and posting operations.
    public sealed partial class OperationsManager
    {
        public static Operation ImportOperation(string FilePath, int OperationID, bool SetOpViewsToCurrentSystemViews, bool Unused) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static Operation ImportOperation(string FilePath, string OperationName, bool SetOpViewsToCurrentSystemViews, bool Unused) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static void UnSelectOperations(Operation[] OpsToUnSelect, bool Unused) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static void SelectOperations(Operation[] OpsToSelect, bool Unused) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static void UnSelectAllOperations() { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static void PostAllOperations(string NCDestinationPath, bool EditNCAfterwords, bool AlsoCreateNCIFile, bool Unused) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static void PostOperations(Operation[] OpsToPost, string NCDestinationPath, bool EditNCAfterwords, bool AlsoCreateNCIFile, bool Unused) { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
