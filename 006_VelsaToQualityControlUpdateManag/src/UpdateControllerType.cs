namespace VelsaTo.QualityControl.UpdateManager
{
    /// <summary>
    /// Defines a control layer trigger for the
    /// most important demand of the software.
    /// </summary>
    public interface UpdateControllerType
    {
        /// <summary>
        /// Opens and runs the software.
        /// </summary>
        /// <returns> True if user successfully closes the form;
        /// false if the user closes the form by clicking X.
        /// This indicates whether the software updated or not.
        /// </returns>
        bool RunUpdateManager();
    }
}
