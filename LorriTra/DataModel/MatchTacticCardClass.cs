/*
 * Defines one tactic card type as four strings: an id plus keys for its icon, its level frame
 * sprite and its title. Each is a protobuf field whose default is the empty string. Unlike the
 * other rows here it has no bool conversion, so a card must be compared with null to test it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A match tactic card (config row): its id, icon, level frame and title key.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MatchTacticCardClass")]
    public class MatchTacticCardClass : IExtensible
    {
        /// <summary>
        /// Nothing here checks that ids are unique or non-empty, and an empty id is not written at
        /// all.
        /// </summary>
        [UnityEngine.SerializeField] private string _matchTacticCardClassId = "";

        /// <summary>
        /// Icon, frame and title are held as ids to be resolved elsewhere, not as loaded assets or
        /// text.
        /// </summary>
        [UnityEngine.SerializeField] private string _iconId = "";

        [UnityEngine.SerializeField] private string _frameLevelSpriteId = "";

        [UnityEngine.SerializeField] private string _titleId = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"matchTacticCardClassId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string matchTacticCardClassId
        {
            get { return _matchTacticCardClassId; }
            set { _matchTacticCardClassId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"frameLevelSpriteId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string frameLevelSpriteId
        {
            get { return _frameLevelSpriteId; }
            set { _frameLevelSpriteId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"titleId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string titleId
        {
            get { return _titleId; }
            set { _titleId = value; }
        }

        /// <summary>
        /// An explicit interface member, so the extension store is reachable only through
        /// IExtensible.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
