using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A tournament being played or played: its definition and its rounds.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Tournament")]
    public class Tournament : IExtensible
    {
        public enum TournamentType
        {
            Normal = 0,
            MTFFinalFrench = 1,
            MTFFinalGold = 2,
            Event = 3,
        }

        [UnityEngine.SerializeField] private TournamentDefinition _definition = null;

        [UnityEngine.SerializeField] private List<TournamentTurn> _turns = new List<TournamentTurn>();

        [UnityEngine.SerializeField] private bool _isOver = default(bool);

        [UnityEngine.SerializeField] private int _weekNumber = default(int);

        [UnityEngine.SerializeField] private int _seasonNumber = default(int);

        [UnityEngine.SerializeField] private List<GroupPhaseResult> _groupPhaseResults = new List<GroupPhaseResult>();

        [UnityEngine.SerializeField] private int _groupDayCount = default(int);

        [UnityEngine.SerializeField] private int _playerGroup = default(int);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"definition", DataFormat = DataFormat.Default), DefaultValue(null)]
        public TournamentDefinition definition
        {
            get { return _definition; }
            set { _definition = value; }
        }

        [ProtoMember(2, Name = @"turns", DataFormat = DataFormat.Default)]
        public List<TournamentTurn> turns
        {
            get { return _turns; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"isOver", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool isOver
        {
            get { return _isOver; }
            set { _isOver = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"weekNumber", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int weekNumber
        {
            get { return _weekNumber; }
            set { _weekNumber = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"seasonNumber", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }

        /// <summary>
        /// One standings table a group, in group order; empty for a knockout tournament.
        /// </summary>
        [ProtoMember(6, Name = @"groupPhaseResults", DataFormat = DataFormat.Default)]
        public List<GroupPhaseResult> groupPhaseResults
        {
            get { return _groupPhaseResults; }
        }

        /// <summary>
        /// The group-stage day being played, from 0.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"groupDayCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int groupDayCount
        {
            get { return _groupDayCount; }
            set { _groupDayCount = value; }
        }

        /// <summary>
        /// The managed player's group, from 1; 0 when the player is in none.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"playerGroup", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int playerGroup
        {
            get { return _playerGroup; }
            set { _playerGroup = value; }
        }

        /// <summary>
        /// The last turn, counted from 1, that holds a match of that profile; 0 when none does. With
        /// finishedOnly, only matches whose log has a winner count.
        /// </summary>
        public int GetLastTurnOf(PlayerProfileId playerProfileId, bool finishedOnly)
        {
            for (int i = turns.Count - 1; i >= 0; --i)
            {
                foreach (TournamentMatch match in turns[i].matches)
                {
                    if (match.IsParticipant(playerProfileId) && (!finishedOnly || (match.matchLog && match.matchLog.hasAWinner)))
                        return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Index, from 0, of the last turn that holds a match of the managed player (the Player
        /// profile); the last turn when no turn does.
        /// </summary>
        public int GetCurrentPlayerTurnIndex()
        {
            for (int i = turns.Count - 1; i >= 0; --i)
            {
                foreach (TournamentMatch match in turns[i].matches)
                {
                    foreach (TournamentMatch.Participant participant in match.participants)
                    {
                        if (participant.profileId != null && participant.profileId.type == ProfileType.Player)
                            return i;
                    }
                }
            }
            return Math.Max(turns.Count - 1, 0);
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(Tournament exists) { return exists != null; }
    }
}
