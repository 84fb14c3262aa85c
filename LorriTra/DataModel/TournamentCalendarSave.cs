/*
 * Saves the player's result in one calendar tournament as a protobuf-net message: the tournament's
 * definition id and season, the rank before and after, and the player's matches in it. The match
 * list is created with the object and has no setter, so it is never null and deserialization fills
 * it in place. The season and both ranks default to 0, which is not written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The player's matches in one calendar tournament of a season.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TournamentCalendarSave")]
    public class TournamentCalendarSave : IExtensible
    {
        /// <summary>
        /// Reached only through the getter below; reading a message into an instance that already
        /// holds matches appends to them.
        /// </summary>
        [UnityEngine.SerializeField] private List<TournamentMatchCalendarSave> _playerTournamentMatchs = new List<TournamentMatchCalendarSave>();

        [UnityEngine.SerializeField] private int _seasonNumber = default(int);

        [UnityEngine.SerializeField] private string _tournamentDefinitionId = "";

        [UnityEngine.SerializeField] private int _rankBeforeTournament = default(int);

        [UnityEngine.SerializeField] private int _rankAfterTournament = default(int);

        private IExtension extensionObject;

        /// <summary>
        /// A repeated field with no DefaultValue: an empty list writes nothing and reads back
        /// empty.
        /// </summary>
        [ProtoMember(1, Name = @"playerTournamentMatchs", DataFormat = DataFormat.Default)]
        public List<TournamentMatchCalendarSave> playerTournamentMatchs
        {
            get { return _playerTournamentMatchs; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"seasonNumber", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"tournamentDefinitionId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tournamentDefinitionId
        {
            get { return _tournamentDefinitionId; }
            set { _tournamentDefinitionId = value; }
        }

        /// <summary>
        /// The player's rank the week the tournament started; 0 when unknown.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"rankBeforeTournament", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int rankBeforeTournament
        {
            // With rankAfterTournament, a drop from 12 before to 9 after shows a gain of 3 places;
            // the rank is a position, so a lower number is the better rank.
            get { return _rankBeforeTournament; }
            set { _rankBeforeTournament = value; }
        }

        /// <summary>
        /// The player's rank once the tournament's points counted; 0 when unknown.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"rankAfterTournament", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int rankAfterTournament
        {
            get { return _rankAfterTournament; }
            set { _rankAfterTournament = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets callers write if (save) as a null test.
        /// </summary>
        public static implicit operator bool(TournamentCalendarSave exists) { return exists != null; }
    }
}
