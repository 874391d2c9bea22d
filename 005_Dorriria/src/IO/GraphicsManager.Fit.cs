namespace Dorriria.IO
{
    // Fitting the graphics window to a rectangle.
    public sealed partial class GraphicsManager
    {
        public static void FitScreen(double UpperLeftX, double UpperLeftY, double LowerRightX, double LowerRightY) { throw new System.NotImplementedException(Pending.Files); }
    }
}
