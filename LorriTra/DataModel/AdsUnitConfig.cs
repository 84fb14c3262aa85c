using System;
using System.Collections.Generic;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Pacing of a rewarded ad unit: the wait, in seconds, added after each view of a series
    /// (timeToAdd[i] after the i-th view).
    /// </summary>
    [Serializable, ProtoContract(Name = @"AdsUnitConfig")]
    public class AdsUnitConfig : IExtensible
    {
        [ProtoMember(1, IsRequired = false, Name = @"timeToAdd", DataFormat = DataFormat.TwosComplement)]
        public List<int> timeToAdd = new List<int>();

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(AdsUnitConfig exists) { return exists != null; }
    }
}
