using System;
using System.Threading.Tasks;
using Lantedor.Sdk.Entities;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Interface for updating input entities.
/// </summary>
public interface IInputUpdater : IDeviceUpdater
{
    /// <summary>
    /// Update the input state.
    /// </summary>
    /// <param name="input">Input's GUID.</param>
    /// <param name="state">New input state.</param>
    Task UpdateInputState(Guid input, InputState state);

    /// <summary>
    /// Update the bypassed state.
    /// </summary>
    /// <param name="input">Input's GUID.</param>
    /// <param name="state">New bypassed state.</param>
    Task UpdateBypassedState(Guid input, BypassedState state);

    /// <summary>
    /// Update the intrusion alarm state.
    /// </summary>
    /// <param name="input">Input's GUID.</param>
    /// <param name="state">New intrusion alarm state.</param>
    Task UpdateAlarmState(Guid input, InputAlarmState state);

    /// <summary>
    /// Update the input capabilities.
    /// </summary>
    /// <param name="input">Input's GUID.</param>
    /// <param name="intrusionInputCapabilities">New capabilities.</param>
    Task UpdateCapabilities(Guid input, IntrusionInputCapabilities intrusionInputCapabilities);

    /// <summary>
    /// Creates an Alarm panel input with a given name and physical name.
    /// </summary>
    /// <param name="name">The name of the Input to create.</param>
    /// <param name="physicalName">The physical name of the Input to create.</param>
    /// <param name="intrusionUnit">The intrusion unit to which this input belongs.</param>
    /// <param name="capabilities">The Input capabilities.</param>
    /// <param name="initialRunningState">The initial running state of the Input.</param>
    /// <param name="initialInputState">The initial state of the Input.</param>
    /// <param name="initialAlarmState">The initial alarm state of the Input.</param>
    /// <param name="initialBypassedState">The initial bypassed state of the Input.</param>
    Task<AlarmPanelInputDevice > CreateInput(string name, string physicalName, Guid intrusionUnit, IntrusionInputCapabilities capabilities,
        State initialRunningState = State.Running, InputState initialInputState = default, InputAlarmState initialAlarmState = default, BypassedState initialBypassedState = default);
}
