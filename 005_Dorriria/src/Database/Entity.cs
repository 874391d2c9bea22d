using System.Runtime.InteropServices;
using Dorriria.Database.Types;

namespace Dorriria.Database
{
    /// <summary>
    /// Entity represents a database geometry entity. Dorriria geometry is divided into a <c>Toolpath</c> and <c>Geometry</c> segment. Both contain entities.
    /// <para>Most of the functions of the Dorriria API work on geometry-related database entities. Entity derives
    /// from this class to encapsulate data that is commmon among its derived classes. An entity should normally
    /// never have a need to be instantiated, only its one of its derived classes (<c>Geometry</c> or <c>Toolpath</c>).</para>
    /// </summary>
    public abstract class Entity
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        protected Entity() { }

        /// <summary>
        /// Whether the entity is valid (in the current database).
        /// </summary>
        internal bool m_Valid;

        /// <summary>
        /// Defines the type of entity, either <c>GeometryID</c> or <c>ToolID</c>.
        /// </summary>
        internal EntityIDType m_EntityType;

        /// <summary>
        /// Geometry entity ID.
        /// </summary>
        internal int m_ID;

        /// <summary>
        /// Parent structure slot for a geometry entity.
        /// </summary>
        internal int m_SlotID;

        /// <summary>
        /// Parent structure toolpath operation for a toolpath entity.
        /// </summary>
        internal int m_OpID;

        /// <summary>
        /// Parent view ID of an entity.
        /// </summary>
        internal short m_ViewID;

        /// <summary>
        /// Must be overridden by derived classes to implement logic for committing an entity to the database.
        /// </summary>
        /// <returns>If successful returns <c>true</c>, otherwise if unsuccessful returns <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Commit();

        /// <summary>
        /// <para>Provides an interface for validating an entity on the database.</para>
        /// </summary>
        /// <returns>If successful this function returns true, if unsuccessful returns false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Validate();

        /// <summary>
        /// Must be overridden by derived classes to implement logic for permanently deleting an entity from the database.
        /// </summary>
        /// <returns>If successful returns <c>true</c>, otherwise if unsuccessful returns <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Delete();

        /// <summary>
        /// Must be overridden by derived classes to implement logic for retrieving an entity's parameter data field members from the database.
        /// </summary>
        /// <returns>If successful returns <c>true</c>, otherwise if unsuccessful returns <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Retrieve();

        /// <summary>
        /// Must be overridden by derived classes to implement proper database member reinitialization.
        /// <para>Ensures that local data information for an entity is clear and ready to store new
        /// information, and can even serve to provide default database field data member values.</para>
        /// </summary>
        protected abstract void LoadDefaults();

        /// <summary>
        /// Reinitializes an entity to default values.
        /// </summary>
        public virtual void DatabaseReinitialize()
        {
            // EntityType is not reset here, so an entity keeps its kind across reinitialization.
            // The IDs are reset to -1 instead of 0.
            this.m_Valid = false;
            this.m_ID = -1;
            this.m_SlotID = -1;
            this.m_OpID = -1;
            this.m_ViewID = -1;
        }

        /// <summary>
        /// Returns an entity's type (<c>GeometryID</c> or <c>ToolID</c>).
        /// </summary>
        internal EntityIDType EntityType
        {
            get { return this.m_EntityType; }
        }

        /// <summary>
        /// Returns the unique ID of a toolpath entity.
        /// </summary>
        /// <returns>The entity's ID number on success, otherwise, a value equal to <c>-1</c> is returned.</returns>
        internal int GetToolID()
        {
            if (!this.m_Valid)
            {
                // The failure value is -1 here, whereas GetGeometryID fails with 0. Callers have
                // to check each getter against its own sentinel.
                return -1;
            }

            if (this.m_EntityType != EntityIDType.ToolID)
            {
                return -1;
            }

            return this.m_ID;
        }

        /// <summary>
        /// Returns a geometry entity ID.
        /// </summary>
        /// <returns>The entity's ID number on success. Otherwise a value of <c>0</c> is returned as an error code.</returns>
        internal int GetGeometryID()
        {
            if (!this.m_Valid)
            {
                // The failure value 0 is the same as what a valid entity whose m_ID is 0 would
                // return, so the two cases cannot be told apart.
                return 0;
            }

            if (this.m_EntityType != EntityIDType.GeometryID)
            {
                return 0;
            }

            // After DatabaseReinitialize, m_ID is -1, but m_Valid is false at that point too. As a
            // result, this line never returns that -1 unless something has set m_Valid to true
            // again.
            return this.m_ID;
        }
    }
}
