using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A row of the settings blocks table (SettingsBlocksObject): whether the block with that id
    /// (ID_MAILING_LIST, ID_DATA_PRIVACY_POLICY, ...) is shown in the settings screen.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SettingsBlock")]
    public class SettingsBlock : IExtensible
    {
        [ProtoMember(1, IsRequired = false, Name = @"blockId", DataFormat = DataFormat.Default)]
        public string blockId = "";

        [ProtoMember(2, IsRequired = false, Name = @"isDisplayed", DataFormat = DataFormat.Default)]
        public bool isDisplayed;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(SettingsBlock exists) { return exists != null; }
    }
}
