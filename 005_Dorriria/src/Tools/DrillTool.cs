using Dorriria.Database;

namespace Dorriria.Tools {
	/// <summary>
	/// Value class that holds information about a drill tool
	/// </summary>
	public sealed class DrillTool : Tool {
		/// <summary>
		/// Constructor for Dorriria.Tools.DrillTool
		/// </summary>
		/// <param name="Diameter">The diameter</param>
		/// <param name="CornerRadius">The corner radius</param>
		/// <param name="Number">The tool number</param>
		/// <param name="LengthOffset">The length offset number</param>
		/// <param name="DiameterOffset">The diameter offset number</param>
		/// <param name="Length">The length</param>
		/// <param name="FluteLength">The flute length</param>
		/// <param name="ShoulderLength">The shoulder length</param>
		/// <param name="Name">The name of the tool</param>
		public DrillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
		: base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name) {
		}
		/// <summary>
		/// Constructor for Dorriria.Tools.DrillTool 
		/// </summary>
		public DrillTool()
		: base() {
		}

		//<summary>
		//Constructor for Dorriria.Tools.DrillTool given and ID
		//</summary>
		//<remarks>Should only be called from ReadTool</remarks>
		//<param name="ID">The ID</param>
		internal DrillTool(int ID)
		: base(ID) {
		}
	}
}
