/*
 * Describes one group's table as a group name id plus a list of nested per-player rows, each a
 * profile id with counts of matches and sets won and lost. Both levels are protobuf contracts and
 * Unity-serialized: the outer list is field 2, and each row is a nested message. Nothing here
 * sorts or totals the rows, so their order comes from whoever fills the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The standings of one group of a tournament's group stage: one row a player, best first.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GroupPhaseResult")]
    public class GroupPhaseResult : IExtensible
    {
        /// <summary>
        /// One player's line in the group table.
        /// </summary>
        [Serializable, ProtoContract(Name = @"PlayerResult")]
        public class PlayerResult : IExtensible
        {
            /// <summary>
            /// Null by default and DefaultValue(null), so a row without a profile is written
            /// without field 1 and reads back as null.
            /// </summary>
            [UnityEngine.SerializeField] private PlayerProfileId _profileId = null;

            [UnityEngine.SerializeField] private int _matchesWon = default(int);

            [UnityEngine.SerializeField] private int _matchesLost = default(int);

            /// <summary>
            /// Set counts are kept apart from match counts, and nothing here derives one from the
            /// other or checks them against each other.
            /// </summary>
            [UnityEngine.SerializeField] private int _setsWon = default(int);

            [UnityEngine.SerializeField] private int _setsLost = default(int);

            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = false, Name = @"profileId", DataFormat = DataFormat.Default), DefaultValue(null)]
            public PlayerProfileId profileId
            {
                get { return _profileId; }
                set { _profileId = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"matchesWon", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int matchesWon
            {
                get { return _matchesWon; }
                set { _matchesWon = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"matchesLost", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int matchesLost
            {
                get { return _matchesLost; }
                set { _matchesLost = value; }
            }

            [ProtoMember(4, IsRequired = false, Name = @"setsWon", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int setsWon
            {
                get { return _setsWon; }
                set { _setsWon = value; }
            }

            [ProtoMember(5, IsRequired = false, Name = @"setsLost", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int setsLost
            {
                get { return _setsLost; }
                set { _setsLost = value; }
            }

            /// <summary>
            /// Keeps the unknown tags of a row so they survive being written back.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            /// <summary>
            /// Lets a row be tested directly, as in if (row), meaning not null.
            /// </summary>
            public static implicit operator bool(PlayerResult exists) { return exists != null; }
        }

        [UnityEngine.SerializeField] private string _groupNameId = "";

        /// <summary>
        /// Created by the initializer and exposed without a setter, so protobuf-net adds the rows
        /// it reads into this same list instance. A group with no rows writes no field 2.
        /// </summary>
        [UnityEngine.SerializeField] private List<GroupPhaseResult.PlayerResult> _results = new List<GroupPhaseResult.PlayerResult>();

        private IExtension extensionObject;

        /// <summary>
        /// Localization id of the group's name.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"groupNameId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string groupNameId
        {
            get { return _groupNameId; }
            set { _groupNameId = value; }
        }

        [ProtoMember(2, Name = @"results", DataFormat = DataFormat.Default)]
        public List<GroupPhaseResult.PlayerResult> results
        {
            get { return _results; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(GroupPhaseResult exists) { return exists != null; }
    }
}
