using Dorriria.Math;

namespace Dorriria.Database
{
   #region Solids Geometry

   /// <summary>
   /// This is the base class for all solid types.
   /// </summary>
   public class SolidGeometry : Geometry
   {
      /// <summary>
      /// This is the base point of the solid.
      /// </summary>
      public Point3D BasePoint;

      /// <summary>
      /// This is the X axis vector of the solid.
      /// </summary>
      public Point3D XAxisVector;

      /// <summary>
      /// This is the Y axis vector of the solid.
      /// </summary>
      public Point3D YAxisVector;

      /// <summary>
      /// This is the Z axis vector of the solid.
      /// </summary>
      public Point3D ZAxisVector;

      
      /// <summary>
      /// SolidGeometry Constructor.
      /// </summary>
      /// <param name="ID">ID of the Geometry to create (derived class)</param>
      /// <exception cref = "Dorriria.App.Exceptions.SolidsNotAllowedException">Thrown if the current application does not permit solids creation.</exception>
      internal SolidGeometry(int ID) : base(ID)
      {
         // The check runs after the base Geometry constructor. The exception is therefore thrown
         // only after that constructor has already run for this object.
         if (!ConversionUtil.ToBool(Module1.chk_solids_ok(0)))
         {
            throw new Dorriria.App.Exceptions.SolidsNotAllowedException();
         }
      }

      /// <summary>
      /// Default constructor - DO NOT USE DIRECTLY
      /// </summary>
      /// <exception cref = "Dorriria.App.Exceptions.SolidsNotAllowedException">Thrown if the current application does not permit solids creation.</exception>
      protected SolidGeometry()
      {
         // The parameterless path repeats the same check, so a subclass built without an ID is
         // also refused when solids are not permitted.
         if (!ConversionUtil.ToBool(Module1.chk_solids_ok(0)))
         {
            throw new Dorriria.App.Exceptions.SolidsNotAllowedException();
         }
      }
   }

   #endregion
}
