using System.Runtime.InteropServices;

namespace Dorriria.Database.Types
{
    /// <summary>
    /// Defines geometry type values for external bit mask use.
    /// </summary>
    public struct GeometryMask
    {
        /// <summary>
        /// If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool Points;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the type mask is an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool Lines;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool Arcs;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool PSplines;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool NBSplines;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool Surfs;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool Solids;

        /// <summary>
        /// Returns a <c>GeometryMask</c> version of an integer representing a type mask.
        /// </summary>
        internal int BitValue()
        {
            // This combines the selected geometry flags into a single bit mask. When every flag is
            // off the result is 0.
            int tempMask = 0;

            // Each flag maps to a fixed bit position that the receiving side reads. The bits are
            // not contiguous, so changing any one of these constants changes the meaning of the
            // mask.
            if (this.Points) tempMask |= 0x0001;
            if (this.Lines) tempMask |= 0x0002;
            if (this.Arcs) tempMask |= 0x0004;
            if (this.PSplines) tempMask |= 0x0008;
            // This bit jumps from 0x0008 to 0x0080, so the bits in between are never set by this
            // struct.
            if (this.NBSplines) tempMask |= 0x0080;
            if (this.Surfs) tempMask |= 0x0100;
            // The Solids bit lies above 16 bits, which is why this mask is an int while
            // SelectionMask returns a short. With all flags set the result is 0x1018F.
            if (this.Solids) tempMask |= 0x10000;

            return tempMask;
        }

        /// <summary>
        /// Constructor creates an instance of the <c>GeometryMask</c> type using specified Boolean arguments.
        /// <para>Enables the setting of the type mask bits upon construction.</para>
        /// </summary>
        /// <param name="Points">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="Lines">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="Arcs">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="PSplines">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="NBSplines">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="Surfs">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="Solids">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        public GeometryMask([MarshalAs(UnmanagedType.U1)] bool Points,
            [MarshalAs(UnmanagedType.U1)] bool Lines,
            [MarshalAs(UnmanagedType.U1)] bool Arcs,
            [MarshalAs(UnmanagedType.U1)] bool PSplines,
            [MarshalAs(UnmanagedType.U1)] bool NBSplines,
            [MarshalAs(UnmanagedType.U1)] bool Surfs,
            [MarshalAs(UnmanagedType.U1)] bool Solids)
        {
            this.Points = Points;
            this.Lines = Lines;
            this.Arcs = Arcs;
            this.PSplines = PSplines;
            this.NBSplines = NBSplines;
            this.Surfs = Surfs;
            this.Solids = Solids;
        }

        /// <summary>
        /// This constructor instantiates a <c>GeometryMask</c> object to have all members set to a given value.
        /// </summary>
        /// <param name="AllOn">If <c>true</c>, the bit in the version of the type mask as an integer is set to <c>1</c> for all geometry types. If <c>false</c>, the bit is set to <c>0</c> for all geometry types.</param>
        public GeometryMask([MarshalAs(UnmanagedType.U1)] bool AllOn)
        {
            Points = AllOn;
            Lines = AllOn;
            Arcs = AllOn;
            PSplines = AllOn;
            NBSplines = AllOn;
            Surfs = AllOn;
            Solids = AllOn;
        }

        /// <summary>
        /// Determines whether the current instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">The object with which to compare the current instance.</param>
        /// <returns><c>true</c> if the two are equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or foreign-typed argument is not equal.
            return obj is GeometryMask && GeometryMask.Equals(this, (GeometryMask)obj);
        }

        /// <summary>
        /// Return's whether an instance of the <c>GeometryMask</c> structure is equal to another.
        /// </summary>
        /// <param name="Mask1">One of the instances for comparison.</param>
        /// <param name="Mask2">The other instance for comparison.</param>
        /// <returns><c>true</c> if the two instances are equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(GeometryMask Mask1, GeometryMask Mask2)
        {
            // All seven flags are compared, which makes two masks equal exactly when their
            // BitValue results match.
            return (Mask1.Points == Mask2.Points &&
                Mask1.Lines == Mask2.Lines && Mask1.PSplines == Mask2.PSplines &&
                Mask1.NBSplines == Mask2.NBSplines && Mask1.Surfs == Mask2.Surfs &&
                Mask1.Solids == Mask2.Solids && Mask1.Arcs == Mask2.Arcs);
        }

        /// <summary>
        /// Overloads the equality operator for equality comparison of two instances of the <c>GeometryMask</c> structure.
        /// </summary>
        /// <param name="Mask1">One of the instances for comparison.</param>
        /// <param name="Mask2">The other instance for comparison.</param>
        /// <returns><c>true</c> if the two instances are equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(GeometryMask Mask1, GeometryMask Mask2)
        {
            return GeometryMask.Equals(Mask1, Mask2);
        }

        /// <summary>
        /// Overloads the inequality operator for equality comparison of two instances of the <c>GeometryMask</c> structure.
        /// </summary>
        /// <param name="Mask1">One of the instances for comparison.</param>
        /// <param name="Mask2">The other instance for comparison.</param>
        /// <returns><c>true</c> if the two instances are not equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(GeometryMask Mask1, GeometryMask Mask2)
        {
            return !GeometryMask.Equals(Mask1, Mask2);
        }
    }
}
