using System.ComponentModel;

namespace BriteLor.Types
{
    /// <summary>
    /// How a load sits on the trailers. None (zero) means the configuration is missing.
    /// </summary>
    public enum TrailerConfigurationType : int
    {
        None = 0,

        [Description("Full Load")]
        FullLoad = 1,

        [Description("Single Trailer Load")]
        SingleTrailerLoad = 2,

        [Description("Front Trailer - Split Load")]
        FrontTrailerSplitLoad = 3,

        [Description("Rear Trailer - Split Load")]
        RearTrailerSplitLoad = 4
    }
}
