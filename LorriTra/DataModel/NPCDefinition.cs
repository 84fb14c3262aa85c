/*
 * Stores one computer player's id, first name, last name and country code as four protobuf string
 * fields. Each defaults to empty and is Unity-serialized, with plain accessors and no validation.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A computer player's identity (config row).
    /// </summary>
    [Serializable, ProtoContract(Name = @"NPCDefinition")]
    public class NPCDefinition : IExtensible
    {
        /// <summary>
        /// Empty by default and not written when empty; nothing here checks ids for uniqueness.
        /// </summary>
        [UnityEngine.SerializeField] private string _id = "";

        [UnityEngine.SerializeField] private string _firstName = "";

        [UnityEngine.SerializeField] private string _lastName = "";

        /// <summary>
        /// Stored as given, with no check of its form or case.
        /// </summary>
        [UnityEngine.SerializeField] private string _countryCode = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default), DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"firstName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string firstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"lastName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"countryCode", DataFormat = DataFormat.Default), DefaultValue("")]
        public string countryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        /// <summary>
        /// Preserves the unknown tags of a row, so writing it back keeps them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets a definition be tested as if (npc), true when it is not null.
        /// </summary>
        public static implicit operator bool(NPCDefinition exists) { return exists != null; }
    }
}
