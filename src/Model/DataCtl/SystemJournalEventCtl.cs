using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// The journal event codes known to the program (SystemJournalLogEnum) and their texts.
    /// </summary>
    public class SystemJournalEventCtl
    {
        private readonly Dictionary<int, SystemJournalEvent> events = new Dictionary<int, SystemJournalEvent>();

        internal SystemJournalEvent GetSystemJournalEvent(int eventId)
        {
            if (!events.TryGetValue(eventId, out SystemJournalEvent systemJournalEvent))
            {
                systemJournalEvent = new SystemJournalEvent { EventId = eventId, TextBaustein0 = GetEventIdDescription(eventId) };
                events[eventId] = systemJournalEvent;
            }
            return systemJournalEvent;
        }

        internal string GetEventIdDescription(int eventId)
        {
            if (Enum.IsDefined(typeof(SystemJournalLogEnum), eventId))
            {
                return Util.EnumTranslate((SystemJournalLogEnum)eventId);
            }
            return eventId.ToString();
        }
    }
}
