/*
 * Checks the middleware's update check against the shared api fixture and its licence-data check
 * as a plain function call. Units are seeded with new GUIDs in each fact, so facts that share the
 * fixture do not see each other's records.
 */
using LiteDB;
using PALIDIN.Tests.Updater;
using PalidinMiddleWare.DB;
using PalidinMiddleWare.Models;
using PalidinMiddleWare.Utils;
using PalidinResources.Models;
using System;
using ExpierationDate = PalidinResources.Models.ExpierationDate;
using Xunit;

namespace PALIDIN.Tests.MiddleWare
{
    public class MiddleWareTests : IClassFixture<ApiStandIn>
    {
        private readonly ApiStandIn api;

        public MiddleWareTests(ApiStandIn api)
        {
            this.api = api;
        }

        [Fact]
        public void UpdateCheckTellsWhetherTheUnitMayUpdate()
        {
            Guid allowed = Guid.NewGuid();
            Guid refused = Guid.NewGuid();
            api.Put("units", allowed, new { UnitId = allowed, UpdatesAllowed = true });
            api.Put("units", refused, new { UnitId = refused, UpdatesAllowed = false });
            var access = new ApiDataAccess(api.Url);

            // An allowed unit is answered Ok and its CurrentVersion is stored; a refused unit gets
            // Denied, and an unknown id gets notfound.
            Assert.Equal(Responses.Ok, access.UpdatePalidin(new UpdateRequest { UnitId = allowed, CurrentVersion = "5.2" }));
            Assert.Equal("5.2", (string)api.Get("units", allowed)["CurrentVersion"]);
            Assert.Equal(Responses.Denied, access.UpdatePalidin(new UpdateRequest { UnitId = refused, CurrentVersion = "5.2" }));
            Assert.Equal(Responses.notfound, access.UpdatePalidin(new UpdateRequest { UnitId = Guid.NewGuid(), CurrentVersion = "5.2" }));
        }

        [Fact]
        public void LicenceDataCheckRefusesMissingRecordAndDisabledUpdates()
        {
            Guid unit = Guid.NewGuid();

            // A null record, a record without an Id and one with updates disabled are refused. A
            // record with an Id and AutoUpdatesEnabled left at its default passes.
            Assert.False(LicenseDataChecker.CheckLicenseData(null, DateTime.Today, unit));
            Assert.False(LicenseDataChecker.CheckLicenseData(new ExpierationDate(), DateTime.Today, unit));
            Assert.False(LicenseDataChecker.CheckLicenseData(new ExpierationDate { Id = ObjectId.NewObjectId(), AutoUpdatesEnabled = false }, DateTime.Today, unit));
            Assert.True(LicenseDataChecker.CheckLicenseData(new ExpierationDate { Id = ObjectId.NewObjectId() }, DateTime.Today, unit));
        }
    }
}
