/*
 * Wraps a single edit timestamp for protobuf-net and Unity serialization, with an extension object
 * that carries unknown fields through a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Edit bookkeeping of a saved record; editionTimestamp is Unix seconds.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OperationStatus")]
    public class OperationStatus : IExtensible
    {
        /// <summary>
        /// Starts at 0, equal to DefaultValue, so an unset timestamp is left out of the stream and
        /// reads back as 0.
        /// </summary>
        [UnityEngine.SerializeField] private long _editionTimestamp = default(long);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"editionTimestamp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
        public long editionTimestamp
        {
            get { return _editionTimestamp; }
            set { _editionTimestamp = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
