/*
 * Wraps the nested Log message. Log maps no fields of its own, keeps every tag it reads in its
 * extension object and writes them back on save.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Holds the log contract kept in GameState.pendingLog.
    /// </summary>
    public class GameStateLogs
    {
        [Serializable, ProtoContract(Name = @"Log")]
        public class Log : IExtensible
        {
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            public static implicit operator bool(Log exists) { return exists != null; }
        }
    }
}
