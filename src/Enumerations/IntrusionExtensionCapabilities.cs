using System;

namespace Lantedor.Sdk.Intrusion.Enumerations
{
    /// <summary>
    /// Define the capabilities of the extension.
    /// </summary>
    [Flags]
    public enum IntrusionExtensionCapabilities
    {
        /// <summary>
        /// A Flags enum, so values can be combined, for example UnitDiscovery | DeploymentStaging =
        /// 3.
        /// </summary>
        None = 0,
        UnitDiscovery = 1,
        DeploymentStaging = 2,
    }
}
