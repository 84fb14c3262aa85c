/*
 * Describes one tournament match as a list of participants plus an optional MatchLog, serialized
 * with protobuf-net and Unity. Participants are appended by AddParticipant, and their order
 * matters because GetWinner treats the log's winningPlayerIndex as a position in that list.
 * IsParticipant and GetWinner only read state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentMatch")]
    public class TournamentMatch : IExtensible
    {
        /// <summary>
        /// One participant entry. teamId, seed and distributedSeed use ZigZag so that negative
        /// values encode compactly.
        /// </summary>
        [Serializable, ProtoContract(Name = @"Participant")]
        public class Participant : IExtensible
        {
            [UnityEngine.SerializeField] private PlayerProfileId _profileId = default(PlayerProfileId);

            [UnityEngine.SerializeField] private int _teamId = default(int);

            [UnityEngine.SerializeField] private int _seed = default(int);

            [UnityEngine.SerializeField] private int _distributedSeed = default(int);

            private IExtension extensionObject;

            [DefaultValue(default(PlayerProfileId)), ProtoMember(1, IsRequired = false, Name = @"profileId", DataFormat = DataFormat.Default)]
            public PlayerProfileId profileId
            {
                get { return _profileId; }
                set { _profileId = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"teamId", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
            public int teamId
            {
                get { return _teamId; }
                set { _teamId = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"seed", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
            public int seed
            {
                get { return _seed; }
                set { _seed = value; }
            }

            [ProtoMember(4, IsRequired = false, Name = @"distributedSeed", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
            public int distributedSeed
            {
                get { return _distributedSeed; }
                set { _distributedSeed = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            public static implicit operator bool(Participant exists) => exists != null;
        }

        [UnityEngine.SerializeField] private MatchLog _matchLog = default(MatchLog);

        [UnityEngine.SerializeField] private List<Participant> _participants = new List<Participant>();

        private IExtension extensionObject;

        /// <summary>
        /// Defaults to null, so a match can exist and be saved before any log is attached;
        /// GetWinner handles that case by returning null.
        /// </summary>
        [DefaultValue(null), ProtoMember(1, IsRequired = false, Name = @"matchLog", DataFormat = DataFormat.Default)]
        public MatchLog matchLog
        {
            get { return _matchLog; }
            set { _matchLog = value; }
        }
        /// <summary>
        /// Get-only list, filled in place by AddParticipant or by deserialization.
        /// </summary>
        [ProtoMember(2, Name = @"participants", DataFormat = DataFormat.Default)]
        public List<Participant> participants
        {
            get { return _participants; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(TournamentMatch exists) => exists != null;

        /// <summary>
        /// Appends without checking for a duplicate profile. The new entry's index equals the
        /// participant count before the call, and that index is what winningPlayerIndex must refer
        /// to.
        /// </summary>
        public void AddParticipant(PlayerProfileId playerProfileId, int team, int seed, int distributedSeed)
        {
            participants.Add(new Participant()
            {
                profileId = playerProfileId,
                distributedSeed = distributedSeed,
                seed = seed,
                teamId = team
            });
        }

        public bool IsParticipant(PlayerProfileId playerProfileId)
        {
            // Linear scan that returns true at the first profile equal to the argument under ==.
            for (int i = 0; i < participants.Count; ++i)
            {
                if (participants[i].profileId == playerProfileId)
                    return true;
            }

            return false;
        }

        public PlayerProfileId GetWinner()
        {
            // Returns null unless the log exists, reports a winner, and its index lies in
            // 0..Count-1. For example, with two participants, index 1 returns the second profile
            // and index 2 returns null.
            if (!matchLog || !matchLog.hasAWinner || participants == null || matchLog.winningPlayerIndex >= participants.Count || matchLog.winningPlayerIndex < 0)
                return null;

            return participants[matchLog.winningPlayerIndex].profileId;
        }
    }
}
