/*
 * Stores one held chest as a protobuf message, each property backed by a Unity-serialized private
 * field. chestClassId is the key that ChestClass.GetById matches against the configured chests,
 * getting null when no class has it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A chest the player holds; overrideIcon, when not empty, replaces the class icon.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ChestInstance")]
    public class ChestInstance : IExtensible
    {
        /// <summary>
        /// Starts empty, so an instance whose class id was never set finds no class unless a
        /// configured chest also has an empty id.
        /// </summary>
        [UnityEngine.SerializeField] private string _chestClassId = "";

        [UnityEngine.SerializeField] private string _overrideIcon = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"chestClassId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string chestClassId
        {
            get { return _chestClassId; }
            set { _chestClassId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"overrideIcon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string overrideIcon
        {
            // An empty string is the no-override case; with DefaultValue("") an empty icon is not
            // written at all.
            get { return _overrideIcon; }
            set { _overrideIcon = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(ChestInstance exists) { return exists != null; }
    }
}
