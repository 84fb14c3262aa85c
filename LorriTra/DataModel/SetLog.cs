/*
 * Records a set's winner as team and player indexes plus the set's team scores, serialized by
 * Unity through private fields and by protobuf-net through properties.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// One set of a match; -1 means no winner yet.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SetLog")]
    public class SetLog : IExtensible
    {
        /// <summary>
        /// -1 matches DefaultValue(-1), so an undecided set writes no index and reads back as -1;
        /// ZigZag keeps any other negative value short on the wire.
        /// </summary>
        [UnityEngine.SerializeField] private int _winningTeamIndex = -1;

        [UnityEngine.SerializeField] private int _winningPlayerIndex = -1;

        /// <summary>
        /// Null by default and omitted when null, so code reading teamSetScores from a loaded set
        /// must allow for null.
        /// </summary>
        [UnityEngine.SerializeField] private TeamScores _teamSetScores = null;

        private IExtension extensionObject;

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

        [ProtoMember(3, IsRequired = false, Name = @"teamSetScores", DataFormat = DataFormat.Default), DefaultValue(null)]
        public TeamScores teamSetScores
        {
            get { return _teamSetScores; }
            set { _teamSetScores = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(SetLog exists) { return exists != null; }

        /// <summary>
        /// Only the team index decides, as for GameLog.
        /// </summary>
        public bool hasAWinner
        {
            // A set with winningPlayerIndex filled but winningTeamIndex still -1 reports no
            // winner.
            get { return winningTeamIndex != -1; }
        }
    }
}
