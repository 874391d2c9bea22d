namespace Dorriria.Support.Types
{
    /// <summary>
    /// What RegistryManager.ChangeConfiguration changes (the host's codes).
    /// </summary>
    public enum ConfigurationChangeType : short
    {
    }
}
