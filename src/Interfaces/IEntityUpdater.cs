using System;
using System.Threading.Tasks;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Base interface for updating entities.
/// </summary>
public interface IEntityUpdater
{
    /// <summary>
    /// Updates the name of the entity.
    /// </summary>
    /// <param name="entity">The entity to update.</param>
    /// <param name="name">The new name to update.</param>
    Task UpdateName(Guid entity, string name);

    /// <summary>
    /// Updates the state of the entity.
    /// </summary>
    /// <param name="entity">The entity to update.</param>
    /// <param name="state">The new state to update.</param>
    Task UpdateState(Guid entity, State state);
}
