/*
 * Stores one match event as a protobuf message of three optional sub-messages, each behind a
 * Unity-serialized private field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// One event of a match: the point, game or set it ended (null when it ended none).
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventLog")]
    public class EventLog : IExtensible
    {
        /// <summary>
        /// All three start null, and protobuf-net writes nothing for a null one, so an event that
        /// ended nothing round-trips as an empty message. Callers must null-check each one before
        /// use.
        /// </summary>
        [UnityEngine.SerializeField] private PointLog _pointLog = null;

        [UnityEngine.SerializeField] private GameLog _gameLog = null;

        [UnityEngine.SerializeField] private SetLog _setLog = null;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"pointLog", DataFormat = DataFormat.Default), DefaultValue(null)]
        public PointLog pointLog
        {
            get { return _pointLog; }
            set { _pointLog = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"gameLog", DataFormat = DataFormat.Default), DefaultValue(null)]
        public GameLog gameLog
        {
            get { return _gameLog; }
            set { _gameLog = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"setLog", DataFormat = DataFormat.Default), DefaultValue(null)]
        public SetLog setLog
        {
            get { return _setLog; }
            set { _setLog = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets if (log) test for a non-null event; it says nothing about which of the three logs
        /// is set.
        /// </summary>
        public static implicit operator bool(EventLog exists) { return exists != null; }
    }
}
