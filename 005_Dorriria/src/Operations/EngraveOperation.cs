using Dorriria.Math;
using Dorriria.Tools;

namespace Dorriria.Operations {
	/// <summary>
	/// Value class that holds data associated with Engrave operations
	/// </summary>
	public class EngraveOperation : ChainBasedOperation {
		#region Internals
		/// <summary>
		/// Adds nothing to the base defaults; engrave operations keep the chain-based defaults as
		/// they are.
		/// </summary>
		unsafe internal override void LoadDefaults(operation* Op) {
			base.LoadDefaults(Op);
		}

		/// <summary>
		/// Constructor for Dorriria.Operations.EngraveOperation  given an ID
		/// </summary>
		/// <remarks>Should only be called from ReadOperation</remarks>
		/// <param name="ID">An id</param>
		internal EngraveOperation(int ID)
			: base(ID) {
		}

		#endregion

		/// <summary>
		/// Constructor for Dorriria.Operations.EngraveOperation
		/// </summary>
		public EngraveOperation() : base() {
		}
	}
}
