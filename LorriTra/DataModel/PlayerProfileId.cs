/*
 * Names a profile by a string id and a ProfileType and gives it value equality: ==, !=, Equals and
 * GetHashCode all read the same two fields and treat a null id as "".
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Identity of a profile. Two ids are equal when their id and type are (null-safe), so copies
    /// read back from a save still match.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PlayerProfileId")]
    public class PlayerProfileId : IExtensible
    {
        [UnityEngine.SerializeField] private string _id = "";

        /// <summary>
        /// A new id is therefore ("", Player), so two freshly built ids compare equal.
        /// </summary>
        [UnityEngine.SerializeField] private ProfileType _type = ProfileType.Player;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default), DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(ProfileType.Player)]
        public ProfileType type
        {
            get { return _type; }
            set { _type = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public static bool operator ==(PlayerProfileId a, PlayerProfileId b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            // Example: (null, NPC) equals ("", NPC) but not ("", Player); extensionObject plays no
            // part.
            return (a.id ?? "") == (b.id ?? "") && a.type == b.type;
        }

        public static bool operator !=(PlayerProfileId a, PlayerProfileId b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // The as-cast turns an object of any other type into null, which makes the result
            // false.
            return this == (obj as PlayerProfileId);
        }

        public override int GetHashCode()
        {
            // Uses the same null-to-"" rule as ==, so equal ids hash alike; the product wraps
            // under unchecked arithmetic. Changing id or type while the instance is a key in a
            // hashed collection makes it unfindable.
            return ((id ?? "").GetHashCode() * 397) ^ (int)type;
        }
    }
}
