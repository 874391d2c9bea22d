namespace Dorriria.Operations.Types
{
    public enum CutterCompType
    {
    }

    public enum CutterCompRollType
    {
    }

    /// <summary>
    /// A contour's subtype: Basic3D and Chamfer3D are 3-D only, Basic is 2-D and 3-D, and the
    /// others, each with its settings on ContourOperation, are 2-D only.
    /// </summary>
    public enum ContourSubtypeType
    {
        Basic,
        Basic3D,
        Chamfer3D,
        Chamfer,
        Ramp,
        Remachining,
        Oscillate,
    }

    public enum PocketCutTypes
    {
    }

    public enum PocketSubtypeType
    {
    }

    public class ChamferSettings
    {
    }

    public class RampSettings
    {
    }

    public class ContourRemachiningSettings
    {
    }

    public class OscillateSettings
    {
    }

    public class FacingSettings
    {
    }

    public class PocketRemachiningSettings
    {
    }

    public class OpenPocketSettings
    {
    }

    public class DepthCutParams
    {
    }

    public class RoughingParams
    {
    }

    public class MultiplePassParams
    {
    }

    public class BreakThroughParams
    {
    }
}
