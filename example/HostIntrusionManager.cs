using System;
using System.Threading.Tasks;
using Lantedor.Sdk.Intrusion.Interfaces;

namespace Lantedor.Sdk.Intrusion.Example
{
    /// <summary>
    /// Stands where the host's intrusion manager role does: it is only handed to the role extension
    /// and the driver, and offers no updaters.
    /// </summary>
    internal class HostIntrusionManager : IIntrusionManager
    {
        public IEngine Engine => null;

        public IInputUpdater InputUpdater => null;

        public IOutputUpdater OutputUpdater => null;

        public IIntrusionUnitUpdater IntrusionUnitUpdater => null;

        public IIntrusionAreaUpdater IntrusionAreaUpdater => null;

        public IEventManager EventManager => null;

        public event EventHandler<ExtensionSettingsEventArgs> RoleExtensionSettingsChanged { add { } remove { } }

        public string GetRoleExtensionSettings(Guid extensionId) => null;

        public Task SetRoleExtensionSettings(Guid extensionId, string settings) => Task.CompletedTask;
    }
}
