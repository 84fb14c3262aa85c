/*
 * Pairs a rank with a likes count as two optional TwosComplement ints under tags 1 and 2, which
 * protobuf-net reads through the properties and Unity through the private fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
#pragma warning disable CS1591, CS0612

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name=@"BaseLikesRank")]
    public class BaseLikesRank : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public BaseLikesRank() {}

        /// <summary>
        /// Only a null test: an instance with rank 0 and likes 0 still converts to true.
        /// </summary>
        public static implicit operator bool(BaseLikesRank exists)
        {
            return exists != null;
        }
        
        [SerializeField]
        private int _rank = default(int);
        /// <summary>
        /// A 0 rank or likes equals the default and is skipped on write; a negative value is
        /// accepted and costs ten bytes as a varint.
        /// </summary>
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
        /// Unknown tags are kept in the extension object, so data carrying more than rank and likes
        /// survives a read-then-write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
