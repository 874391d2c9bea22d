namespace Dorriria.Database
{
    /// <summary>
    /// A view of the part: its number among the host's views, with the axes and origin that the
    /// host holds for it.
    /// </summary>
    public class MCView
    {
        private view_ent Data;

        internal unsafe MCView(short ViewNumber)
        {
            view_ent* view = Module1.get_view(ViewNumber);
            if (view != null)
            {
                Data = *view;
            }
            Data.view_n = ViewNumber;
        }

        /// <summary>
        /// The view's number among the host's views.
        /// </summary>
        public short ViewNumber { get { return Data.view_n; } }

        /// <summary>
        /// True when the host holds a view of this number.
        /// </summary>
        public unsafe bool Validate()
        {
            return Module1.get_view(Data.view_n) != null;
        }

        /// <summary>
        /// Stores the view in the host: as a new view, which gives it a new number, when the host
        /// holds none of its number.
        /// </summary>
        public unsafe bool Commit()
        {
            fixed (view_ent* view = &Data)
            {
                Module1.store_view(view);
            }
            return Validate();
        }
    }
}
