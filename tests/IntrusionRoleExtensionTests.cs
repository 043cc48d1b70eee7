/*
 * Checks that the base IntrusionRoleExtension keeps the role Guid and the manager from both
 * InitializeAsync and the obsolete Initialize. It also checks that IsUnitAlreadyEnrolledAsync
 * answers null when it is not overridden. The nested subclass only exposes the protected Role and
 * IntrusionManager.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Lantedor.Sdk.Intrusion.Interfaces;
using Xunit;

namespace Lantedor.Sdk.Intrusion.Tests
{
    public class IntrusionRoleExtensionTests
    {
        /// <summary>
        /// The abstract members throw, so only the inherited initialization and enrollment check
        /// are exercised.
        /// </summary>
        private class RoleExtension : IntrusionRoleExtension
        {
            public override Guid ExtensionId => Guid.Empty;

            public Guid HostingRole => Role;

            public IIntrusionManager Manager => IntrusionManager;

            public override Task<IntrusionUnitDriver> CreateDriver(AddIntrusionUnitInfo addUnitInfo) => throw new NotSupportedException();

            public override Task<IntrusionUnitDriver> RecreateDriver(Guid unitGuid) => throw new NotSupportedException();

            public override Task<bool> TestUnitConnection(AddIntrusionUnitInfo addUnitInfo, CancellationToken ct) => throw new NotSupportedException();
        }

        [Fact]
        public async Task InitializeKeepsTheRoleAndTheManager()
        {
            var role = Guid.NewGuid();
            var manager = new Example.HostIntrusionManager();
            var extension = new RoleExtension();
            // A separate instance keeps the state from one initializer from passing the other's
            // assertions.
            var obsoleteExtension = new RoleExtension();

            await extension.InitializeAsync(role, manager);
#pragma warning disable CS0618
            obsoleteExtension.Initialize(role, manager);
#pragma warning restore CS0618

            Assert.Equal(role, extension.HostingRole);
            Assert.Same(manager, extension.Manager);
            Assert.Equal(role, obsoleteExtension.HostingRole);
            Assert.Same(manager, obsoleteExtension.Manager);
            // Even with null info, the base gives null, which callers treat as no answer.
            Assert.Null(await extension.IsUnitAlreadyEnrolledAsync(new List<Guid>(), null));
        }
    }
}
