using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Dorriria.Database;
using Dorriria.Database.Types;

namespace Dorriria.Operations {
	/// <summary>
	/// Value class that holds data for drill-based operations
	/// </summary>
	public partial class DrillBasedOperation : Operation {
		#region Protected Fields
		//an ArrayList of drillpoints, this is used for drill-based operations
		protected ArrayList DrillPointsArray;
		#endregion

		/// <summary>
		/// The type of sorting method to use
		/// </summary>
		public DrillSortMethod SortMethod;
		/// <summary>
		/// The cycle type to use
		/// </summary>
		public short CycleType;

		//Internals
		#region Internals
		/// <summary>
		/// Constructor for Dorriria.Operations.DrillBasedOperation given an ID
		/// </summary>
		/// <remarks>Should only be called from ReadOperation</remarks>
		/// <param name="ID">An id</param>
		internal DrillBasedOperation(int ID)
			: base(ID) {
			// The list is created in both constructors so DrillPoints never returns null.
			DrillPointsArray = new ArrayList();
		}

		/// <summary>
		/// Constructor for Dorriria.Operations.DrillBasedOperation  
		/// </summary>
		internal DrillBasedOperation()
			: base() {
			DrillPointsArray = new ArrayList();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal virtual unsafe bool Commit(operation* Op, [MarshalAs(UnmanagedType.U1)] bool includeGeometry) {
			// Drill points are written only when the base commit succeeds; a failed commit leaves
			// them untouched.
			bool Result = base.Commit(Op);
			if (Result && includeGeometry) {
				UpdateDrillPoints(Op);
			}
			return Result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal override unsafe bool Commit(operation* Op) {
			// The base Commit override always includes the drill point geometry.
			return Commit(Op, true);
		}

		#endregion

		/// <summary>
		/// An ArrayList of DrillPoints 
		/// </summary>
		/// <remarks>
		/// This is used for drill based operations such as drilling and thread milling. The collection 
		/// must contain Dorriria.Database.DrillPoint instances.
		/// </remarks>
		[SuppressMessage("Microsoft.Usage", "CA2227")]
		public ArrayList DrillPoints {
			get {
				return DrillPointsArray;
			}
			set {
				//verify that we got a valid object
				if (value == null) {
					// A null assignment is ignored and the current points are kept, so the getter
					// never returns null.
					return;
				}

				DrillPointsArray = new ArrayList();

				// Each point is copied, with its depth and jump height, into a new DrillPoint, so
				// later changes to the caller's list or its items do not reach this operation; an
				// element that is not a DrillPoint makes the cast throw.
				foreach (DrillPoint DP in value) {
					//get a new DrillPoint object
					DrillPoint NewDP = new DrillPoint(DP.PointData, DP.ArcData) { Depth = DP.Depth, JumpHeight = DP.JumpHeight };
					DrillPointsArray.Add(NewDP);
				}
			}
		}
	}
}
