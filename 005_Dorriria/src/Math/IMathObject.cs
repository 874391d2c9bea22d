namespace Dorriria.Math
{
    /// <summary>
    /// Marks a two-dimensional maths type.
    /// </summary>
    public interface IMathObject2D
    {
    }

    /// <summary>
    /// Marks a three-dimensional maths type.
    /// </summary>
    public interface IMathObject3D
    {
    }
}
