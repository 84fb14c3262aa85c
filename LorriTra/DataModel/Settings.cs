/*
 * Holds four on/off choices, each a property over a private field that both Unity and protobuf-net
 * serialize; extensionObject keeps unknown fields across a save.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The player's options.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Settings")]
    public class Settings : IExtensible
    {
        /// <summary>
        /// Each initializer must match its DefaultValue: a value equal to the default is not
        /// written, so a missing field reads back as the initializer. If this one became false
        /// while DefaultValue stayed true, a saved true would load as false.
        /// </summary>
        [UnityEngine.SerializeField] private bool _playerWantMusic = true;

        [UnityEngine.SerializeField] private bool _playerWantSound = true;

        /// <summary>
        /// Off by default, the only one of the four options whose default is false.
        /// </summary>
        [UnityEngine.SerializeField] private bool _playerWantMPH = default(bool);

        [UnityEngine.SerializeField] private bool _playerWantNotification = true;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"playerWantMusic", DataFormat = DataFormat.Default), DefaultValue(true)]
        public bool playerWantMusic
        {
            get { return _playerWantMusic; }
            set { _playerWantMusic = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"playerWantSound", DataFormat = DataFormat.Default), DefaultValue(true)]
        public bool playerWantSound
        {
            get { return _playerWantSound; }
            set { _playerWantSound = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"playerWantMPH", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool playerWantMPH
        {
            get { return _playerWantMPH; }
            set { _playerWantMPH = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"playerWantNotification", DataFormat = DataFormat.Default), DefaultValue(true)]
        public bool playerWantNotification
        {
            get { return _playerWantNotification; }
            set { _playerWantNotification = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets `if (settings)` test for a non-null instance.
        /// </summary>
        public static implicit operator bool(Settings exists) { return exists != null; }
    }
}
