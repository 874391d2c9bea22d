/*
 * A trimmed surface adds no fields of its own. Commit validates the object before the base commit,
 * and LoadDefaults only delegates.
 */
namespace Dorriria.Surfaces
{
  using System;
  using System.Runtime.InteropServices;
  using Dorriria.App.Exceptions;
  using Dorriria.Database;
  using Dorriria.IO.Types;
  using Dorriria.Support;

  #region TrimmedSurface Database Data Type Class
  public sealed class TrimmedSurface : SurfaceGeometry
  {
		#region PUBLIC CONSTRUCTORS

    internal TrimmedSurface(int ID)
      : base(ID)
    {
    }
		#endregion

    #region OVERRIDDEN MEMBERS

    [return: MarshalAs(UnmanagedType.U1)]
		internal sealed override unsafe bool Commit(NativeEntity* Ent)
    {
      // Short-circuit evaluation means GetEntity runs only for a valid object; either failure
      // throws IDNotFoundException.
      if (!m_Valid || !GetEntity(Ent))
      {
        throw new IDNotFoundException();
      }

      return base.Commit(Ent);
    }

    internal sealed override unsafe void LoadDefaults(NativeEntity* Ent)
    {
      base.LoadDefaults(Ent);
    }

		#endregion

  } // End of TrimmedSurface Class

  #endregion

} // End of namespace
