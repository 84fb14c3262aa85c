using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A hard-currency discount sent by the server.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DiscountHC")]
    public class DiscountHC : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(DiscountHC exists) { return exists != null; }
    }
}
