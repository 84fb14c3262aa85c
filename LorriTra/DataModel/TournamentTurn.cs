/*
 * Holds one round of a tournament as a protobuf-net message: its matches, in a list filled in
 * place, and whether the round belongs to the group stage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// One round of a tournament.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TournamentTurn")]
    public class TournamentTurn : IExtensible
    {
        /// <summary>
        /// Never null: created here and without a setter, so matches are added to this list.
        /// </summary>
        [UnityEngine.SerializeField] private List<TournamentMatch> _matches = new List<TournamentMatch>();

        [UnityEngine.SerializeField] private bool _isGroupTurn = default(bool);

        private IExtension extensionObject;

        [ProtoMember(1, Name = @"matches", DataFormat = DataFormat.Default)]
        public List<TournamentMatch> matches
        {
            get { return _matches; }
        }

        /// <summary>
        /// false is the default and is not written, so a knockout round carries only its matches.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"isGroupTurn", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool isGroupTurn
        {
            get { return _isGroupTurn; }
            set { _isGroupTurn = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(TournamentTurn exists) { return exists != null; }
    }
}
