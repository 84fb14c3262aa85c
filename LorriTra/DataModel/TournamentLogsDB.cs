/*
 * Keeps a history of tournament results, one TournamentWeekLog per season, week and tournament
 * definition, each with the winner's id, serialized through protobuf-net and Unity. AddWeekLog
 * appends without looking for an existing entry. GetWeekLog scans in insertion order, so when
 * duplicates exist the earliest matching entry is returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentLogsDB")]
    public class TournamentLogsDB : IExtensible
    {
        /// <summary>
        /// One result record keyed by season number, week number and tournament definition id.
        /// </summary>
        [Serializable, ProtoContract(Name = @"TournamentWeekLog")]
        public class TournamentWeekLog : IExtensible
        {
            [UnityEngine.SerializeField] private int _seasonNumber;

            [UnityEngine.SerializeField] private int _weekNumber;

            [UnityEngine.SerializeField] private string _tournamentDefinitionId = "";

            [UnityEngine.SerializeField] private string _winnerId = "";

            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = false, Name = @"seasonNumber", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int seasonNumber
            {
                get { return _seasonNumber; }
                set { _seasonNumber = value; }
            }

            [DefaultValue(default(int)), ProtoMember(2, IsRequired = false, Name = @"weekNumber", DataFormat = DataFormat.TwosComplement)]
            public int weekNumber
            {
                get { return _weekNumber; }
                set { _weekNumber = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"tournamentDefinitionId", DataFormat = DataFormat.Default), DefaultValue("")]
            public string tournamentDefinitionId
            {
                get { return _tournamentDefinitionId; }
                set { _tournamentDefinitionId = value; }
            }

            [ProtoMember(4, IsRequired = false, Name = @"winnerId", DataFormat = DataFormat.Default), DefaultValue("")]
            public string winnerId
            {
                get { return _winnerId; }
                set { _winnerId = value; }
            }
            /// <summary>
            /// Returns the stored extension object, which stays null until a call passes
            /// createIfMissing as true.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            public static implicit operator bool(TournamentWeekLog exists) => exists != null;
        }

        [UnityEngine.SerializeField] private List<TournamentWeekLog> _weekLogs = new List<TournamentWeekLog>();

        private IExtension extensionObject;

        /// <summary>
        /// Get-only list: entries arrive through AddWeekLog, through protobuf or Unity loading, or
        /// by editing the returned list directly.
        /// </summary>
        [ProtoMember(1, Name = @"weekLogs", DataFormat = DataFormat.Default)]
        public List<TournamentWeekLog> weekLogs
        {
            get { return _weekLogs; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(TournamentLogsDB exists) => exists != null;

        /// <summary>
        /// Linear scan with FirstOrDefault; returns null when no entry matches all three keys. The
        /// ids are compared with string ==, which is by value and case-sensitive.
        /// </summary>
        public TournamentWeekLog GetWeekLog(int seasonNumber, int weekNumber, string tournamentDefinitionId)
        {
            return weekLogs.FirstOrDefault(m => m.seasonNumber == seasonNumber &&
                                                m.weekNumber == weekNumber &&
                                                m.tournamentDefinitionId == tournamentDefinitionId);
        }

        /// <summary>
        /// Stores the values as given, with no validation or duplicate check; a null winnerId is
        /// kept as null.
        /// </summary>
        public void AddWeekLog(int seasonNumber, int weekNumber, string tournamentDefinitionId, string winnerId)
        {
            weekLogs.Add(new TournamentWeekLog()
            {
                seasonNumber = seasonNumber,
                weekNumber = weekNumber,
                tournamentDefinitionId = tournamentDefinitionId,
                winnerId = winnerId
            });
        }
    }
}
