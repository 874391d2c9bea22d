using Dorriria.IO.Types;


namespace Dorriria.IO
{
	/// <summary>
	/// Provides support for interacting with the programmation events.
	/// </summary>
	public sealed class EventManager
	{
        private EventManager()
		{
		}

        /// <summary>
        /// Sets the action to be taken when a message needs to be logged.
        /// </summary>
        /// <param name="newAction">The new action used for logging actions.</param>
        public static void SetLogReportAction(MessageLogAction newAction)
        {
            // The enum is passed as its integer value, so its numbering must match the values the
            // host expects.
            CRepos.SetMessageReportAction((int)newAction);
        }

        /// <summary>
        /// Gets the current message log reporting action that is set for the current Dorriria operation.
        /// </summary>
        /// <returns>The action being used for logging errors.</returns>
        public static MessageLogAction GetLogReportAction()
        {
            // The cast is not checked. An unknown host value yields an undefined enum member.
            return (MessageLogAction)CRepos.GetMessageReportAction();
        }
    }
}
