namespace Dorriria.IO
{
    // Fitting the graphics window to a rectangle.
    public sealed partial class GraphicsManager
    {
        /// <summary>
        /// Fits the graphics window to the rectangle between the two corners
        /// </summary>
        public static void FitScreen(double UpperLeftX, double UpperLeftY, double LowerRightX, double LowerRightY)
        {
            Module1.fit_window(UpperLeftX, UpperLeftY, LowerRightX, LowerRightY);
        }
    }
}
