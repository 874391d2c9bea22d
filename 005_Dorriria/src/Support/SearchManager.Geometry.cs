using System;
using System.Collections.Generic;
using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.IO;

namespace Dorriria.Support
{
    // The searches of the part's geometry and views.
    //
    // Level -1 means the main level: the overloads that take no level pass -1, and their comments
    // say they search "on the Main Level". Any other number is the level searched; one outside 1
    // to 65535 (the range LevelsManager checks) matches nothing.
    public sealed partial class SearchManager
    {
        // The kinds of GeometryMask that stand for surfaces and solids.
        private static readonly int SurfaceKinds = new GeometryMask { Surfs = true }.BitValue();
        private static readonly int SolidKinds = new GeometryMask { Solids = true }.BitValue();

        public static Geometry[] GetGeometry(GeometryMask GeometryTypes, SelectionMask SelectionTypes, int Level)
        {
            return Search(GeometryTypes.BitValue(), SelectionTypes, Level).ToArray();
        }

        public static SolidGeometry[] GetSolidGeometry(SelectionMask SelectionTypes, int Level)
        {
            return Search(SolidKinds, SelectionTypes, Level).ConvertAll(Found => (SolidGeometry)Found).ToArray();
        }

        public static SurfaceGeometry[] GetSurfaceGeometry(SelectionMask SelectionTypes, int Level)
        {
            return Search(SurfaceKinds, SelectionTypes, Level).ConvertAll(Found => (SurfaceGeometry)Found).ToArray();
        }

        /// <summary>
        /// The host's views of that number; ViewID -1 (what GetViews() passes) asks for every view.
        /// </summary>
        public static unsafe MCView[] GetViews(short ViewID)
        {
            List<MCView> Found = new List<MCView>();
            view_ent* View;
            for (int Index = 0; (View = Module1.get_view_ent(Index)) != null; Index++)
            {
                MCView Cast = (ViewID == -1 || View->view_n == ViewID) ? Typecaster.ViewCaster(View) : null;
                if (Cast != null)
                    Found.Add(Cast);
            }
            return Found.ToArray();
        }

        public static bool IsAnyGeometry(GeometryMask GeometryTypes, SelectionMask SelectionTypes, int Level)
        {
            return NextMatch(0, GeometryTypes.BitValue(), SelectionTypes, Level) != 0;
        }

        public static bool IsAnySolidGeometry(SelectionMask SelectionTypes, int Level)
        {
            return NextMatch(0, SolidKinds, SelectionTypes, Level) != 0;
        }

        public static bool IsAnySurfaceGeometry(SelectionMask SelectionTypes, int Level)
        {
            return NextMatch(0, SurfaceKinds, SelectionTypes, Level) != 0;
        }

        /// <summary>
        /// The ID of the part's next entity after ID After that matches; 0 when there is none.
        /// </summary>
        private static int NextMatch(int After, int Kinds, SelectionMask SelectionTypes, int Level)
        {
            if (Level == -1)
                Level = LevelsManager.GetMainLevel();
            if ((Level < 1) || (Level > 0xFFFF))
                return 0;
            return Module1.next_ent(After, Kinds, SelectionTypes.BitValue(), Level);
        }

        /// <summary>
        /// Every matching entity, each loaded by its ID as an object of its class.
        /// </summary>
        private static List<Geometry> Search(int Kinds, SelectionMask SelectionTypes, int Level)
        {
            List<Geometry> Found = new List<Geometry>();
            for (int ID = NextMatch(0, Kinds, SelectionTypes, Level); ID != 0; ID = NextMatch(ID, Kinds, SelectionTypes, Level))
            {
                Geometry Loaded = Geometry.Load(ID);
                if (Loaded != null)
                    Found.Add(Loaded);
            }
            return Found;
        }
    }
}
