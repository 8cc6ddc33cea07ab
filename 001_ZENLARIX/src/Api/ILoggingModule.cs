using ZENLARIX.Models.Write.Stat;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface ILoggingModule : IApiAgreement
    {
        public Task LogError(ErrorLog log);
        /// <summary>
        /// Logs a window name and an event tag.
        /// </summary>
        public Task LogWindowEvent(string windowName, string eventTag);
        /// <summary>
        /// Takes the USB temperature as a float.
        /// </summary>
        public Task LogUSBTemperature(float usbTemperature);

        /// <summary>
        /// Logs the printing activity for from any internal loa or bin tags.
        /// </summary>
        /// <remarks>
        /// <para>Note: DOES NOT log the histories for any AH bin tags.</para>
        /// <para>For internal loads and bins, this DOES fill in the history.</para>
        /// </remarks>
        /// <param name="numberOfCopies">How many tags were printed.</param>
        /// <param name="printerName">Which printer was this printed to</param>
        /// <param name="paperLength">(Optional) For thermal fanfold tag printers, the length of the paper (mm)</param>
        /// <param name="additionalInformation">(Optional) Any additional information about this printing</param>
        public Task LogPrint(int printJobID, int numberOfCopies, string printerName, int? paperLength = null, string additionalInformation = null);
    }
}
