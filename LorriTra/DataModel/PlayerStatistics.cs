/*
 * Has no fields of its own; protobuf-net keeps every field it reads in extensionObject and writes
 * them back.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Per-player statistics of a game.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PlayerStatistics")]
    public class PlayerStatistics : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets `if (stats)` test for a non-null instance.
        /// </summary>
        public static implicit operator bool(PlayerStatistics exists) { return exists != null; }
    }
}
