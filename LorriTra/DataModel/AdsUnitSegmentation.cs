using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Limits of an ad unit for the player's segment: views a day (negative: unlimited), views in a
    /// series (clientParameter) and, for interstitials, the display probability in percent and the
    /// matches to wait (before the first display of the day, between displays, and between
    /// displays after an update, shrunk by GameState.AdsUnitData.postUpdateBuffer).
    /// </summary>
    [Serializable, ProtoContract(Name = @"AdsUnitSegmentation")]
    public class AdsUnitSegmentation : IExtensible
    {
        [ProtoMember(1, IsRequired = false, Name = @"maxPerDay", DataFormat = DataFormat.TwosComplement)]
        public int maxPerDay;

        [ProtoMember(2, IsRequired = false, Name = @"clientParameter", DataFormat = DataFormat.TwosComplement)]
        public int clientParameter;

        [ProtoMember(3, IsRequired = false, Name = @"displayProbability", DataFormat = DataFormat.TwosComplement)]
        public int displayProbability;

        [ProtoMember(4, IsRequired = false, Name = @"nbOfMatchesBetweenDisplays", DataFormat = DataFormat.TwosComplement)]
        public int nbOfMatchesBetweenDisplays;

        [ProtoMember(5, IsRequired = false, Name = @"nbOfMatchesBetweenDisplaysPostUpdate", DataFormat = DataFormat.TwosComplement)]
        public int nbOfMatchesBetweenDisplaysPostUpdate;

        [ProtoMember(6, IsRequired = false, Name = @"nbOfMatchesBeforeFirstDisplayOfTheDay", DataFormat = DataFormat.TwosComplement)]
        public int nbOfMatchesBeforeFirstDisplayOfTheDay;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(AdsUnitSegmentation exists) { return exists != null; }
    }
}
