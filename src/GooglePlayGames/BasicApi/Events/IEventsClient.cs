/*
 * Declares an events client that fetches every event, or one event by id, from a chosen data
 * source, with results passed to callbacks. It also raises an event's count by a non-negative step
 * count.
 */
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void FetchAllEvents(
            DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(
            DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);

        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
