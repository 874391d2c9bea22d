using System.Collections.Generic;
using Dorriria.Curves;
using Dorriria.Database.Types;
using Dorriria.IO;

namespace Dorriria.Database
{
    /// <summary>
    /// A chain of committed curves, in order, that an operation cuts along.
    /// </summary>
    public class Chain
    {
        public Chain(CurveGeometry[] Curves)
        {
            this.Curves = Curves;
        }

        public CurveGeometry[] Curves { get; private set; }
    }

    /// <summary>
    /// Gets, adds and deletes the chains of an operation.
    /// </summary>
    public static class ChainManager
    {
        /// <summary>
        /// Reads the operation's drive chains into Chains, deletes them from the part, or adds
        /// Chains to them (by the IDs of their committed curves).
        /// </summary>
        public static unsafe void ManageChains(Operation Op, ref Chain[] Chains, ChainManagerMode Mode, ChainTypes Types)
        {
            if (Mode == ChainManagerMode.DeleteChains)
                NativeMethods.OMdeleteChains(Op.ID);
            else if (Mode == ChainManagerMode.AddChains)
            {
                foreach (Chain C in Chains)
                {
                    int[] IDs = new int[C.Curves.Length];
                    for (int i = 0; i < IDs.Length; i++)
                        IDs[i] = C.Curves[i].GetGeometryID();
                    fixed (int* First = IDs)
                        NativeMethods.OMaddChain(Op.ID, First, IDs.Length);
                }
            }
            else
            {
                List<Chain> Found = new List<Chain>();
                for (int Length; (Length = NativeMethods.OMgetChain(Op.ID, Found.Count, null, 0)) >= 0; )
                {
                    int[] IDs = new int[Length];
                    fixed (int* First = IDs)
                        NativeMethods.OMgetChain(Op.ID, Found.Count, First, Length);
                    CurveGeometry[] Curves = new CurveGeometry[Length];
                    for (int i = 0; i < Length; i++)
                        Curves[i] = (CurveGeometry)Geometry.Load(IDs[i]);
                    Found.Add(new Chain(Curves));
                }
                Chains = Found.Count == 0 ? null : Found.ToArray();
            }
        }

        /// <summary>
        /// Lets go of a chain array; the curves stay in the part.
        /// </summary>
        public static void FreeChainArray(ref Chain[] Chains)
        {
            Chains = null;
        }

        /// <summary>
        /// Whether every chain lies flat: all its curves' end points at the Z of its first point,
        /// within the system tolerance.
        /// </summary>
        public static bool IsChainArray2D(Chain[] Chains)
        {
            foreach (Chain C in Chains)
            {
                double Z = C.Curves[0].EndPoint1.z;
                foreach (CurveGeometry Curve in C.Curves)
                {
                    if (System.Math.Abs(Curve.EndPoint1.z - Z) > SettingsManager.SystemTolerance
                        || System.Math.Abs(Curve.EndPoint2.z - Z) > SettingsManager.SystemTolerance)
                        return false;
                }
            }
            return true;
        }
    }
}
