using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Interface for updating intrusion unit entities.
/// </summary>
public interface IIntrusionUnitUpdater : IEntityUpdater
{
    /// <summary>
    /// Update the capabilities of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="capabilities">New capabilities.</param>
    Task UpdateCapabilities(Guid intrusionUnit, IntrusionUnitCapabilities capabilities);

    /// <summary>
    /// Updates the physical AC failure status of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="acFailure">AC failure.</param>
    Task UpdateAcFailure(Guid intrusionUnit, bool acFailure);

    /// <summary>
    /// Updates the physical tamper of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="tamper">Tamper.</param>
    Task UpdateTamper(Guid intrusionUnit, bool tamper);

    /// <summary>
    /// Update the IP address of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="address">New IP address.</param>
    Task UpdateIpAddress(Guid intrusionUnit, IPAddress address);

    /// <summary>
    /// Updates the MAC address of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="macAddress">New MAC address.</param>
    Task UpdateMacAddress(Guid intrusionUnit, PhysicalAddress macAddress);

    /// <summary>
    /// Updates the physical battery failure status of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="batteryFailure">Battery failure.</param>
    Task UpdateBatteryFailure(Guid intrusionUnit, bool batteryFailure);

    /// <summary>
    /// Update the extension xml of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="xml">The new extension xml.</param>
    Task UpdateExtensionXml(Guid intrusionUnit, string xml);

    /// <summary>
    /// Update the model of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="model">New model.</param>
    Task UpdateModel(Guid intrusionUnit, string model);

    /// <summary>
    /// Update the IP command port of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="port">New port.</param>
    Task UpdateCommandPort(Guid intrusionUnit, ushort port);

    /// <summary>
    /// Update the serial port of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="serialPort">New serial port.</param>
    Task UpdateSerialPort(Guid intrusionUnit, string serialPort);

    /// <summary>
    /// Update the firmware version of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="firmwareVersion">New firmware version.</param>
    Task UpdateFirmwareVersion(Guid intrusionUnit, string firmwareVersion);

    /// <summary>
    /// Update the serial number of an intrusion unit.
    /// </summary>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="serialNumber">New serial number.</param>
    Task UpdateSerialNumber(Guid intrusionUnit, string serialNumber);
}
