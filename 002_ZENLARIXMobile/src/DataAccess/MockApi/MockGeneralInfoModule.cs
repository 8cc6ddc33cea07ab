/*
 * Answers server and crop-year queries with values built on each call from the device clock and
 * the local time zone. Within one calendar year, LoadServerInfo, LoadCurrentCropYear and
 * LoadCropYears therefore report the same crop year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models.Read.General;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockGeneralInfoModule : IGeneralInfoModule
    {
        public Task<ServerInfo> LoadServerInfo()
        {
            // A new ServerInfo is built per call, with HullerID and DefaultSiteID fixed at 1.
            return Task.FromResult(new ServerInfo()
            {
                CurrentCropYear = DateTime.Now.Year,
                HullerID = 1,
                HullerName = "DEMO HULLER",
                TimeZone = TimeZoneInfo.Local.Id,
                DefaultSiteID = 1
            });
        }
        public Task<int> LoadCurrentCropYear()
        {
            return Task.FromResult(DateTime.Now.Year);
        }
        public Task<IEnumerable<int>> LoadCropYears()
        {
            return Task.FromResult(new List<int>()
            {
                DateTime.Now.Year
            }.AsEnumerable());
        }
    }
}
