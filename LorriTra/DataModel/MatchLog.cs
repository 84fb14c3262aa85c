/*
 * Stores a match's result and its timeline: winner indices, total duration, and two getter-only
 * lists of event and set logs. hasAWinner and GetEventLog only read this state and never change
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Log of a whole match: its events in order, its sets, and the winner by team and by
    /// participant index (-1 while there is none).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MatchLog")]
    public class MatchLog : IExtensible
    {
        /// <summary>
        /// Initialized to -1 to match DefaultValue(-1). So -1 is not written, and a log read
        /// without field 1 keeps -1, which counts as no winner.
        /// </summary>
        [UnityEngine.SerializeField] private int _winningTeamIndex = -1;

        [UnityEngine.SerializeField] private int _winningPlayerIndex = -1;

        [UnityEngine.SerializeField] private float _matchTotalDuration = default(float);

        [UnityEngine.SerializeField] private List<EventLog> _eventLogs = new List<EventLog>();

        [UnityEngine.SerializeField] private List<SetLog> _setLogs = new List<SetLog>();

        private IExtension extensionObject;

        /// <summary>
        /// ZigZag keeps small negative values to one byte, where TwosComplement would use ten.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"winningTeamIndex", DataFormat = DataFormat.ZigZag), DefaultValue(-1)]
        public int winningTeamIndex
        {
            get { return _winningTeamIndex; }
            set { _winningTeamIndex = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"winningPlayerIndex", DataFormat = DataFormat.ZigZag), DefaultValue(-1)]
        public int winningPlayerIndex
        {
            get { return _winningPlayerIndex; }
            set { _winningPlayerIndex = value; }
        }

        /// <summary>
        /// In seconds.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"matchTotalDuration", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float matchTotalDuration
        {
            get { return _matchTotalDuration; }
            set { _matchTotalDuration = value; }
        }

        /// <summary>
        /// Getter only: protobuf-net appends the events it reads to the list created at
        /// construction, so the list instance is never replaced.
        /// </summary>
        [ProtoMember(4, Name = @"eventLogs", DataFormat = DataFormat.Default)]
        public List<EventLog> eventLogs
        {
            get { return _eventLogs; }
        }

        [ProtoMember(5, Name = @"setLogs", DataFormat = DataFormat.Default)]
        public List<SetLog> setLogs
        {
            get { return _setLogs; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(MatchLog exists) { return exists != null; }

        /// <summary>
        /// Checks only the team index, so a log with team index 0 and player index -1 still counts
        /// as having a winner.
        /// </summary>
        public bool hasAWinner
        {
            get { return winningTeamIndex >= 0; }
        }

        /// <summary>
        /// The event at that match-wide index, or null when the index is out of range.
        /// </summary>
        public EventLog GetEventLog(int eventIndex)
        {
            // Both bounds are checked, so -1 or Count returns null instead of throwing; with 5
            // events, the valid indices are 0 to 4.
            if (eventIndex < 0 || eventIndex >= eventLogs.Count)
                return null;
            return eventLogs[eventIndex];
        }
    }
}
