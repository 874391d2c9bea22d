/*
 * A sealed Tool subclass with no members of its own: a full-specification constructor, a
 * parameterless constructor and an internal database-ID constructor, each passing straight through
 * to Tool.
 */
namespace Dorriria.Tools
{
	using System;
  using Dorriria.App.Types;
  using Dorriria.Database;
  using Dorriria.Database.Types;
  using Dorriria.Support;

  #region EndMillSphericalTool Database Data Type Class
  public sealed class EndMillSphericalTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    /// <summary>
    /// The nine arguments reach Tool in this same order, so two values of the same type placed in
    /// the wrong position still compile.
    /// </summary>
    public EndMillSphericalTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public EndMillSphericalTool()
    {
    }

		internal EndMillSphericalTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of EndMillSphericalTool Class

  #endregion

} // End of namespace
