/*
 * Keeps an operation's drive chains in m_Chains and syncs them with the database: RetrieveGeometry
 * reads them in, and a successful Commit replaces the stored drive chains with the held array.
 * SetChainArray swaps in a new array, freeing the old one through ChainManager.
 */
using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.Math;
using Dorriria.App.Types;
using Dorriria.App.Exceptions;
using Dorriria.Support;


namespace Dorriria.Operations
{
    /// <summary>
    /// Class used to store operation types that contain chains. This is needed 
    /// because the geometry for the chains needs to be updated when the operation is commited.
    /// </summary>
    public class ChainBasedOperation : Operation
    {
        internal Chain[] m_Chains;

        protected void RetrieveChains()
        {
            ChainManager.ManageChains(this, ref m_Chains, ChainManagerMode.GetOperationChains, ChainTypes.DriveChains);
        }

        protected void UpdateChains()
        {
            // Deletion runs first with an empty array so the add below does not stack on stale
            // chains; if m_Chains is null the operation is left with no drive chains.
            Chain[] NoChains = null;
            ChainManager.ManageChains(this, ref NoChains, ChainManagerMode.DeleteChains, ChainTypes.DriveChains);
            if (this.m_Chains != null)
            {
                ChainManager.ManageChains(this, ref this.m_Chains, ChainManagerMode.AddChains, ChainTypes.DriveChains);
            }
        }

        #region Constructors
        internal ChainBasedOperation(int ID) : base(ID) { }
        internal ChainBasedOperation() : base() { }
        #endregion

        #region Access and Utility Functions
        internal unsafe virtual bool Commit(operation* Op, bool includeGeometry)
        {
            bool result = base.Commit(Op);

            // Chains are rewritten only when the base commit succeeded and the caller asked for
            // geometry; the result reports the base commit alone.
            if (result && includeGeometry)
            {
                UpdateChains();
            }
            return result;
        }

        internal unsafe override bool Commit(operation* Op)
        {
            return Commit(Op, true);
        }

        internal override void RetrieveGeometry()
        {
            RetrieveChains();
        }

        public virtual void SetChainArray(Chain[] NewChainArray)
        {
            if (this.m_Chains != null)
                ChainManager.FreeChainArray(ref this.m_Chains);
            this.m_Chains = NewChainArray;
        }
        #endregion
    }
}
