/*
 * Declares eight sealed Tool subclasses that differ only in their type. Each one has a
 * full-specification constructor that passes nine values to Tool in the same order, a
 * parameterless constructor that relies on Tool's default constructor, and an internal constructor
 * that takes a database ID.
 */
namespace Dorriria.Tools
{
	using System;
  using Dorriria.App.Types;
  using Dorriria.Database;
  using Dorriria.Database.Types;
  using Dorriria.Support;

  #region CenterDrillTool Database Data Type Class
  public sealed class CenterDrillTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    /// <summary>
    /// The arguments go to Tool in exactly this order, so swapping two values of the same type,
    /// such as Length and FluteLength, compiles but stores them in the wrong fields.
    /// </summary>
    public CenterDrillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    /// <summary>
    /// Sets nothing itself; every field comes from Tool's parameterless constructor.
    /// </summary>
    public CenterDrillTool()
    {
    }

		/// <summary>
		/// Internal, so only code in this assembly can build a tool from a database ID.
		/// </summary>
		internal CenterDrillTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of CenterDrillTool Class

  #endregion

  #region SpotDrillTool Database Data Type Class
	/// <summary>
	/// Has the same three constructors as CenterDrillTool; only the runtime type differs.
	/// </summary>
	public sealed class SpotDrillTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    public SpotDrillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public SpotDrillTool()
    {
    }

    internal SpotDrillTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of SpotDrillTool Class

  #endregion

  #region TapRHTool Database Data Type Class
	/// <summary>
	/// Has the same constructors as the other tools; the argument order must match Tool's.
	/// </summary>
	public sealed class TapRHTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    public TapRHTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public TapRHTool()
    {
    }

		internal TapRHTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of TapRHTool Class

  #endregion

  #region TapLHTool Database Data Type Class
	/// <summary>
	/// Identical in structure to TapRHTool; only the class differs.
	/// </summary>
	public sealed class TapLHTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    public TapLHTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public TapLHTool()
    {
    }

    internal TapLHTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of TapLHTool Class

  #endregion

  #region ReamerTool Database Data Type Class
	/// <summary>
	/// Has the same three constructors, with nothing added beyond Tool.
	/// </summary>
	public sealed class ReamerTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    public ReamerTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public ReamerTool()
    {
    }

		internal ReamerTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of ReamerTool Class

  #endregion

  #region BoreTool Database Data Type Class
	/// <summary>
	/// Has the same three constructors, with no extra members.
	/// </summary>
	public sealed class BoreTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    public BoreTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public BoreTool()
    {
    }

		internal BoreTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of BoreTool Class

  #endregion

  #region CounterBoreTool Database Data Type Class
	/// <summary>
	/// Has the same three constructors, with no extra members.
	/// </summary>
	public sealed class CounterBoreTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    public CounterBoreTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public CounterBoreTool()
    {
    }

		internal CounterBoreTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of CounterBoreTool Class

  #endregion

  #region CounterSinkTool Database Data Type Class
	/// <summary>
	/// Has the same three constructors as the other tool classes in this file.
	/// </summary>
	public sealed class CounterSinkTool : Tool
  {
    #region PUBLIC CONSTRUCTORS

    public CounterSinkTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, String Name)
      : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
    {
    }

    public CounterSinkTool()
    {
    }

		internal CounterSinkTool(int ID)
      : base(ID)
    {
    }
    #endregion

  } // End of CounterSinkTool Class

  #endregion

} // End of namespace
