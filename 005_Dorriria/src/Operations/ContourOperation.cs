using System.Runtime.InteropServices;

using Dorriria.App;
using Dorriria.App.Exceptions;
using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.Math;
using Dorriria.Operations.Types;
using Dorriria.Support;

namespace Dorriria.Operations {
	/// <summary>
	/// Value class that holds data associatd with Contour Operations
	/// </summary>
	public class ContourOperation : ChainBasedOperation {
		#region Private Fields
		/// <summary>
		/// The properties mirror PocketOperation's fields of the same names but are held separately
		/// here; changing one class does not change the other.
		/// </summary>
		private bool m_UseDepthCutSettings;
		private double m_RoughAmount;
		private double m_FinishAmount;
		private int m_FinishNumberCuts;
		private bool m_KeepToolDown;
		private CutterCompType m_CutterComp;
		private CutterCompRollType m_CutterCompRoll;

		private ContourSubtypeType m_ContourSubtype;
		private ChamferSettings m_ChamferData;
		private RampSettings m_RampData;
		private ContourRemachiningSettings m_RemachiningData;
		private OscillateSettings m_OscillateData;
		#endregion

		/// <summary>
		/// Constructor for Dorriria.Operations.ContourOperation
		/// </summary>
		public ContourOperation() : base() {
		}

		/// <summary>
		/// Constructor for Dorriria.Operations.ContourOperation given an ID
		/// </summary>
		/// <remarks>Should only be called from ReadOperation</remarks>
		/// <param name="ID">an ID</param>
		internal ContourOperation(int ID)
			: base(ID) {
		}

		/// <summary>
		/// Indicates whether a particular subtype is a 2D type
		/// </summary>
		/// <param name="SubtypeValue">A subtype</param>
		/// <returns>True if 2D </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsSubtype2D(ContourSubtypeType SubtypeValue) {
			//3D subtypes are Basic3D and Chamfer3D
			// Only Basic3D and Chamfer3D are rejected, so Basic and every other subtype count as 2D.
			return !(SubtypeValue == ContourSubtypeType.Basic3D || SubtypeValue == ContourSubtypeType.Chamfer3D);
		}

