/*
 * Holds one NPC's event settings as two strings that Unity serializes through the private fields
 * and protobuf-net through the properties. extensionObject keeps any fields the reader does not
 * recognise, so they are written back on save.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Event settings of one NPC (config row): an alternative portrait sprite replaces the generated portrait.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NPCEventParameters")]
    public class NPCEventParameters : IExtensible
    {
        /// <summary>
        /// The "" initializer matches DefaultValue(""), so an empty id is left out on write and
        /// reads back as "".
        /// </summary>
        [UnityEngine.SerializeField] private string _npcId = "";

        [UnityEngine.SerializeField] private string _alternativePortraitSpriteId = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"npcId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"alternativePortraitSpriteId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string alternativePortraitSpriteId
        {
            get { return _alternativePortraitSpriteId; }
            set { _alternativePortraitSpriteId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Tests only for a non-null reference, so a row whose two ids are both empty still counts
        /// as true.
        /// </summary>
        public static implicit operator bool(NPCEventParameters exists) { return exists != null; }
    }
}
