/*
 * Wraps a list of per-team scores in a protobuf-net message: TeamScores holds the repeated
 * scoreEntries, and each ScoreEntry carries one int. The list has no setter, so deserialization
 * adds entries to the instance's existing list rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The score of each team, one entry a team.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TeamScores")]
    public class TeamScores : IExtensible
    {
        [Serializable, ProtoContract(Name = @"ScoreEntry")]
        public class ScoreEntry : IExtensible
        {
            [UnityEngine.SerializeField] private int _score = default(int);

            private IExtension extensionObject;

            /// <summary>
            /// A score of 0 is the default and is not written, so an entry holding 0 reads back as
            /// 0.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            public static implicit operator bool(ScoreEntry exists) { return exists != null; }
        }

        /// <summary>
        /// Never null: it is created here and cannot be reassigned, so callers add and remove
        /// entries rather than assigning a new list.
        /// </summary>
        [UnityEngine.SerializeField] private List<TeamScores.ScoreEntry> _scoreEntries = new List<TeamScores.ScoreEntry>();

        private IExtension extensionObject;

        [ProtoMember(1, Name = @"scoreEntries", DataFormat = DataFormat.Default)]
        public List<TeamScores.ScoreEntry> scoreEntries
        {
            get { return _scoreEntries; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(TeamScores exists) { return exists != null; }
    }
}
