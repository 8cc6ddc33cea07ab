/*
 * Trailer configurations for a load, numbered one to nine, each with a Description label. Split
 * and single loads come in front and rear pairs at three to six, and B_Train takes its hyphenated
 * label from its Description.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum TrailerConfigurationType : int
{
    [Description("Full Load")]
    FullLoad = 1,
    
    [Description("Single Trailer Load")]
    SingleTrailerLoad = 2,
    
    [Description("Front Trailer - Split Load")]
    FrontTrailerSplitLoad = 3,
    
    [Description("Rear Trailer - Split Load")]
    RearTrailerSplitLoad = 4,

    [Description("Front Trailer - Single Load")]
    FrontTrailerSingleLoad = 5,

    [Description("Rear Trailer - Single Load")]
    RearTrailerSingleLoad = 6,

    [Description("B-Train")]
    B_Train = 7,

    [Description("Double Load")]
    DoubleLoad = 8,

    [Description("Double Sluice")]
    DoubleSluice = 9
}
