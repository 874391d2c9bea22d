using System.Runtime.InteropServices;

namespace Dorriria.Database.Types
{
    /// <summary>
    /// Defines geometry selection types for external bit mask use.
    /// </summary>
    public struct SelectionMask
    {
        /// <summary>
        /// If <c>true</c>, the bit in the version of the selection mask is an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool All;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the selection mask is an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool Selected;
        /// <summary>
        /// If <c>true</c>, the bit in the version of the selection mask is an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.
        /// </summary>
        public bool Blanked;

        /// <summary>
        /// Returns a <c>SelectionMask</c> version of an integer representing a selection mask.
        /// </summary>
        internal short BitValue()
        {
            // The value is short because the highest bit used is 0x0100, well within 16 bits. With
            // all three flags set the result is 0x0105.
            short tempMask = 0;

            // These bit positions are fixed and read by the receiving side. Bits 0x0002 and those
            // between 0x0004 and 0x0100 are never set by this struct.
            if (this.All) tempMask |= 0x0001;
            if (this.Selected) tempMask |= 0x0004;
            if (this.Blanked) tempMask |= 0x0100;

            return tempMask;
        }

        /// <summary>
        /// Constructor creates an instance of the <c>SelectionMask</c> type using specified Boolean arguments.
        /// <para>Enables the initial setting of the selection bits of the mask.</para>
        /// </summary>
        /// <param name="All">If <c>true</c>, the bit in the version of the selection as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="Selected">If <c>true</c>, the bit in the version of the selection as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        /// <param name="Blanked">If <c>true</c>, the bit in the version of the selection as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        public SelectionMask(
            [MarshalAs(UnmanagedType.U1)] bool All,
            [MarshalAs(UnmanagedType.U1)] bool Selected,
            [MarshalAs(UnmanagedType.U1)] bool Blanked)
        {
            this.All = All;
            this.Selected = Selected;
            this.Blanked = Blanked;
        }

        /// <summary>
        /// Constructor creates an instance of the <c>SelectionMask</c> type using a specified Boolean arguments.
        /// <para>Enables only the "all geometry types" option of the selection mask to be set. The other geometry selection settings are initialized to <c>false</c>.</para>
        /// <para>If the "all geometry types" option is not set then the geometry entity types can be considered when creating a selection mask.</para>
        /// <para>If the "all geometry types" option is set then all unblanked and visible entities regardless of type will be selected.</para>
        /// </summary>
        /// <param name="AllTypes">If <c>true</c>, the bit in the version of the selection as an integer is set to <c>1</c>. If <c>false</c>, the bit is set to <c>0</c>.</param>
        public SelectionMask([MarshalAs(UnmanagedType.U1)] bool AllTypes)
        {
            // Only All comes from the argument. Selected and Blanked are always cleared here, so
            // new SelectionMask(true) gives a BitValue of 0x0001.
            this.All = AllTypes;
            this.Selected = false;
            this.Blanked = false;
        }

        /// <summary>
        /// Determines whether the current instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">The object with which to compare the current instance.</param>
        /// <returns><c>true</c> if the two are equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // As with GeometryMask, a null or foreign-typed argument is not equal.
            return obj is SelectionMask && SelectionMask.Equals(this, (SelectionMask)obj);
        }

        /// <summary>
        /// Return's whether an instance of the <c>SelectionMask</c> structure is equal to another.
        /// </summary>
        /// <param name="Mask1">One of the instances for comparison.</param>
        /// <param name="Mask2">The other instance for comparison.</param>
        /// <returns><c>true</c> if the two instances are equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(SelectionMask Mask1, SelectionMask Mask2)
        {
            return (Mask1.All == Mask2.All && Mask1.Selected == Mask2.Selected && Mask1.Blanked == Mask2.Blanked);
        }

        /// <summary>
        /// Overloads the equality operator for equality comparison of two instances of the <c>SelectionMask</c> structure
        /// </summary>
        /// <param name="Mask1">One of the instances for comparison.</param>
        /// <param name="Mask2">The other instance for comparison.</param>
        /// <returns><c>true</c> if the two instances are equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(SelectionMask Mask1, SelectionMask Mask2)
        {
            return SelectionMask.Equals(Mask1, Mask2);
        }

        /// <summary>
        /// Overloads the inequality operator for equality comparison of two instances of the <c>SelectionMask</c> structure.
        /// </summary>
        /// <param name="Mask1">One of the instances for comparison.</param>
        /// <param name="Mask2">The other instance for comparison.</param>
        /// <returns><c>true</c> if the two instances are not equal; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(SelectionMask Mask1, SelectionMask Mask2)
        {
            return !SelectionMask.Equals(Mask1, Mask2);
        }
    }
}
