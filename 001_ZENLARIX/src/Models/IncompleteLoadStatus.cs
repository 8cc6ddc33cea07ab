/*
 * Enumerates which loads lack a GTN; zero is FullLoadMissingGTN, so an unset value reads as that
 * member.
 */
namespace ZENLARIX.Models
{
    public enum IncompleteLoadStatus
    {
        FullLoadMissingGTN = 0,
        BothSplitLoadsMissingGTN = 1,
        SingleSplitLoadMissingGTN = 2,
    }
}
