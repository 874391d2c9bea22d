using System;
using System.Linq;
using Dorriria.Math;
using Dorriria.Database.Types;

namespace Dorriria.Database
{
   #region Surfaces Geometry

   /// <summary>
   /// This is the base class for all surface types.
   /// </summary>
   public abstract class SurfaceGeometry : Geometry
   {
      /// <summary>
      /// This is the number of mesh lines per unit length in both directions.
      /// </summary>
      public byte SurfaceDensity;

      /// <summary>
      /// This is the number of surface shades generated per patch.
      /// </summary>
      public byte SurfaceShaded;

      /// <summary>
      /// This flag determines if the surface if closed in the U direction. When true, the surface conforms to U=U+number_of_patches_u.
      /// </summary>
      public bool IsUClosed;

      /// <summary>
      /// This flag determines if the surface if closed in the V direction. When true, the surface conforms to V=V+number_of_patches_v.
      /// </summary>
      public bool IsVClosed;

      /// <summary>
      /// This flag determines when the normal of the surface is reversed from its original direction.
      /// </summary>
      public bool IsNormalReversed;

      /// <summary>
      /// This flag determines if the direction of movement will always be along V. 
      /// </summary>
      public bool IsMovingAlongV;

      /// <summary>
      /// This flag determines if the Continuous Path Direction is moving from the U patch 0 to the U patch max. 
      /// </summary>
      public bool IsMovingLowToHighInU;

      /// <summary>
      /// This flag determines if the Continuous Path Direction is moving from the V patch 0 to the V patch max. 
      /// </summary>
      public bool IsMovingLowToHighInV;
      
      /// <summary>
      /// This flag determines if the trimming has been done on the surface. 
      /// </summary>
      public bool IsReady;

      /// <summary>
      /// This flag determines if the surface is bad.
      /// </summary>
      public bool IsBad;

      /// <summary>
      /// This flag determines if the low U boundary of the surface possesses a bad curve.
      /// </summary>
      public bool IsBadLowU;

      /// <summary>
      /// This flag determines if the high U boundary of the surface possesses a bad curve.
      /// </summary>
      public bool IsBadHighU;

      /// <summary>
      /// This flag determines if the low V boundary of the surface possesses a bad curve.
      /// </summary>
      public bool IsBadLowV;

      /// <summary>
      /// This flag determines if the high V boundary of the surface possesses a bad curve.
      /// </summary>
      public bool IsBadHighV;

      /// <summary>
      /// This is the smallest U value of the surface. 
      /// </summary>
      public double MinU;

      /// <summary>
      /// This is the largest U value of the surface. 
      /// </summary>
      public double MaxU;

      /// <summary>
      /// This is the smallest V value of the surface. 
      /// </summary>
      public double MinV;

      /// <summary>
      /// This is the largest V value of the surface. 
      /// </summary>
      public double MaxV;

      /// <summary>
      /// This is the smallest X value of the surface. 
      /// </summary>
      public double MinX;

      /// <summary>
      /// This is the largest X value of the surface. 
      /// </summary>
      public double MaxX;

      /// <summary>
      /// This is the smallest Y value of the surface. 
      /// </summary>
      public double MinY;

      /// <summary>
      /// This is the largest Y value of the surface. 
      /// </summary>
      public double MaxY;

      /// <summary>
      /// This is the smallest Z value of the surface. 
      /// </summary>
      public double MinZ;

      /// <summary>
      /// This is the largest Z value of the surface. 
      /// </summary>
      public double MaxZ;

      /// <summary>
      /// This is the radius of the sphere that bounds the surface.
      /// </summary>
      public double Radius;

      /// <summary>
      /// This is the largest curvature in both U and V directions that falls property into EITHER the MaxCurvUHigh and MaxCurvVHigh categories
      /// or the MaxCurvULow and MaxCurvVLow categories where low is even so that the high categories are 1, 3, 5, ... 
      /// and the low categories are 0, 2, 4, ... 
      /// </summary>
      public double MaxCurvatureU;

      /// <summary>
      /// This is the largest curvature in both U and V directions that falls property into EITHER the MaxCurvUHigh and MaxCurvVHigh categories
      /// or the MaxCurvULow and MaxCurvVLow categories where low is even so that the high categories are 1, 3, 5, ... 
      /// and the low categories are 0, 2, 4, ... 
      /// </summary>
      public double MaxCurvatureV;

