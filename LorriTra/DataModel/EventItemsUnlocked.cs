/*
 * Maps no fields of its own. Any tags the stored message holds go into the extension object and
 * are written back unchanged on save. The bool conversion only tests for null.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Items unlocked through in-game events.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventItemsUnlocked")]
    public class EventItemsUnlocked : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(EventItemsUnlocked exists) { return exists != null; }
    }
}
