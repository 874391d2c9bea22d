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
    /// The kinds of tools, one per tool class (Drill: DrillTool); Undefined matches any.
    /// </summary>
    public enum ToolType
    {
        Undefined,
        EndMillFlat,
        EndMillSpherical,
        EndMillBullnose,
        Drill,
        BlockDrill,
        CenterDrill,
        SpotDrill,
        TapRH,
        TapLH,
        Reamer,
        Bore,
        CounterBore,
        CounterSink,
        ChamferMill,
        FaceMill,
        SlotMill,
        RadiusMill,
        DoveMill,
        TaperedMill,
        LollipopMill,
        Engrave,
        BradPointDrill,
    }

    /// <summary>
    /// The kinds of operations, one per operation class (Contour: ContourOperation); Undefined
    /// matches any.
    /// </summary>
    public enum OperationType
    {
        Undefined,
        Contour,
        Pocket,
        Drill,
        Engrave,
        HelixBore,
        CircleMill,
        BlockDrill,
        Nesting,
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
