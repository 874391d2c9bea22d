using System;
using Dorriria.App.Exceptions;
using Dorriria.IO;
using Dorriria.IO.Types;
using Dorriria.Math;
using Xunit;

public class DorririaFilesDisplayTests
{
    [Fact]
    public void DisplayFlagsAndGradientColoursReadBackAndCommandsReachTheHost()
    {
        GraphicsManager.ViewAxesOn = true;
        GraphicsManager.WCSAxesOn = false;
        GraphicsManager.ToolpathDisplayOn = true;
        GraphicsManager.GradientBackground = (GradientOption)2;
        GraphicsManager.GradientBackgroundStartColor = 0x00FF8040;
        GraphicsManager.GradientBackgroundEndColor = 0x00102030;
        Assert.True(GraphicsManager.ViewAxesOn);
        Assert.False(GraphicsManager.WCSAxesOn);
        Assert.True(GraphicsManager.ToolpathDisplayOn);
        Assert.Equal((GradientOption)2, GraphicsManager.GradientBackground);
        Assert.Equal(0x00FF8040, GraphicsManager.GradientBackgroundStartColor);
        Assert.Equal(0x00102030, GraphicsManager.GradientBackgroundEndColor);

        Module1.GraphicsCommands.Clear();
        GraphicsManager.FitScreen();
        GraphicsManager.FitScreen(new Point2D(-1.5, 10), new Point2D(20, 0));
        GraphicsManager.Repaint(true);
        GraphicsManager.Repaint();
        GraphicsManager.SetFocusToGraphicsWindow();
        Assert.Equal(new[] { "fit", "fit -1.5 10 20 0", "rebuild", "repaint", "focus" }, Module1.GraphicsCommands);
    }

    [Fact]
    public void AViewConversionGoesThereAndBack()
    {
        const short Front = 2;
        Assert.False(ViewManager.IsConstructionView3D());
        Point3D world = ViewManager.ConvertToWorldCoordinates(new Point3D(1, 2, 3), Front);
        Assert.Equal(new Point3D(1, -3, 2), world);
        Assert.Equal(new Point3D(1, 2, 3), ViewManager.ConvertToViewCoordinates(world, Front));
        Assert.Equal(new Point3D(1, 2, 3), ViewManager.ConvertToWorldCoordinates(new Point3D(1, 2, 3)));
        Assert.Throws<IDNotFoundException>(() => ViewManager.ConvertToViewCoordinates(world, 999));
    }
}
