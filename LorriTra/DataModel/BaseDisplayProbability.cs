/*
 * Carries two int lists, tournament stars and tournament rounds, which protobuf-net serializes
 * under tags 1 and 2 and Unity stores through the private fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
#pragma warning disable CS1591, CS0612

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name=@"BaseDisplayProbability")]
    public class BaseDisplayProbability : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public BaseDisplayProbability() {}

        public static implicit operator bool(BaseDisplayProbability exists)
        {
            return exists != null;
        }
        
        [SerializeField]
        private List<int> _tournamentStars = new List<int>();
        /// <summary>
        /// There is no setter and no packing. protobuf-net adds each element it reads to the
        /// existing list, written as one tag-1 entry per value, and an empty list writes nothing.
        /// Deserializing into an instance that already holds items appends to them rather than
        /// replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"tournamentStars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> tournamentStars
        {
            get { return _tournamentStars; }
        }
        
        [SerializeField]
        private List<int> _tournamentRounds = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"tournamentRounds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> tournamentRounds
        {
            get { return _tournamentRounds; }
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
