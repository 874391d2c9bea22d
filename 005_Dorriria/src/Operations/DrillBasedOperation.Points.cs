/*
 * Copies a drill operation's points between DrillPointsArray and the host's drill_pt records.
 * UpdateDrillPoints writes each DrillPoint's coordinates, depth and jump height to the host
 * operation in list order. RetrieveGeometry asks the host for the point count, reads that many
 * points, and replaces DrillPointsArray with new DrillPoint objects built from them.
 */
using System.Collections;
using Dorriria.Database;
using Dorriria.Math;

namespace Dorriria.Operations
{
    // Writing a drill operation's points to the host and reading them back.
    public partial class DrillBasedOperation
    {
        internal unsafe void UpdateDrillPoints(operation* Op)
        {
            drill_pt[] Points = new drill_pt[DrillPointsArray.Count];
            for (int i = 0; i < Points.Length; i++)
            {
                // The cast throws InvalidCastException if the ArrayList holds anything other than
                // a DrillPoint.
                DrillPoint DP = (DrillPoint)DrillPointsArray[i];
                Points[i].x = DP.PointData.x;
                Points[i].y = DP.PointData.y;
                Points[i].z = DP.PointData.z;
                Points[i].depth = DP.Depth;
                Points[i].jump = DP.JumpHeight;
            }
            // fixed pins the array so its address stays valid while the host reads it.
            fixed (drill_pt* First = Points)
                NativeMethods.OMsetDrillPoints(Op->op_idn, First, Points.Length);
        }

        internal override unsafe void RetrieveGeometry()
        {
            // The first call passes no buffer, and its result sets the array length for the second
            // call.
            drill_pt[] Points = new drill_pt[NativeMethods.OMgetDrillPoints(m_ID, null, 0)];
            fixed (drill_pt* First = Points)
                NativeMethods.OMgetDrillPoints(m_ID, First, Points.Length);
            // A new list replaces the old one, so earlier points are dropped.
            DrillPointsArray = new ArrayList();
            foreach (drill_pt P in Points)
                DrillPointsArray.Add(new DrillPoint(new Point3D(P.x, P.y, P.z), P.depth, P.jump));
        }
    }
}