      /// <summary>
      /// This is the largest curvature of both U and V directions that fall properly into EITHER the MaxCurvUHigh and MaxCurvVHigh categories
      /// or the MaxCurvULow and MaxCurvVLow categories where low is even so that the high categories are 1, 3, 5, ...
      /// and the low categories are 0, 2, 4, ...
      /// </summary>
      public double MaxCurvatureHigh;

      /// <summary>
      /// This is the largest curvature of both U and V directions that fall properly into EITHER the MaxCurvUHigh and MaxCurvVHigh categories
      /// or the MaxCurvULow and MaxCurvVLow categories where low is even so that the high categories are 1, 3, 5, ...
      /// and the low categories are 0, 2, 4, ...
      /// </summary>
      public double MaxCurvatureLow;

      /// <summary>
      /// This is the CheckSurfaceInfo call result.
      /// </summary>
      public System.Int16 CheckSurfaceInfo;

      /// <summary>
      /// This is the center of the surface.
      /// </summary>
      public Point3D Center;

      /// <summary>
      /// Constructor for Surface Geometry
      /// </summary>
      /// <param name="ID">ID of the Geometry to create (derived class)</param>
      internal SurfaceGeometry(int ID) :base(ID)
      {
      }

      /// <summary>
      /// Fills the surface's fields from its record.
      /// </summary>
      internal unsafe virtual void ReadRecord(srf_data* Srf)
      {
         SurfaceDensity = Srf->density;
         SurfaceShaded = Srf->shaded;
         IsUClosed = (Srf->flags & 0x001) != 0;
         IsVClosed = (Srf->flags & 0x002) != 0;
         IsNormalReversed = (Srf->flags & 0x004) != 0;
         IsMovingAlongV = (Srf->flags & 0x008) != 0;
         IsMovingLowToHighInU = (Srf->flags & 0x010) != 0;
         IsMovingLowToHighInV = (Srf->flags & 0x020) != 0;
         IsReady = (Srf->flags & 0x040) != 0;
         IsBad = (Srf->flags & 0x080) != 0;
         IsBadLowU = (Srf->flags & 0x100) != 0;
         IsBadHighU = (Srf->flags & 0x200) != 0;
         IsBadLowV = (Srf->flags & 0x400) != 0;
         IsBadHighV = (Srf->flags & 0x800) != 0;
         MinU = Srf->min_u; MaxU = Srf->max_u; MinV = Srf->min_v; MaxV = Srf->max_v;
         MinX = Srf->min_x; MaxX = Srf->max_x; MinY = Srf->min_y; MaxY = Srf->max_y; MinZ = Srf->min_z; MaxZ = Srf->max_z;
         Radius = Srf->radius;
         MaxCurvatureU = Srf->max_curv_u;
         MaxCurvatureV = Srf->max_curv_v;
         MaxCurvatureHigh = Srf->max_curv_high;
         MaxCurvatureLow = Srf->max_curv_low;
         CheckSurfaceInfo = Srf->check_info;
         Center = ToPoint(Srf->center);
      }

      /// <summary>
      /// Writes the surface's fields into its record.
      /// </summary>
      internal unsafe virtual void WriteRecord(srf_data* Srf)
      {
         bool[] Flags = { IsUClosed, IsVClosed, IsNormalReversed, IsMovingAlongV, IsMovingLowToHighInU, IsMovingLowToHighInV,
            IsReady, IsBad, IsBadLowU, IsBadHighU, IsBadLowV, IsBadHighV };
         Srf->flags = 0;
         for (int Bit = 0; Bit < Flags.Length; Bit++)
         {
            if (Flags[Bit])
               Srf->flags |= 1 << Bit;
         }
         Srf->density = SurfaceDensity;
         Srf->shaded = SurfaceShaded;
         Srf->min_u = MinU; Srf->max_u = MaxU; Srf->min_v = MinV; Srf->max_v = MaxV;
         Srf->min_x = MinX; Srf->max_x = MaxX; Srf->min_y = MinY; Srf->max_y = MaxY; Srf->min_z = MinZ; Srf->max_z = MaxZ;
         Srf->radius = Radius;
         Srf->max_curv_u = MaxCurvatureU;
         Srf->max_curv_v = MaxCurvatureV;
         Srf->max_curv_high = MaxCurvatureHigh;
         Srf->max_curv_low = MaxCurvatureLow;
         Srf->check_info = CheckSurfaceInfo;
         Srf->center = ToNative(Center);
      }

   }

   #endregion

}
