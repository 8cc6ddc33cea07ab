using System.Collections.Generic;
using System.Threading.Tasks;
using ZENLARIX.Models.Read;

namespace ZENLARIX.Api
{
    public interface IMediaModule : IApiAgreement
    {
        /// <summary>
        /// Loads the image for the corresponding driver with the designated driverPhotoID.
        /// </summary>
        public Task<byte[]> LoadDriverImage(int driverPhotoID);

        /// <summary>
        /// Loads the byte array data of the requested image.
        /// </summary>
        public Task<byte[]> LoadMediaByID(System.Guid mediaID);
        
        /// <summary>
        /// Loads the image data for all images within the group.
        /// </summary>
        public Task<IEnumerable<Media>> LoadMediaByGroupID(System.Guid mediaGroupID);

        /// <summary>
        /// Loads group data only. Useful for checking total quantities.
        /// </summary>
        public Task<IEnumerable<MediaGrouping>> LoadMediaGroupingsByGroupID(System.Guid mediaGroupID);

        /// <summary>
        /// Saves the provided images as a corresponding set of Media.
        /// </summary>
        /// <param name="imagesToSave">List of images you wish to save.</param>
        /// <param name="paginateScans">Determines if the images are intended to be processed as paginated documents.</param>
        /// <param name="mediaType">Determines if the Media type is scan or photo. 0 = scan, 1 = photo</param>
        /// <param name="mimeType">String MIME type of the provided images.</param>
        /// <param name="overrideAuditID">Override AuditID. This is used for retroactive sets of images where the time is not based on the current time. (use null if all images should have the same AuditID)</param>
        /// <returns>Guid of the MediaGroupID for the set of images just stored.</returns>
        public Task<System.Guid?> SaveMedia(List<Media> imagesToSave, bool paginateScans, int mediaType = 0, string mimeType = null, System.Guid? overrideAuditID = null);
    }
}
