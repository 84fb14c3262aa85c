/*
 * Declares no columns of its own: it only keeps the unknown protobuf fields of a row and converts
 * to bool as a null test.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A row of the local popup notification table (LocalPopupNotificationsObject).
    /// </summary>
    [Serializable, ProtoContract(Name = @"LocalPopupNotification")]
    public class LocalPopupNotification : IExtensible
    {
        /// <summary>
        /// Store for those unknown fields, handed out through the interface member below.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(LocalPopupNotification exists) { return exists != null; }
    }
}
