using System;
using Dorriria.Database;
using Dorriria.Support;

namespace Dorriria.Operations
{
    // Importing, selecting and posting operations.
    public sealed partial class OperationsManager
    {
        public static Operation ImportOperation(string FilePath, int OperationID, bool SetOpViewsToCurrentSystemViews, bool Unused)
        {
            return Import(FilePath, OperationID, null, SetOpViewsToCurrentSystemViews);
        }

        public static Operation ImportOperation(string FilePath, string OperationName, bool SetOpViewsToCurrentSystemViews, bool Unused)
        {
            return Import(FilePath, 0, OperationName, SetOpViewsToCurrentSystemViews);
        }

        /// <summary>
        /// Adds a copy of the operation that the part file holds (by its ID, or by its name when
        /// one is given) to the part; null when none was imported.
        /// </summary>
        private static unsafe Operation Import(string FilePath, int OperationID, string OperationName, bool SetOpViewsToCurrentSystemViews)
        {
            sbyte* Path = ConversionUtil.ToChar(FilePath);
            sbyte* Name = ConversionUtil.ToChar(OperationName);
            int ID = NativeMethods.OMimportOperation(Path, OperationID, Name, ConversionUtil.ToSByte(SetOpViewsToCurrentSystemViews));
            ConversionUtil.FreeString(Path);
            ConversionUtil.FreeString(Name);
            return Operation.ReadOperation(ID);
        }

        public static void UnSelectOperations(Operation[] OpsToUnSelect, bool Unused)
        {
            foreach (Operation Op in OpsToUnSelect)
                NativeMethods.OMselectOperation(Op.ID, 0);
        }

        public static void SelectOperations(Operation[] OpsToSelect, bool Unused)
        {
            foreach (Operation Op in OpsToSelect)
                NativeMethods.OMselectOperation(Op.ID, 1);
        }

        public static void UnSelectAllOperations()
        {
            UnSelectOperations(SearchManager.GetOperations(true), false);
        }

        public static void PostAllOperations(string NCDestinationPath, bool EditNCAfterwords, bool AlsoCreateNCIFile, bool Unused)
        {
            PostOperations(SearchManager.GetOperations(true), NCDestinationPath, EditNCAfterwords, AlsoCreateNCIFile, Unused);
        }

        /// <summary>
        /// Posts the operations through the host's post processor: an NC file for each in the
        /// folder (the host's own when null).
        /// </summary>
        public static unsafe void PostOperations(Operation[] OpsToPost, string NCDestinationPath, bool EditNCAfterwords, bool AlsoCreateNCIFile, bool Unused)
        {
            int[] IDs = Array.ConvertAll(OpsToPost, Op => Op.ID);
            sbyte* Folder = ConversionUtil.ToChar(NCDestinationPath);
            fixed (int* First = IDs)
                NativeMethods.OMpostOperations(First, IDs.Length, Folder, ConversionUtil.ToSByte(EditNCAfterwords), ConversionUtil.ToSByte(AlsoCreateNCIFile));
            ConversionUtil.FreeString(Folder);
        }
    }
}
