/*
 * Carries no fields itself; fields read by protobuf-net are held in extensionObject and written
 * back on save.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The ranking of all profiles.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RankingModel")]
    public class RankingModel : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// True for any non-null instance, however empty.
        /// </summary>
        public static implicit operator bool(RankingModel exists) { return exists != null; }
    }
}
