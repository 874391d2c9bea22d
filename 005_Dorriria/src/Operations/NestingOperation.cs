/*
 * Defines a nesting operation that adds no fields of its own, passing the native operation record
 * unchanged to the base Commit and LoadDefaults.
 */
using Dorriria.Database;

namespace Dorriria.Operations
{
    /// <summary>
    /// Represents a Nesting Operation.
    /// </summary>
    public class NestingOperation : Operation
    {
        internal NestingOperation(int ID) : base(ID)
        {
        }

        internal NestingOperation() : base()
        {
        }

        /// <summary>
        /// The result comes entirely from the base Operation.Commit.
        /// </summary>
        unsafe internal override bool Commit(operation* Op)
        {
            return base.Commit(Op);
        }

        unsafe internal override void LoadDefaults(operation* Op)
        {
            base.LoadDefaults(Op);
        }
    }
}
