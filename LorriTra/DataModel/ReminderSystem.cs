using System;
using System.Collections.Generic;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// State of the reminder notifications: the ids of the reminders whose condition held at the
    /// last check.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReminderSystem")]
    public class ReminderSystem : IExtensible
    {
        private List<string> _pendingReminders = new List<string>();

        [ProtoMember(1, Name = @"pendingReminders", DataFormat = DataFormat.Default)]
        public List<string> pendingReminders
        {
            get { return _pendingReminders; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(ReminderSystem exists) { return exists != null; }
    }
}
