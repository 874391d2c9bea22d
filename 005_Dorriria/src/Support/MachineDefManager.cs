/*
 * Creates machine groups and tests the current machine group by product type. Every shortcut
 * passes a fixed ProductType to CreateMachineGroup or IsCurrentMachineGroup, so the
 * product-to-native mapping lives in those two methods.
 */
using static Module1; // the host's module functions and globals, called unqualified
namespace Dorriria.Support
{
  using System.Runtime.InteropServices;
  using Dorriria.App.Types;
  using Dorriria.App;

	#region MachineDefManager Class 

	public sealed partial class MachineDefManager
  {
		#region PRIVATE DATA MEMBERS 
		
		/* Private default constructor to prevent instantiation of the static class */
    private MachineDefManager()
    {
    }
		#endregion

    #region PUBLIC METHODS
    #region Primitive Methods

    /// <summary>
    /// The product is cast to byte, so only the low eight bits of the enum value reach
    /// OMcreateGroup. The remaining arguments are fixed for every product.
    /// </summary>
    public static unsafe void CreateMachineGroup(Dorriria.Database.Types.ProductType Product)
    {
			OMcreateGroup(null, (byte)Product, 0, 0, 1);
    }

    #endregion

    #region "Shortcut" methods
    [return: MarshalAs(UnmanagedType.U1)]
		public static bool IsCurrentMachineGroupMill()
    {
			// True only when IsCurrentMachineGroup reports that the current group matches Mill;
			// the other three tests differ only in the product.
			return IsCurrentMachineGroup(Dorriria.Database.Types.ProductType.Mill);
    }

    [return: MarshalAs(UnmanagedType.U1)]
		public static bool IsCurrentMachineGroupWire()
    {
			return IsCurrentMachineGroup(Dorriria.Database.Types.ProductType.Wire);
    }

    [return: MarshalAs(UnmanagedType.U1)]
		public static bool IsCurrentMachineGroupLathe()
    {
			return IsCurrentMachineGroup(Dorriria.Database.Types.ProductType.Lathe);
    }

    [return: MarshalAs(UnmanagedType.U1)]
		public static bool IsCurrentMachineGroupRouter()
    {
			return IsCurrentMachineGroup(Dorriria.Database.Types.ProductType.Router);
    }

    public static void CreateMillMachineGroup()
    {
      // Each Create shortcut makes a new group through the same native call; only the product byte
      // differs.
      CreateMachineGroup(Dorriria.Database.Types.ProductType.Mill);
    }

    public static void CreateWireMachineGroup()
    {
      CreateMachineGroup(Dorriria.Database.Types.ProductType.Wire);
    }

    public static void CreateLatheMachineGroup()
    {
      CreateMachineGroup(Dorriria.Database.Types.ProductType.Lathe);
    }

    public static void CreateRouterMachineGroup()
    {
      CreateMachineGroup(Dorriria.Database.Types.ProductType.Router);
    }
    #endregion

    #endregion

  } // End of MachineDefManager Class

  #endregion

} // End of namespace
