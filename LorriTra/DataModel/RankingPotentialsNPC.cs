/*
 * Pairs a template id with the key of its label, serialized by Unity through the private fields
 * and by protobuf-net through the properties; RankingPotentialsNPCObject holds these rows in an
 * array.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A potential-rank template of newcomer NPCs and its label key (config row).
    /// </summary>
    [Serializable, ProtoContract(Name = @"RankingPotentialsNPC")]
    public class RankingPotentialsNPC : IExtensible
    {
        /// <summary>
        /// The "" initializer matches DefaultValue(""), so an empty id is left out on write and
        /// reads back as "".
        /// </summary>
        [UnityEngine.SerializeField] private string _id = "";

        [UnityEngine.SerializeField] private string _labelId = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default), DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"labelId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string labelId
        {
            get { return _labelId; }
            set { _labelId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// True for any non-null row, even one whose two ids are empty.
        /// </summary>
        public static implicit operator bool(RankingPotentialsNPC exists) { return exists != null; }
    }
}
