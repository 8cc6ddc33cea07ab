/*
 * Provides a media module whose only working member is SaveMedia. For any input it reports
 * Guid.Empty as the saved group ID and keeps no images. The load methods throw
 * NotImplementedException.
 */
using ZENLARIX.Api;
using ZENLARIX.Models.Read;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockMediaModule : IMediaModule
    {
        public Task<byte[]> LoadDriverImage(int driverPhotoID)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<Media>> LoadMediaByGroupID(Guid mediaGroupID)
        {
            throw new NotImplementedException();
        }

        public Task<byte[]> LoadMediaByID(Guid mediaID)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<MediaGrouping>> LoadMediaGroupingsByGroupID(Guid mediaGroupID)
        {
            throw new NotImplementedException();
        }

        public Task<Guid?> SaveMedia(List<Media> imagesToSave, bool paginateScans, int mediaType, string mimeType, Guid? overrideAuditID)
        {
            // Returns a non-null Guid.Empty rather than null, so a caller testing HasValue sees a
            // value as if the save succeeded.
            return Task.FromResult<Guid?>(Guid.Empty);
        }
    }
}
