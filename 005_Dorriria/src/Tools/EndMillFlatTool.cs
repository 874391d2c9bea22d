using Dorriria.Database;

namespace Dorriria.Tools {
	/// <summary>
	/// Value class that holds information about a flat end mill tool
	/// </summary>
	public sealed class EndMillFlatTool : Tool {
		/// <summary>
		/// Constructor for Dorriria.Tools.EndMillFlatTool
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
		public EndMillFlatTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
		: base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name){
		}
		/// <summary>
		/// Constructor for Dorriria.Tools.EndMillFlatTool
		/// </summary>
		public EndMillFlatTool()
		: base() {
		}

		//<summary>
		//Constructor for Dorriria.Tools.EndMillFlatTool given an ID
		//</summary>
		//<remarks>Should only be called from ReadTool</remarks>
		//<param name="ID">an ID</param>
		internal EndMillFlatTool(int ID)
		: base(ID) {
		}
	}
}
