using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A row of the like popup's re-display table (LaterChoiceFBLikeProbabilitiesObject): after the
    /// popup was shown numPopupDisplayed times, it waits weeksToWait played weeks before showing again.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LaterChoiceFBLikeProbability")]
    public class LaterChoiceFBLikeProbability : IExtensible
    {
        [ProtoMember(1, IsRequired = false, Name = @"numPopupDisplayed", DataFormat = DataFormat.TwosComplement)]
        public int numPopupDisplayed;

        [ProtoMember(2, IsRequired = false, Name = @"weeksToWait", DataFormat = DataFormat.TwosComplement)]
        public int weeksToWait;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(LaterChoiceFBLikeProbability exists) { return exists != null; }
    }
}
