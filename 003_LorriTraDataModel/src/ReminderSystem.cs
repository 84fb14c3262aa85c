using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// State of the reminder notifications.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReminderSystem")]
    public class ReminderSystem : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(ReminderSystem exists) { return exists != null; }
    }
}
