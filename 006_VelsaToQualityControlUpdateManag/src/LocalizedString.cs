/*
 * Names the program's strings, such as error messages, labels, body texts and dialog captions, as
 * enum members, each with a fixed number of its own.
 */
namespace VelsaTo.QualityControl.UpdateManager
{
    public enum LocalizedString
    {
        /// <summary>
        /// Values start at 1000 and rise by one per member, giving the gap-free range 1000 to 1034,
        /// so a member's number does not depend on its position.
        /// </summary>
        ErrorMaintenanceDateInvalidDescription = 1000,
        ErrorMaintenanceDateOutOfRangeDescription = 1001,
        ErrorMaintenanceDateInvalidFormatDescription = 1002,
        ErrorNoServerConnection = 1003,
        ErrorNullReferenceFromServer = 1004,
        ErrorInvalidArgumentFromServer = 1005,
        ErrorNoMatchingDorriria = 1006,
        ErrorUnknown = 1007,
        ExceptionNoServerConnection = 1008,
        LabelUpdatesHeader = 1009,
        LabelUpdatesDetails = 1010,
        LabelButtonClose = 1011,
        LabelButtonUpdate = 1012,
        LabelDorririaUpdateManagerTitle = 1013,
        TextMultipleItemsSelected = 1014,
        LabelButtonOK = 1015,
        LabelShutdownDorriria = 1016,
        TextShutdownDorriria = 1017,
        LabelNoUpdates = 1018,
        TextNoUpdates = 1019,
        ErrorDialogTitle = 1020,
        ErrorNoLanguageFound = 1021,
        ErrorWebConnection = 1022,
        DialogUpdateSiteSelection = 1023,
        DialogUpdateSiteExample = 1024,
        LabelSaveUpdates = 1025,
        LabelFolderBrowseUpdateTarget = 1026,
        LabelUpdateLocallyText = 1027,
        LabelDialogUpdateLocally = 1028,
        LabelFolderBrowseUpdateSource = 1029,
        TextLocalUpdatesInstalling = 1030,
        TextLocalUpdatesInstalled = 1031,
        DialogLocalUpdatesCompleted = 1032,
        TextNoLocalUpdatesFound = 1033,
        /// <summary>
        /// A new member needs its own explicit value, 1035 being the next free one, since C# would
        /// let two names share a number without complaint.
        /// </summary>
        DialogNoLocalUpdatesFound = 1034
    }
}
