/*
 * Pairs a front and a rear load ID, set through the constructor or afterwards; the parameterless
 * constructor leaves both at 0.
 */
namespace ZENLARIX.Models.Read.Loads
{
    public class SplitLoadResult
    {
        public SplitLoadResult() { }
        public SplitLoadResult(int frontLoadID, int rearLoadID)
        {
            FrontLoadID = frontLoadID;
            RearLoadID = rearLoadID;
        }

        public int FrontLoadID { get; set; }
        public int RearLoadID { get; set; }
    }
}
