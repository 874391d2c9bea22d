using System.Runtime.InteropServices;
using Dorriria.GeometryUtility;
using Dorriria.BasicGeometry;


namespace Dorriria.Support
{
    /// <summary>
    /// The UndoManager class provides a set of methods for creating custom undo transactions within Dorriria
    /// </summary>
    public sealed class UndoManager
    {
        /// <summary>
        /// The constructor is private so no instance can be made; every member is static.
        /// </summary>
        private UndoManager()
        {
        }

        /// <summary>
        /// Starts an custom undo transaction.  Use this method if more than one change is needed at once in order to ensure that
        /// undo will undo all changes instantly.  Note that for most purposes you don't need to use custom undo transactions.
        /// In addition, using custom undo transactions opens the possibility of leaving Dorriria in a very odd state if used
        /// improperly.  Only use this method if you thoroughly understand what it's doing.
        /// </summary>
        /// <returns>True if the transaction was successfully started, false otherwise.  You cannot start a transaction if
        /// there is already a transaction started.</returns>
        public static bool StartTransaction()
        {
            // The native call reports success as a count above zero. Zero or a negative value maps
            // to false, including the case where a transaction is already open.
            return Module1.UndoTransStart() > 0;
        }

        /// <summary>
        /// Finishes an custom undo transaction.  Use this method if more than one change is needed at once in order to ensure that
        /// undo will undo all changes instantly.  Note that for most purposes you don't need to use custom undo transactions.
        /// In addition, using custom undo transactions opens the possibility of leaving Dorriria in a very odd state if used
        /// improperly.  Only use this method if you thoroughly understand what it's doing.
        /// </summary>
        public static void CommitTransaction()
        {
            // Commit and cancel each close a transaction that StartTransaction opened. Call
            // exactly one of them for each start that returned true, so Dorriria is not left
            // inside an open transaction.
            Module1.UndoTransCommit();
        }

        /// <summary>
        /// Cancels an custom undo transaction.  Use this method if more than one change is needed at once in order to ensure that
        /// undo will undo all changes instantly. Note that for most purposes you don't need to use custom undo transactions.
        /// In addition, using custom undo transactions opens the possibility of leaving Dorriria in a very odd state if used
        /// improperly.  Only use this method if you thoroughly understand what it's doing.
        /// </summary>
        public static void CancelTransaction()
        {
            // Cancel ends the transaction without committing it, which is unlike ResetTransaction.
            Module1.UndoTransTerminate();
        }

        /// <summary>
        /// Resets the current custom undo transaction without ending it.  Use this method if more than one change is needed at once in order to ensure that
        /// undo will undo all changes instantly.  This will remove the last change method called by the plug-in and reset the the undo transaction to
        /// where it was at when the last method was called.  Note that for most purposes you don't need to use custom undo transactions.
        /// In addition, using custom undo transactions opens the possibility of leaving Dorriria in a very odd state if used
        /// improperly.  Only use this method if you thoroughly understand what it's doing.
        /// </summary>
        public static void ResetTransaction()
        {
            // Reset only steps back over the last change. The transaction stays open, so it still
            // needs a commit or a cancel afterwards.
            Module1.undo_go_back();
        }

        /// <summary>
        /// Returns true if a custom undo transaction is currently in progress.  Note that for most purposes you don't need to use custom undo transactions.
        /// In addition, using custom undo transactions opens the possibility of leaving Dorriria in a very odd state if used
        /// improperly.  Only use this method if you thoroughly understand what it's doing.
        /// </summary>
        /// <returns>True if the custom undo transaction is active, false otherwise</returns>
        public static bool IsTransactionActive()
        {
            // As with StartTransaction, any native result above zero counts as active.
            return Module1.IsUndoTransActive() > 0;
        }
    }

}
