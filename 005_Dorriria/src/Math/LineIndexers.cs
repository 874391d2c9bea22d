using Dorriria.App.Exceptions;

namespace Dorriria.Math
{
    public partial struct Line3D
    {
        /// <summary>
        /// The line's endpoints as an array: 0 is Point1, 1 is Point2.
        /// </summary>
        /// <exception cref="InvalidArrayIndexException">Thrown for any other index.</exception>
        public Point3D this[int Index]
        {
            get
            {
                switch (Index)
                {
                    case 0: return Point1;
                    case 1: return Point2;
                    default: throw new InvalidArrayIndexException();
                }
            }
        }
    }

    public partial struct Line2D
    {
        /// <summary>
        /// The line's endpoints as an array: 0 is Point1, 1 is Point2.
        /// </summary>
        /// <exception cref="InvalidArrayIndexException">Thrown for any other index.</exception>
        public Point2D this[int Index]
        {
            get
            {
                switch (Index)
                {
                    case 0: return Point1;
                    case 1: return Point2;
                    default: throw new InvalidArrayIndexException();
                }
            }
        }
    }
}
