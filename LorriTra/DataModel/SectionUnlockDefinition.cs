using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A row of the section unlock table (SectionUnlock): the experience level from which a section
    /// of the game opens.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SectionUnlockDefinition")]
    public class SectionUnlockDefinition : IExtensible
    {
        [ProtoMember(1, IsRequired = false, Name = @"sectionId", DataFormat = DataFormat.Default)]
        public string sectionId = "";

        [ProtoMember(2, IsRequired = false, Name = @"experienceLevel", DataFormat = DataFormat.ZigZag)]
        public int experienceLevel;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(SectionUnlockDefinition exists) { return exists != null; }
    }
}
