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
        }

        [UnityEngine.SerializeField] private TournamentDefinition _definition = null;

        [UnityEngine.SerializeField] private List<TournamentTurn> _turns = new List<TournamentTurn>();

        [UnityEngine.SerializeField] private bool _isOver = default(bool);

        [UnityEngine.SerializeField] private int _weekNumber = default(int);

        [UnityEngine.SerializeField] private int _seasonNumber = default(int);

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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(Tournament exists) { return exists != null; }
    }
}
