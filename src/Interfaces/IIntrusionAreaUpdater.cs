using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lantedor.Sdk.Entities;
using Lantedor.Sdk.Queries;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Interface for updating intrusion area entities.
/// </summary>
public interface IIntrusionAreaUpdater : IEntityUpdater
{
    /// <summary>
    /// Update the capabilities of an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="capabilities">New capabilities.</param>
    Task UpdateCapabilities(Guid intrusionArea, IntrusionAreaCapabilities capabilities);

    /// <summary>
    /// Update the arming state of an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="armingState">Arming state.</param>
    Task UpdateArmingState(Guid intrusionArea, ArmingState armingState);

    /// <summary>
    /// Update the physical name of an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="physicalName">Physical name.</param>
    Task UpdatePhysicalName(Guid intrusionArea, string physicalName);

    /// <summary>
    /// Update the alarm state of an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="alarmState">Alarm state.</param>
    Task UpdateAlarmState(Guid intrusionArea, IntrusionAlarmState alarmState);

    /// <summary>
    /// Add an input to an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="input">Input's GUID.</param>
    Task AddInput(Guid intrusionArea, Guid input);

    /// <summary>
    /// Remove an input from an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="input">Input's GUID.</param>
    Task RemoveInput(Guid intrusionArea, Guid input);

    /// <summary>
    /// Update the assigned inputs to an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="inputs">Collection of input GUIDs.</param>
    /// <remarks>
    /// It will override any previously merged inputs.
    /// </remarks>
    Task SetInputs(Guid intrusionArea, IEnumerable<Guid> inputs);

    /// <summary>
    /// Update the extension xml of an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">Intrusion area's GUID.</param>
    /// <param name="xml">New extension xml.</param>
    Task UpdateExtensionXml(Guid intrusionArea, string xml);

    /// <summary>
    /// Updates the extension status information for an intrusion area.
    /// </summary>
    /// <param name="intrusionArea">The unique identifier of the intrusion area for which to update the extension status.</param>
    /// <param name="status">The new extension status information to associate with the intrusion area.</param>
    /// <returns>A task that represents the asynchronous update operation.</returns>
    Task UpdateExtensionStatus(Guid intrusionArea, string status);

    /// <summary>
    /// Create an intrusion area.
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="physicalName">Physical name.</param>
    /// <param name="intrusionUnit">Intrusion unit's GUID.</param>
    /// <param name="capabilities">Capabilities.</param>
    /// <param name="initialRunningState">Initial running state.</param>
    /// <param name="initialArmingState">Initial arming state.</param>
    /// <param name="initialAlarmState">Initial alarm state.</param>
    Task<IntrusionArea> CreateIntrusionArea(string name, string physicalName, Guid intrusionUnit, IntrusionAreaCapabilities capabilities,
        State initialRunningState, ArmingState initialArmingState = default, IntrusionAlarmState initialAlarmState = default);
}