		/// <summary>
		/// Indicates whether the operation is a 2D type
		/// </summary>
		/// <returns>True if 2D </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsSubtype2D() {
			return IsSubtype2D(m_ContourSubtype);
		}

		/// <summary>
		/// Indicates whether a particular subtype is a 3D type
		/// </summary>
		/// <returns>True if 3D </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsSubtype3D(ContourSubtypeType SubtypeValue) {
			//3D subtypes are Basic3D and Chamfer3D; Basic is valid for both
			switch (SubtypeValue) {
				case ContourSubtypeType.Basic:
				case ContourSubtypeType.Basic3D:
				case ContourSubtypeType.Chamfer3D:
					// Basic is accepted as both 2D and 3D, which is why SetChainArray and the
					// ContourSubtype setter can always fall back to it.
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Indicates whether the operation is a 3D type
		/// </summary>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsSubtype3D() {
			return IsSubtype3D(m_ContourSubtype);
		}

		/// <summary>
		/// Overridden to set the operation's subtype to a valid value
		/// </summary>
		/// <param name="NewChainArray"></param>
		/// <remarks>
		/// The base method throws an exception if the new chain array contains a 2D chain and the 
		/// ContourSubtype property is set to Basic3D or Chamfer3D, and vice versa.  This method
		/// checks the subtype before making the call and sets it to a valid value.
		/// </remarks>
		public override void SetChainArray(Dorriria.Database.Chain[] NewChainArray) {
			// A null array clears the chains directly without calling the base, and the subtype is
			// left unchanged.
			if (NewChainArray == null) {
				//the base method doesn't like nulls, so redirect
				m_Chains = null;
				return;
			}

			//figure out if the new chains are 2D and what the current setting is
			bool IsChainArray2D = ChainManager.IsChainArray2D(NewChainArray);
			// The subtype is fixed before the base call so the base never sees a 2D/3D conflict;
			// any 3D subtype on 2D chains, or any 2D-only subtype on 3D chains, is silently reset
			// to Basic.
			if (IsChainArray2D && !IsSubtype2D()) {
				//we have 2D chains and a 3D subtype - set to basic
				m_ContourSubtype = ContourSubtypeType.Basic;
			}
			else if (!IsChainArray2D && !IsSubtype3D()) {
				//we have 3D chains and a 2D subtype - set to basic
				m_ContourSubtype = ContourSubtypeType.Basic;
			}
			//call base with the new chains, no need to check the 2D-ness of the new chains
			//since the case of conflict has been handled
			base.SetChainArray(NewChainArray);
		}

		#region Public Properties

		/// <summary>
		/// Use depth cut settings value
		/// </summary>
		public bool UseDepthCutSettings {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_UseDepthCutSettings; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_UseDepthCutSettings = value; }
		}

		/// <summary>
		/// Rough amount
		/// </summary>
		public
		double RoughAmount {
			get { return m_RoughAmount; }
			set { m_RoughAmount = value; }
		}

		/// <summary>
		/// Finish amount
		/// </summary>
		public
		double FinishAmount {
			get { return m_FinishAmount; }
			set { m_FinishAmount = value; }
		}

		/// <summary>
		/// Number finish cuts
		/// </summary>
		public int FinishNumberCuts {
			get { return m_FinishNumberCuts; }
			set { m_FinishNumberCuts = value; }
		}

		/// <summary>
		/// Keep tool down value
		/// </summary>
		public
		bool KeepToolDown {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_KeepToolDown; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_KeepToolDown = value; }
		}

		/// <summary>
		/// Cutter comp value
		/// </summary>
		public
			CutterCompType CutterComp {
			get { return m_CutterComp; }
			set { m_CutterComp = value; }
		}

		/// <summary>
		/// Cutter comp roll value
		/// </summary>
		public
		CutterCompRollType CutterCompRoll {
			get { return m_CutterCompRoll; }
			set { m_CutterCompRoll = value; }
		}

		/// <summary>
		/// Subtype
		/// </summary>
		/// <remarks>
		/// Throws an exception if the operation has chains which are 2D and the new value is a 3D type, 
		/// or vice versa
		/// </remarks>
		public
		ContourSubtypeType ContourSubtype {
			get { return m_ContourSubtype; }
			set {
				//If there are no chains, just set the value, no need to validate, since 
				//when the chains are determined this will be checked
				if (m_Chains == null) {
					m_ContourSubtype = value;
					return;
				}

				//figure out if the new chains are 2D and what the current setting is
				bool IsChainArray2D = ChainManager.IsChainArray2D(m_Chains);
				// Unlike SetChainArray, a conflict here throws and the old subtype is kept, since
				// the field is written only after both checks pass.
				if (IsChainArray2D && !IsSubtype2D(value)) {
					throw new Contour3DSubtypeException();
				}
				else if (!IsChainArray2D && !IsSubtype3D(value)) {
					throw new Contour2DSubtypeException();
				}
				m_ContourSubtype = value;
			}
		}

		/// <summary>
		/// Chamfer settings
		/// </summary>
		public
		ChamferSettings ChamferData {
			get { return m_ChamferData; }
			set { m_ChamferData = value; }
		}

		/// <summary>
		/// Ramp settings
		/// </summary>
		public
		RampSettings RampData {
			get { return m_RampData; }
			set { m_RampData = value; }
		}

		/// <summary>
		/// Remachining settings
		/// </summary>
		public
		ContourRemachiningSettings ContourRemachiningData {
			get { return m_RemachiningData; }
			set { m_RemachiningData = value; }
		}

		/// <summary>
		/// Oscillate settings
		/// </summary>
		public
		OscillateSettings OscillateData {
			get { return m_OscillateData; }
			set { m_OscillateData = value; }
		}

		#endregion
	}
}
