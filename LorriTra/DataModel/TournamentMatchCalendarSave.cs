/*
 * Stores one saved match result between a player profile and an NPC profile: each side's scores as
 * an int list, plus whether the player won. It is a plain protobuf-net and Unity record with no
 * logic beyond the null-check bool conversion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentMatchCalendarSave")]
    public class TournamentMatchCalendarSave : IExtensible
    {
        [UnityEngine.SerializeField] private PlayerProfileId _player;

        [UnityEngine.SerializeField] private PlayerProfileId _npc;

        [UnityEngine.SerializeField] private List<int> _playerScore = new List<int>();

        [UnityEngine.SerializeField] private List<int> _npcScore = new List<int>();

        [UnityEngine.SerializeField] private bool _playerWon = default(bool);

        private IExtension extensionObject;

        [DefaultValue(default(PlayerProfileId)), ProtoMember(1, IsRequired = false, Name = @"player", DataFormat = DataFormat.Default)]
        public PlayerProfileId player
        {
            get { return _player; }
            set { _player = value; }
        }

        [DefaultValue(default(PlayerProfileId)), ProtoMember(2, IsRequired = false, Name = @"npc", DataFormat = DataFormat.Default)]
        public PlayerProfileId npc
        {
            get { return _npc; }
            set { _npc = value; }
        }
        /// <summary>
        /// Get-only lists filled in place. Nothing here ties the lengths of playerScore and
        /// npcScore together or checks playerWon against the scores.
        /// </summary>
        [ProtoMember(3, Name = @"playerScore", DataFormat = DataFormat.TwosComplement)]
        public List<int> playerScore
        {
            get { return _playerScore; }
        }

        [ProtoMember(4, Name = @"npcScore", DataFormat = DataFormat.TwosComplement)]
        public List<int> npcScore
        {
            get { return _npcScore; }
        }

        [DefaultValue((false)), ProtoMember(5, IsRequired = false, Name = @"playerWon", DataFormat = DataFormat.Default)]
        public bool playerWon
        {
            get { return _playerWon; }
            set { _playerWon = value; }
        }
        /// <summary>
        /// Returns the stored extension object, which stays null until a call passes
        /// createIfMissing as true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(TournamentMatchCalendarSave exists) => exists != null;
    }
}
