using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A row of the consent popup table (GDPRPopupsObject): whether that consent popup is shown.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GDPRPopups")]
    public class GDPRPopups : IExtensible
    {
        [ProtoMember(1, IsRequired = false, Name = @"gdprPopupEnable", DataFormat = DataFormat.Default)]
        public bool gdprPopupEnable;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(GDPRPopups exists) { return exists != null; }
    }
}
