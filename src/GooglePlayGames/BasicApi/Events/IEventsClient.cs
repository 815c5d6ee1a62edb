/*
 * Contract for Play Games events. It fetches all events or one event by id, from the cache or the
 * network, and passes a ResponseStatus to the callback. It also increments an event by a step
 * count.
 */
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{

    /// <summary>
    /// Values start at 1, so default(EventVisibility) is 0 and matches no named member.
    /// </summary>
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2
    }

    /// <summary>
    /// Event interface.
    /// </summary>
    public interface IEventsClient
    {  /// <summary>
       /// Asynchronously load a list of all events.  The result is returned in the
       /// form of a <code>List</code> of <code>IEvent</code> where each IEvent object
       /// represents the event at the time of call.
       /// </summary>
       /// <param name="source">Source.  Whether to fetch the data from a local cache or from
       /// the network.</param>
       /// <param name="callback">Callback.  This function will only trigger after the load is completed.</param>
        void FetchAllEvents(DataSource source,
                                     System.Action<ResponseStatus, List<IEvent>> callback);



        /// <summary>
        /// Asynchronously loads the specified event.
        /// </summary>
        /// <param name="source">Source.  Whether to fetch the data from a local cache or from
        /// the network.</param>
        /// <param name="eventId">The unique eventId of the event.</param>
        void FetchEvent(DataSource source, string eventId,
                                      System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// The step count is a uint, so a negative increment cannot be passed.
        /// </summary>
        void IncrementEvent(string eventId, uint stepsToIncrement);

    }
}
