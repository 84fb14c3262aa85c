/*
 * Stores the length limits of the settings code field as a protobuf message of two varint-encoded
 * ints, each behind a Unity-serialized field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Rules of the code field in the settings (config row): how many characters a code may have.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CodeConfiguration")]
    public class CodeConfiguration : IExtensible
    {
        /// <summary>
        /// Both limits read 0 when absent from the data. With min 4 and max 10, codes of 3 or 11
        /// characters fall outside and 4 through 10 fall inside.
        /// </summary>
        [UnityEngine.SerializeField] private int _nbCharactersMin = default(int);

        [UnityEngine.SerializeField] private int _nbCharactersMax = default(int);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"nbCharactersMin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nbCharactersMin
        {
            get { return _nbCharactersMin; }
            set { _nbCharactersMin = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"nbCharactersMax", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nbCharactersMax
        {
            get { return _nbCharactersMax; }
            set { _nbCharactersMax = value; }
        }

        /// <summary>
        /// Keeps unmapped tags so they are written back on save. The class has no bool conversion,
        /// so test it against null directly.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
