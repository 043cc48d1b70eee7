using System.Collections.Generic;
using System.Threading.Tasks;
using Lantedor.Sdk.Events;

namespace Lantedor.Sdk.Intrusion.Interfaces;

/// <summary>
/// Interface for updating events.
/// </summary>
public interface IEventManager
{
    /// <summary>
    /// Add an intrusion event.
    /// </summary>
    /// <param name="event">Intrusion event.</param>
    Task AddEvent(Event @event);

    /// <summary>
    /// Add a collection of intrusion events.
    /// </summary>
    /// <param name="events">Collection of intrusion events.</param>
    Task AddEvents(IEnumerable<Event> events);
}
