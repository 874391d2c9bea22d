using System;
using Dorriria.App;
using Dorriria.App.Types;
using Dorriria.Math;

// An example add-in: Dorriria creates it when it loads the assembly and calls Run when the
// add-in's command is chosen; Init, Close, Notify and Version keep NetHook2App's defaults.
public class HelloAddIn : NetHook2App
{
    public override MCamReturn Run(int param)
    {
        Point3D turned = VectorManager.Rotate(new Point3D(2, 1, 0), new Point3D(1, 1, 0), new Point3D(0, 0, 1), System.Math.PI / 2);
        Console.WriteLine("HelloAddIn: (2, 1, 0) turned a quarter about the z axis through (1, 1, 0) is ({0:0.##}, {1:0.##}, {2:0.##})", turned.x, turned.y, turned.z);
        return MCamReturn.NoErrors;
    }
}
