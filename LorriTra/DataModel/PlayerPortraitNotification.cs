/*
 * Declares no fields of its own; protobuf-net keeps whatever fields it reads in extensionObject
 * and writes them back unchanged.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Notification state of the player portrait.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PlayerPortraitNotification")]
    public class PlayerPortraitNotification : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets `if (x)` test for a non-null instance.
        /// </summary>
        public static implicit operator bool(PlayerPortraitNotification exists) { return exists != null; }
    }
}
