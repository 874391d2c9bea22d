using System.Runtime.InteropServices;

using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.Math;
using Dorriria.Operations.Types;
using Dorriria.Support;
using Dorriria.Tools;

namespace Dorriria.Operations {
	/// <summary>
	/// Value class that holds data associated with Pocket operations
	/// </summary>
	public class PocketOperation : ChainBasedOperation {
		#region Private Fields
		/// <summary>
		/// CutType, RoughStep, PocketSubtype and the facing and open-pocket settings are
		/// pocket-only; the other fields repeat ContourOperation's.
		/// </summary>
		private PocketCutTypes m_CutType;
		private bool m_UseDepthCutSettings;
		private double m_RoughAmount;
		private double m_RoughStep;
		private double m_FinishAmount;
		private int m_FinishNumberCuts;
		private bool m_KeepToolDown;
		private PocketSubtypeType m_PocketSubtype;

		private FacingSettings m_FacingData;
		private PocketRemachiningSettings m_RemachiningData;
		private OpenPocketSettings m_OpenPocketData;
		#endregion

		/// <summary>
		/// Constructor for Dorriria.Operations.PocketOperation 
		/// </summary>
		public PocketOperation()
			: base() {
		}

		/// <summary>
		/// Constructor for Dorriria.Operations.PocketOperation  given an ID
		/// </summary>
		/// <remarks>Should only be called from ReadOperation</remarks>
		/// <param name="ID">An ID</param>
		internal PocketOperation(int ID)
			: base(ID) {
		}

		#region Public Properties

		/// <summary>
		/// Cut type value
		/// </summary>
		public PocketCutTypes CutType {
			get { return m_CutType; }
			set { m_CutType = value; }
		}

		/// <summary>
		/// Use depth cut setting value
		/// </summary>
		public bool UseDepthCutSettings {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_UseDepthCutSettings; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_UseDepthCutSettings = value; }
		}

		/// <summary>
		/// Rough amount value
		/// </summary>
		public
		double RoughAmount {
			get { return m_RoughAmount; }
			set { m_RoughAmount = value; }
		}

		/// <summary>
		/// Rough step value
		/// </summary>
		public
		double RoughStep {
			get { return m_RoughStep; }
			set { m_RoughStep = value; }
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
		/// Number finish cuts value
		/// </summary>
		public
		int FinishNumberCuts {
			get { return m_FinishNumberCuts; }
			set { m_FinishNumberCuts = value; }
		}

		/// <summary>
		///  Keep tool down value
		/// </summary>
		public
		bool KeepToolDown {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_KeepToolDown; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_KeepToolDown = value; }
		}

		/// <summary>
		/// Pocket subtype
		/// </summary>
		public
		PocketSubtypeType PocketSubtype {
			// No check against the chains is made here, unlike ContourOperation.ContourSubtype, so
			// any subtype is stored as given.
			get { return m_PocketSubtype; }
			set { m_PocketSubtype = value; }
		}

		/// <summary>
		/// Facing settings
		/// </summary>
		public
		FacingSettings FacingData {
			get { return m_FacingData; }
			set { m_FacingData = value; }
		}
		/// <summary>
		/// Remachining settings
		/// </summary>
		public
		PocketRemachiningSettings RemachiningData {
			get { return m_RemachiningData; }
			set { m_RemachiningData = value; }
		}

		/// <summary>
		/// Open pocket settings
		/// </summary>
		public
		OpenPocketSettings OpenPocketData {
			get { return m_OpenPocketData; }
			set { m_OpenPocketData = value; }
		}
		#endregion
	}
}
