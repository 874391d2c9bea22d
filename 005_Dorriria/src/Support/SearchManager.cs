using System;
using System.Drawing;
using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.IO;
using Dorriria.App;
using Dorriria.Math;
using Dorriria.Support;
using Dorriria.App.Types;

namespace Dorriria.Support
{
   /// <summary>
   /// This static class provides properties and methods that can be used to search the in memory database for values stored in the database.
   /// </summary>
   public sealed partial class SearchManager
   {
      //
      // Constructor
      //

      private SearchManager()
      {
      }

      //
      // Get Methods
      //

      /// <summary>
      /// This method searches the Graphics Window for a specific geometry types.
      /// </summary>
      /// <param name="SelectionTypes">A mask of the desired Geometry Selection Flags.</param>
      /// <returns>An array of geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no geometry is found.</returns>
      public static Geometry[] GetGeometry(SelectionMask SelectionTypes)
      {
         // GeometryMask(true) is the mask every overload here uses when the caller gives none.
         GeometryMask GeoMask = new GeometryMask(true);
         // -1 is the level value every overload here passes when no level number is given.
         int Level = -1;
         return GetGeometry(GeoMask, SelectionTypes, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for geometry that is on the Main Level.
      /// </summary>
      /// <param name="GeometryTypes">A mask of the desired Geometry Flags.</param>
      /// <returns>An array of geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no geometry is found.</returns>
      public static Geometry[] GetGeometry(GeometryMask GeometryTypes)
      {
         // SelectionMask(true) is likewise the default selection mask for overloads that take
         // none.
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;
         return GetGeometry(GeometryTypes, SelMask, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for all geometry on the Level Number supplied.
      /// </summary>
      /// <param name="Level">The Level Number to seach for geometry.</param>
      /// <returns>An array of geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no geometry is found.</returns>
      public static Geometry[] GetGeometry(int Level)
      {
         GeometryMask GeoMask = new GeometryMask(true);
         SelectionMask SelMask = new SelectionMask(true);

         // The level is passed on as given, with no range check in this overload.
         return GetGeometry(GeoMask, SelMask, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for all geometry on the Main Level.
      /// </summary>
      /// <returns>An array of geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no geometry is found.</returns>
      public static Geometry[] GetGeometry()
      {
         GeometryMask GeoMask = new GeometryMask(true);
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;

         // Both masks are built with true and the level is -1, the same defaults the
         // single-argument overloads use.
         return GetGeometry(GeoMask, SelMask, Level);
      }


      /// <summary>
      /// This method searches the Graphics Window for a specific solid geometry types.
      /// </summary>
      /// <param name="SelectionTypes">A mask of the desired Geometry Selection Flags.</param>
      /// <returns>An array of solid geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no solid geometry is found.</returns>
      public static SolidGeometry[] GetSolidGeometry(SelectionMask SelectionTypes)
      {
         int Level = -1;
         // Only a selection mask and a level are taken, because the solid search has no geometry
         // type mask.
         return GetSolidGeometry(SelectionTypes, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for all solid geometry on the Level Number supplied.
      /// </summary>
      /// <param name="Level">The Level Number to seach for geometry</param>
      /// <returns>An array of solid geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no solid geometry is found.</returns>
      public static SolidGeometry[] GetSolidGeometry(int Level)
      {
         SelectionMask SelMask = new SelectionMask(true);
         // The default selection mask is paired with the caller's level.
         return GetSolidGeometry(SelMask, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for all solid geometry on the Main Level.
      /// </summary>
      /// <returns>An array of solid geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no solid geometry is found.</returns>
      public static SolidGeometry[] GetSolidGeometry()
      {
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;

         return GetSolidGeometry(SelMask, Level);
      }


      /// <summary>
      /// This method searches the Graphics Window for a specific surface geometry types.
      /// </summary>
      /// <param name="SelectionTypes">A mask of the desired Geometry Selection Flags.</param>
      /// <returns>An array of surface geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no surface geometry is found.</returns>
      public static SurfaceGeometry[] GetSurfaceGeometry(SelectionMask SelectionTypes)
      {
         int Level = -1;
         // This has the same shape as the solid search: a selection mask and a level only.
         return GetSurfaceGeometry(SelectionTypes, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for all surface geometry on the Level Number supplied.
      /// </summary>
      /// <param name="Level">The Level Number to seach for geometry.</param>
      /// <returns>An array of surface geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no surface geometry is found.</returns>
      public static SurfaceGeometry[] GetSurfaceGeometry(int Level)
      {
         SelectionMask SelMask = new SelectionMask(true);
         return GetSurfaceGeometry(SelMask, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for all surface on the Main Level.
      /// </summary>
      /// <returns>An array of surface geometry that is present in the graphics window (and matches the filter settings). Returns an empty array if no surface geometry is found.</returns>
      public static SurfaceGeometry[] GetSurfaceGeometry()
      {
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;

         return GetSurfaceGeometry(SelMask, Level);
      }


      /// <summary>
      /// This method searches the database to find all the toolpath tools.
      /// </summary>
      /// <param name="MachineGroupID">This filters the search results to only include toolpath tools in the specified machine group.</param>
      /// <returns>An array of toolpath tools that is present in the database (and matches the filter settings).  Returns an empty array if no toolpath tools are found.</returns>
      public static Dorriria.Database.Tool[] GetTools(int MachineGroupID)
      {
         ToolType TlType = ToolType.Undefined;
         // ToolType.Undefined is the value passed when no tool type filter is given.
         return GetTools(TlType, MachineGroupID);
      }

      /// <summary>
      /// This method searches the database to find all the toolpath tools.
      /// </summary>
      /// <param name="TlType">This filters the search results to only include toolpath tools of the specified type.</param>
      /// <returns>An array of toolpath tools that is present in the database (and matches the filter settings).  Returns an empty array if no toolpath tools are found.</returns>
      public static Dorriria.Database.Tool[] GetTools(ToolType TlType)
      {
         // -1 is the machine group ID passed when no machine group is given.
         int MachineGroupID = -1;
         return GetTools(TlType, MachineGroupID);
      }

      /// <summary>
      /// This method searches the Graphics Window for all tools.
      /// </summary>
      /// <returns>An array of toolpath tools that is present in the database (and matches the filter settings).  Returns an empty array if no toolpath tools are found.</returns>
      public static Dorriria.Database.Tool[] GetTools()
      {
         ToolType TlType = ToolType.Undefined;
         int MachineGroupID = -1;
         // Both tool defaults apply together: the Undefined type and machine group -1.
         return GetTools(TlType, MachineGroupID);
      }


      /// <summary>
      /// This method searches the database to find all the toolpath operations.
      /// </summary>
      /// <param name="OnlySelectedOperations">Use this argument to return only the operations that are currently selected in the Operations Manager.</param>
      /// <returns>An array of toolpath operations that is present in the database (and matches the filter settings).  Returns an empty array if no operations are found.</returns>
      public static Dorriria.Database.Operation[] GetOperations(bool OnlySelectedOperations)
      {
         OperationType OpType = OperationType.Undefined;
         int GroupID = -1;
         Tool ToolUsed = null;
         // Undefined type, group -1 and a null tool are passed for the criteria the caller did not
         // give. Only OnlySelectedOperations comes from the caller.
         return GetOperations(OpType, GroupID, OnlySelectedOperations, ToolUsed);
      }

      /// <summary>
      /// This method searches the database to find all the toolpath operations.
      /// </summary>
      /// <param name="ToolUsed">This filters the search results to only include operations that use the specified tool.</param>
      /// <returns>An array of toolpath operations that is present in the database (and matches the filter settings).  Returns an empty array if no operations are found.</returns>
      public static Dorriria.Database.Operation[] GetOperations(Tool ToolUsed)
      {
         OperationType OpType = OperationType.Undefined;
         int GroupID = -1;
         bool OnlySelectedOperations = false;
         // ToolUsed is forwarded as given, so passing null here makes the same call as
         // GetOperations().
         return GetOperations(OpType, GroupID, OnlySelectedOperations, ToolUsed);
      }

      /// <summary>
      /// This method searches the database to find all the toolpath operations.
      /// </summary>
      /// <param name="GroupID">This filters the search results to only include toolpath operations in the specified group.</param>
      /// <returns>An array of toolpath operations that is present in the database (and matches the filter settings).  Returns an empty array if no operations are found.</returns>
      public static Dorriria.Database.Operation[] GetOperations(int GroupID)
      {
         OperationType OpType = OperationType.Undefined;
         bool OnlySelectedOperations = false;
         Tool ToolUsed = null;
         // Passing -1 as GroupID here makes the same call as GetOperations().
         return GetOperations(OpType, GroupID, OnlySelectedOperations, ToolUsed);
      }

      /// <summary>
      /// This method searches the database to find all the toolpath operations.
      /// </summary>
      /// <param name="OpType">This filters the search results to only include toolpath operations of the specified type.</param>
      /// <returns>An array of toolpath operations that is present in the database (and matches the filter settings).  Returns an empty array if no operations are found.</returns>
      public static Dorriria.Database.Operation[] GetOperations(OperationType OpType)
      {
         int GroupID = -1;
         bool OnlySelectedOperations = false;
         Tool ToolUsed = null;
         return GetOperations(OpType, GroupID, OnlySelectedOperations, ToolUsed);
      }

      /// <summary>
      /// This method searches the database to find all the toolpath operations.
      /// </summary>
      /// <returns>An array of toolpath operations that is present in the database (and matches the filter settings).  Returns an empty array if no operations are found.</returns>
      public static Dorriria.Database.Operation[] GetOperations()
      {
         OperationType OpType = OperationType.Undefined;
         int GroupID = -1;
         bool OnlySelectedOperations = false;
         Tool ToolUsed = null;
         // Among these overloads, only GetOperations(bool) passes true for OnlySelectedOperations.
         return GetOperations(OpType, GroupID, OnlySelectedOperations, ToolUsed);
      }


      /// <summary>
      /// Returns an array of all geometry groups in the Geometry tree of specified product type.
      /// </summary>
      /// <param name="Product">Product Type to get; can be Mill or Lathe or Wire.</param>
      /// <returns>An array of Group objects.</returns>
      public static Group[] GetGroups(ProductType Product)
      {
         // The product is the only criterion here, and name and parent go through as null.
         return GetGroups(null, null, Product);
      }

      /// <summary>
      /// Returns an array of geometry groups underneath specified geometry group.
      /// </summary>
      /// <param name="Parent">Parent for searching.</param>
      /// <returns>An array of Group objects.</returns>
      public static Group[] GetGroups(Group Parent)
      {
         // ProductType.ErrorType is passed as the product whenever the caller gives none. Null is
         // passed for an omitted name or parent.
         return GetGroups(null, Parent, ProductType.ErrorType);
      }

      /// <summary>
      /// Returns an array of Group object representing geometry groups with the supplied name.
      /// </summary>
      /// <param name="GroupName">Name of the group to find.</param>
      /// <returns>An array of Group objects.</returns>
      public static Group[] GetGroups(string GroupName)
      {
         // Passing a null GroupName here makes the same call as GetGroups().
         return GetGroups(GroupName, null, ProductType.ErrorType);
      }

      /// <summary>
      /// Returns an array of all Group objects that represent geometry groups.
      /// </summary>
      /// <returns>An array of objects matching the filter.</returns>
      public static Group[] GetGroups()
      {
         return GetGroups(null, null, ProductType.ErrorType);
      }


      /// <summary>
      /// Returns an array of all view objects in the application.
      /// </summary>
      /// <returns>An array of view objects in the application.</returns>
      public static MCView[] GetViews()
      {
         // -1 is passed as the view ID when no particular view is named. GetSystemView passes a
         // specific view number instead.
         return GetViews(-1);
      }


      /// <summary>
      /// Returns an array of view objects that represent one of six system view types (Top, Front, Side, Bottom, Back, Isometric).
      /// </summary>
      /// <param name="id">Specifies the ID for the view.</param>
      /// <returns>An array of objects matching the filter.Returns an empty array if no views are found.</returns>
      public static MCView GetSystemView(Dorriria.IO.Types.GraphicsViewType id)
      {
                  // The view type is narrowed to short and used as the view ID filter.
         MCView[] Views = GetViews((short)id);
         if (Views.Length < 1)
         {
            // The error box is modal, so execution waits here until the user closes it.
            Dorriria.IO.DialogManager.Error("View: " + id.ToString(), "Could not get the System View!");
            return null;
         }
         return Views[0];         
      }

      //
      // ANY Methods
      //

      /// <summary>
      /// This method checks the Graphics Window for a specific geometry type.
      /// </summary>
      /// <param name="SelectionTypes">A mask of the desired Geometry Selection Flags.</param>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnyGeometry(SelectionMask SelectionTypes)
      {
         GeometryMask GeoMask = new GeometryMask(true);
         int Level = -1;

         // This uses the same defaults as GetGeometry(SelectionMask), but the result is a bool
         // instead of an array.
         return IsAnyGeometry(GeoMask, SelectionTypes, Level);
      }

      /// <summary>
      /// This method checks the Graphics Window for all geometry on the Main Level.
      /// </summary>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnyGeometry(GeometryMask GeometryTypes)
      {
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;

         // This uses the same default selection mask and level as the matching GetGeometry
         // overload.
         return IsAnyGeometry(GeometryTypes, SelMask, Level);
      }

      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnyGeometry(int Level)
      {
         GeometryMask GeoMask = new GeometryMask(true);
         SelectionMask SelMask = new SelectionMask(true);

         return IsAnyGeometry(GeoMask, SelMask, Level);
      }

      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnyGeometry()
      {
         GeometryMask GeoMask = new GeometryMask(true);
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;

         return IsAnyGeometry(GeoMask, SelMask, Level);
      }


      /// <summary>
      /// This method checks the Graphics Window for any specific solid geometry type.
      /// </summary>
      /// <param name="SelectionTypes">A mask of the desired Geometry Selection Flags.</param>
      /// <returns>True if any solid geometry exists in the graphics window (and matches the filter settings).</returns>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnySolidGeometry(SelectionMask SelectionTypes)
      {
         int Level = -1;

         // Level -1 is passed again because the caller gives no level.
         return IsAnySolidGeometry(SelectionTypes, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for solid geometry on the Level Number supplied.
      /// </summary>
      /// <param name="Level">The Level Number to seach for geometry.</param>
      /// <returns>True if any solid geometry exists in the graphics window (and matches the filter settings).</returns>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnySolidGeometry(int Level)
      {
         SelectionMask SelMask = new SelectionMask(true);
         return IsAnySolidGeometry(SelMask, Level);
      }

      /// <summary>
      /// This method checks the Graphics Window for solid geometry on the Main Level.
      /// </summary>
      /// <returns>True if any solid geometry exists in the graphics window (and matches the filter settings).</returns>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnySolidGeometry()
      {
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;

         return IsAnySolidGeometry(SelMask, Level);
      }


      /// <summary>
      /// This method checks the Graphics Window for any specific surface geometry type.
      /// </summary>
      /// <param name="SelectionTypes">A mask of the desired Geometry Selection Flags.</param>
      /// <returns>True if any surface geometry exists in the graphics window (and matches the filter settings).</returns>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnySurfaceGeometry(SelectionMask SelectionTypes)
      {
         int Level = -1;

         return IsAnySurfaceGeometry(SelectionTypes, Level);
      }

      /// <summary>
      /// This method searches the Graphics Window for surface geometry on the Level Number supplied.
      /// </summary>
      /// <param name="Level">The Level Number to seach for geometry.</param>
      /// <returns>True if any surface geometry exists in the graphics window (and matches the filter settings).</returns>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnySurfaceGeometry(int Level)
      {
         SelectionMask SelMask = new SelectionMask(true);

         return IsAnySurfaceGeometry(SelMask, Level);
      }

      /// <summary>
      /// This method checks the Graphics Window for surface geometry on the Main Level.
      /// </summary>
      /// <returns>True if any surface geometry exists in the graphics window (and matches the filter settings).</returns>
      /// <exception cref="Dorriria.App.Exceptions.InvalidGeometryTypeException">Thrown if the supplied argument is out of permissible ranges.</exception>
      public static bool IsAnySurfaceGeometry()
      {
         SelectionMask SelMask = new SelectionMask(true);
         int Level = -1;

         return IsAnySurfaceGeometry(SelMask, Level);
      }


      /// <summary>
      /// This method checks the database to see if a toolpath tool exists.
      /// </summary>
      /// <param name="MachineGroupID">This filters the search results to only include toolpath tools of the specified machine group.</param>
      /// <returns>True if a toolpath tool exists with matching filter settings.</returns>
      public static bool IsAnyTools(int MachineGroupID)
      {
         ToolType TlType = ToolType.Undefined;
         // This uses the same default as GetTools: the Undefined type when no type is given.
         return IsAnyTools(TlType, MachineGroupID);
      }
      
      /// <summary>
      /// This method checks the database to see if a toolpath tool exists.
      /// </summary>
      /// <param name="TlType">This filters the search results to only include toolpath tools of the specified type.</param>
      /// <returns>True if a toolpath tool exists with matching filter settings.</returns>
      public static bool IsAnyTools(ToolType TlType)
      {
         int MachineGroupID = -1;
         // Machine group -1 is passed when none is given, as in GetTools(ToolType).
         return IsAnyTools(TlType, MachineGroupID);
      }

      /// <summary>
      /// This method checks the database to see if a toolpath operation exists.
      /// </summary>
      /// <param name="OnlySelectedOperations">Use this argument to search only the operations that are currently selected in the Operations Manager.</param>
      /// <returns>True if a toolpath operation exists with matching filter settings.</returns>
      public static bool IsAnyOperations(bool OnlySelectedOperations)
      {
         OperationType OpType = OperationType.Undefined;
         int GroupID = -1;

         // Unlike GetOperations, this check takes no tool filter, so there is no null tool to
         // pass.
         return IsAnyOperations(OpType, GroupID, OnlySelectedOperations);
      }

      /// <summary>
      /// This method checks the database to see if a toolpath operation exists.
      /// </summary>
      /// <param name="GroupID">This filters the search results to only include toolpath operations that in the specified group.</param>
      /// <returns>True if a toolpath operation exists with matching filter settings.</returns>
      public static bool IsAnyOperations(int GroupID)
      {
         OperationType OpType = OperationType.Undefined;
         bool OnlySelectedOperations = false;

         return IsAnyOperations(OpType, GroupID, OnlySelectedOperations);
      }

      /// <summary>
      /// This method checks the database to see if a toolpath operation exists.
      /// </summary>
      /// <param name="OpType">This filters the search results to only include toolpath operations of the specified type.</param>
      /// <returns>True if a toolpath operation exists with matching filter settings.</returns>
      public static bool IsAnyOperations(OperationType OpType)
      {
         int GroupID = -1;
         bool OnlySelectedOperations = false;

         return IsAnyOperations(OpType, GroupID, OnlySelectedOperations);
      }


      /// <summary>
      /// Checks if any Group children exist for the specified product.
      /// </summary>
      /// <param name="Product">The product to check.</param>
      /// <returns>True if one or more children exist, False otherwise.</returns>
      public static bool IsAnyGroups(ProductType Product)
      {
         // This uses the same arguments as GetGroups(ProductType).
         return IsAnyGroups(null, null, Product);
      }

      /// <summary>
      /// Checks if any Group children exist for the specified parent.
      /// </summary>
      /// <param name="Parent">The parent group to find if children exist.</param>
      /// <returns>True if one or more children exist, False otherwise.</returns>
      public static bool IsAnyGroups(Group Parent)
      {
         // A null name and the ErrorType product are passed, as in GetGroups(Group).
         return IsAnyGroups(null, Parent, ProductType.ErrorType);
      }

      /// <summary>
      /// Checks if any Group children exist that match the supplied name.
      /// </summary>
      /// <param name="GroupName">The name of children to find.</param>
      /// <returns>True if one or more children exist, False otherwise.</returns>
      public static bool IsAnyGroups(string GroupName)
      {
         return IsAnyGroups(GroupName, null, ProductType.ErrorType);
      }

   }
}
