using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The profile store: the player's profile and the NPCs'.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PlayerProfileDB")]
    public class PlayerProfileDB : IExtensible
    {
        [UnityEngine.SerializeField] private PlayerProfile _player = null;

        [UnityEngine.SerializeField] private List<PlayerProfile> _npcs = new List<PlayerProfile>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"player", DataFormat = DataFormat.Default), DefaultValue(null)]
        public PlayerProfile player
        {
            get { return _player; }
            set { _player = value; }
        }

        [ProtoMember(2, Name = @"npcs", DataFormat = DataFormat.Default)]
        public List<PlayerProfile> npcs
        {
            get { return _npcs; }
        }

        /// <summary>
        /// The player's profile or the NPC's with an equal id; null when none has it.
        /// </summary>
        public PlayerProfile GetPlayerProfile(PlayerProfileId id)
        {
            if (player != null && player.id == id)
                return player;
            foreach (PlayerProfile npc in npcs)
            {
                if (npc.id == id)
                    return npc;
            }
            return null;
        }

        /// <summary>
        /// The player's profile or the NPC's whose id string is that one (whatever its type); null
        /// when none has it.
        /// </summary>
        public PlayerProfile GetPlayerProfile(string id)
        {
            if (player != null && player.id != null && player.id.id == id)
                return player;
            return npcs.Find(npc => npc.id != null && npc.id.id == id);
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(PlayerProfileDB exists) { return exists != null; }
    }
}
