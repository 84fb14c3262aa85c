/*
 * Pairs a rank with a likes count as two optional ints. protobuf-net writes them under tags 1 and
 * 2, and Unity stores them through the private fields. Both default to 0, which is not written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
#pragma warning disable CS1591, CS0612

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name=@"BaseLikeNewRank")]
    public class BaseLikeNewRank : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public BaseLikeNewRank() {}

        /// <summary>
        /// True for any non-null instance, including one whose rank and likes are both still 0.
        /// </summary>
        public static implicit operator bool(BaseLikeNewRank exists)
        {
            return exists != null;
        }
        
        [SerializeField]
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        
        [SerializeField]
        private int _likes = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"likes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int likes
        {
            get { return _likes; }
            set { _likes = value; }
        }
        
        /// <summary>
        /// BaseLikesRank uses the same tags and formats. The wire carries tags, not type names, so
        /// bytes written from either type read into the other member for member.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
