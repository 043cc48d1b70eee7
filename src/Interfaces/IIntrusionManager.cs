using System;
using System.Threading.Tasks;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Defines the interface of an intrusion manager.
/// </summary>
public interface IIntrusionManager
{
    /// <summary>
    /// Interface to add/update/delete intrusion extension settings.
    /// </summary>
    IEngine Engine { get; }

    /// <summary>
    /// Interface to add/update input entities.
    /// </summary>
    IInputUpdater InputUpdater { get; }

    /// <summary>
    /// Interface to add/update output entities.
    /// </summary>
    IOutputUpdater OutputUpdater { get; }

    /// <summary>
    /// Interface to add/update intrusion unit entities.
    /// </summary>
    IIntrusionUnitUpdater IntrusionUnitUpdater { get; }

    /// <summary>
    /// Interface to add/update intrusion area entities.
    /// </summary>
    IIntrusionAreaUpdater IntrusionAreaUpdater { get; }

    /// <summary>
    /// Interface to add events.
    /// </summary>
    IEventManager EventManager { get; }

    /// <summary>
    /// Get the extension settings of an intrusion manager role.
    /// </summary>
    /// <param name="extensionId">Extension GUID.</param>
    /// <returns>Settings.</returns>
    string GetRoleExtensionSettings(Guid extensionId);

    /// <summary>
    /// Sets the extension settings of an intrusion manager role.
    /// </summary>
    /// <param name="extensionId">Extension GUID.</param>
    /// <param name="settings">New settings.</param>
    Task SetRoleExtensionSettings(Guid extensionId, string settings);

    /// <summary>
    /// Raised when the role's extension settings has changed.
    /// </summary>
    event EventHandler<ExtensionSettingsEventArgs> RoleExtensionSettingsChanged;
}
