namespace Dorriria.Database.Types
{
    /// <summary>
    /// Whether an entity is geometry or toolpath.
    /// </summary>
    public enum EntityIDType
    {
        GeometryID,
        ToolID,
    }

    /// <summary>
    /// The host's product codes; ErrorType is "no product".
    /// </summary>
    public enum ProductType : byte
    {
        ErrorType,
        Draft,
        Design,
        Mill,
        Lathe,
        Wire,
        Router,
    }

    /// <summary>
    /// The kinds of tools; Undefined matches any.
    /// </summary>
    public enum ToolType
    {
        Undefined,
    }

    /// <summary>
    /// The kinds of operations; Undefined matches any.
    /// </summary>
    public enum OperationType
    {
        Undefined,
    }

    /// <summary>
    /// The order in which a drill operation visits its points.
    /// </summary>
    public enum DrillSortMethod
    {
    }

    /// <summary>
    /// What ChainManager.ManageChains does with an operation's chains.
    /// </summary>
    public enum ChainManagerMode
    {
        GetOperationChains,
        DeleteChains,
        AddChains,
    }

    /// <summary>
    /// Which of an operation's chains ChainManager.ManageChains works on.
    /// </summary>
    public enum ChainTypes
    {
        DriveChains,
    }
}
