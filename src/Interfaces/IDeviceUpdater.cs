using System;
using System.Threading.Tasks;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Base interface for updating AlarmPanelDevice instances.
/// </summary>
public interface IDeviceUpdater : IEntityUpdater
{
    /// <summary>
    /// Updates the physical name of the device.
    /// </summary>
    /// <param name="device">The device's GUID.</param>
    /// <param name="physicalName">The new physical name.</param>
    Task UpdatePhysicalname(Guid device, string physicalName);

    /// <summary>
    /// Updates the extension xml of the device.
    /// </summary>
    /// <param name="device">The device's GUID.</param>
    /// <param name="xml">The new extension xml.</param>
    Task UpdateExtensionXml(Guid device, string xml);
}
