using System;
using System.Threading.Tasks;
using Lantedor.Sdk.Entities;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Interface for updating output entities.
/// </summary>
public interface IOutputUpdater : IDeviceUpdater
{
    /// <summary>
    /// Update the output state.
    /// </summary>
    /// <param name="output">Output's GUID.</param>
    /// <param name="state">New output state.</param>
    Task UpdateOutputState(Guid output, OutputState state);

    /// <summary>
    /// Creates an Alarm panel output with a given name and physical name.
    /// </summary>
    /// <param name="name">The name of the Output to create.</param>
    /// <param name="physicalName">The physical name of the Output to create.</param>
    /// <param name="intrusionUnit">The intrusion unit to which this output belongs.</param>
    /// <param name="initialRunningState">The initial running state of the Output.</param>
    /// <param name="initialOutputState">The initial state of the Output.</param>
    Task<AlarmPanelOutputDevice> CreateOutput(string name, string physicalName, Guid intrusionUnit, State initialRunningState = State.Running, OutputState initialOutputState = default);
}
