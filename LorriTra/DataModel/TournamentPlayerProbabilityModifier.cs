/*
 * Holds one identified set of six integer settings, serialized through protobuf-net field numbers
 * 1 to 7 and through Unity. They come in three pairs, similar, better and worse player values,
 * each paired with a TL counterpart. Nothing here reads or combines the values; the class only
 * stores and carries them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentPlayerProbabilityModifier")]
    public class TournamentPlayerProbabilityModifier : IExtensible
    {
        [UnityEngine.SerializeField] private string _id = "";

        [UnityEngine.SerializeField] private int _similarPlayer = default(int);

        [UnityEngine.SerializeField] private int _similarPlayerTL = default(int);

        [UnityEngine.SerializeField] private int _betterPlayer = default(int);

        [UnityEngine.SerializeField] private int _betterPlayerTL = default(int);

        [UnityEngine.SerializeField] private int _worsePlayer = default(int);

        [UnityEngine.SerializeField] private int _worsePlayerTL = default(int);

        private IExtension extensionObject;

        /// <summary>
        /// Defaults to an empty string, which protobuf-net omits on write because it equals the
        /// DefaultValue.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default), DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// All six ints use TwosComplement varints, so a negative value takes ten bytes on the
        /// wire. A zero is left out of the stream because it matches its DefaultValue, and it reads
        /// back as zero from the initializer.
        /// </summary>
        [DefaultValue(default(int)), ProtoMember(2, IsRequired = false, Name = @"similarPlayer", DataFormat = DataFormat.TwosComplement)]
        public int similarPlayer
        {
            get { return _similarPlayer; }
            set { _similarPlayer = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"similarPlayerTL", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int similarPlayerTL
        {
            get { return _similarPlayerTL; }
            set { _similarPlayerTL = value; }
        }

        [DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name = @"betterPlayer", DataFormat = DataFormat.TwosComplement)]
        public int betterPlayer
        {
            get { return _betterPlayer; }
            set { _betterPlayer = value; }
        }

        [DefaultValue(default(int)), ProtoMember(5, IsRequired = false, Name = @"betterPlayerTL", DataFormat = DataFormat.TwosComplement)]
        public int betterPlayerTL
        {
            get { return _betterPlayerTL; }
            set { _betterPlayerTL = value; }
        }

        [DefaultValue(default(int)), ProtoMember(6, IsRequired = false, Name = @"worsePlayer", DataFormat = DataFormat.TwosComplement)]
        public int worsePlayer
        {
            get { return _worsePlayer; }
            set { _worsePlayer = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"worsePlayerTL", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int worsePlayerTL
        {
            get { return _worsePlayerTL; }
            set { _worsePlayerTL = value; }
        }
        /// <summary>
        /// Returns the stored extension object, which holds fields that have no matching member.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Null-check shortcut: a non-null instance converts to true even when all six values are
        /// zero.
        /// </summary>
        public static implicit operator bool(TournamentPlayerProbabilityModifier exists) => exists != null;
    }
}
