/*
 * Checks that the base IntrusionUnitDriver keeps the unit Guid and manager from InitializeAsync.
 * After Dispose, the manager must be cleared and IsDisposed set, and a second Dispose must not
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lantedor.Sdk.Intrusion.Interfaces;
using Xunit;

namespace Lantedor.Sdk.Intrusion.Tests
{
    public class IntrusionUnitDriverTests
    {
        private class Driver : IntrusionUnitDriver
        {
            public override Guid ExtensionId => Guid.Empty;

            public IIntrusionManager Manager => IntrusionManager;

            public override Task<IList<IntrusionUnitDiagnosticItem>> DiagnoseUnit() => throw new NotSupportedException();

            public override Task<bool> ExecuteAction(Actions.Action action) => throw new NotSupportedException();
        }

        [Fact]
        public async Task InitializeThenDisposeReleasesTheManager()
        {
            var unit = Guid.NewGuid();
            var manager = new Example.HostIntrusionManager();
            var driver = new Driver();

            await driver.InitializeAsync(unit, manager);

            Assert.Equal(unit, driver.IntrusionUnit);
            Assert.Same(manager, driver.Manager);

            driver.Dispose();
            // The repeated call checks that Dispose can be called again without an exception.
            driver.Dispose();

            Assert.Null(driver.Manager);
            Assert.True(driver.IsDisposed);
        }
    }
}
