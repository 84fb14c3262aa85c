/*
 * Holds the tuning for one popup as fourteen optional ints. These are the
 * minimumCarreerBeforeDisplay, year and week thresholds; counts tied to earlier Fb popups and to
 * weeks since the last FUOI; a base display chance; five decreases; and two wait or count limits.
 * protobuf-net maps them by tags 1 to 14 through the public properties, and Unity stores them
 * through the private serialized fields. The class holds values only. How the decreases reduce the
 * base chance, and which thresholds are checked first, is decided by the code that reads them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
#pragma warning disable CS1591, CS0612

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name=@"BaseFUOIPopupProbability")]
    public class BaseFUOIPopupProbability : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public BaseFUOIPopupProbability() {}

        /// <summary>
        /// Any non-null instance converts to true, even one whose fourteen members are all still 0.
        /// </summary>
        public static implicit operator bool(BaseFUOIPopupProbability exists)
        {
            return exists != null;
        }
        
        /// <summary>
        /// Only tag 1 reaches the binary data, but Unity stores this field by its name. Renaming
        /// the field, including its spelling, loses values already saved in assets.
        /// </summary>
        [SerializeField]
        private int _minimumCarreerBeforeDisplay = default(int);
        /// <summary>
        /// Optional varint with default 0. A 0 is not written and reads back as 0, so callers see
        /// an unset threshold and a threshold of 0 as the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minimumCarreerBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumCarreerBeforeDisplay
        {
            get { return _minimumCarreerBeforeDisplay; }
            set { _minimumCarreerBeforeDisplay = value; }
        }
        
        [SerializeField]
        private int _minimumYearBeforeDisplay = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minimumYearBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumYearBeforeDisplay
        {
            get { return _minimumYearBeforeDisplay; }
            set { _minimumYearBeforeDisplay = value; }
        }
        
        [SerializeField]
        private int _minimumWeekBeforeDisplay = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minimumWeekBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumWeekBeforeDisplay
        {
            get { return _minimumWeekBeforeDisplay; }
            set { _minimumWeekBeforeDisplay = value; }
        }
        
        [SerializeField]
        private int _minimumNbTimeFbPopupDisplayed = default(int);
        /// <summary>
        /// minimumNbTimeFbPopupDisplayed and minimumNbMatchPlayedSinceLastFbPopup are independent
        /// counts; nothing here says whether both or either must be met.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"minimumNbTimeFbPopupDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumNbTimeFbPopupDisplayed
        {
            get { return _minimumNbTimeFbPopupDisplayed; }
            set { _minimumNbTimeFbPopupDisplayed = value; }
        }
        
        [SerializeField]
        private int _minimumNbMatchPlayedSinceLastFbPopup = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"minimumNbMatchPlayedSinceLastFbPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumNbMatchPlayedSinceLastFbPopup
        {
            get { return _minimumNbMatchPlayedSinceLastFbPopup; }
            set { _minimumNbMatchPlayedSinceLastFbPopup = value; }
        }
        
        [SerializeField]
        private int _minimumNbWeekPlayedSinceLastFUOI = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"minimumNbWeekPlayedSinceLastFUOI", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumNbWeekPlayedSinceLastFUOI
        {
            get { return _minimumNbWeekPlayedSinceLastFUOI; }
            set { _minimumNbWeekPlayedSinceLastFUOI = value; }
        }
        
        /// <summary>
        /// No range is enforced. As a TwosComplement varint, 100 takes one byte and any negative
        /// value takes ten.
        /// </summary>
        [SerializeField]
        private int _baseProbabilityToDisplay = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"baseProbabilityToDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int baseProbabilityToDisplay
        {
            get { return _baseProbabilityToDisplay; }
            set { _baseProbabilityToDisplay = value; }
        }
        
        /// <summary>
        /// The decreases at tags 8 to 12 are raw ints with no sign convention; this class does not
        /// fix whether a caller subtracts them or adds negative values.
        /// </summary>
        [SerializeField]
        private int _userHasNotSeenRatingPopupDecrease = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"userHasNotSeenRatingPopupDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int userHasNotSeenRatingPopupDecrease
        {
            get { return _userHasNotSeenRatingPopupDecrease; }
            set { _userHasNotSeenRatingPopupDecrease = value; }
        }
        
        [SerializeField]
        private int _userHasNotRatedDecrease = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"userHasNotRatedDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int userHasNotRatedDecrease
        {
            get { return _userHasNotRatedDecrease; }
            set { _userHasNotRatedDecrease = value; }
        }
        
        [SerializeField]
        private int _lessThanFiveStarsRatedProbabilityDecrease = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lessThanFiveStarsRatedProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lessThanFiveStarsRatedProbabilityDecrease
        {
            get { return _lessThanFiveStarsRatedProbabilityDecrease; }
            set { _lessThanFiveStarsRatedProbabilityDecrease = value; }
        }
        
        [SerializeField]
        private int _lessThanFourStarsRatedProbabilityDecrease = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lessThanFourStarsRatedProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lessThanFourStarsRatedProbabilityDecrease
        {
            get { return _lessThanFourStarsRatedProbabilityDecrease; }
            set { _lessThanFourStarsRatedProbabilityDecrease = value; }
        }
        
        [SerializeField]
        private int _otherPopupAboutToBeDisplayedDecrease = default(int);
        /// <summary>
        /// Members are declared in tag order from 1 to 14 with no gaps, so a new member takes tag
        /// 15 or above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"otherPopupAboutToBeDisplayedDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int otherPopupAboutToBeDisplayedDecrease
        {
            get { return _otherPopupAboutToBeDisplayedDecrease; }
            set { _otherPopupAboutToBeDisplayedDecrease = value; }
        }
        
        [SerializeField]
        private int _minimumNbOfWeeksToWaitIfDisplayFailed = default(int);
        /// <summary>
        /// Like the rest, this is a plain int: 0 is both the default and the value read back when
        /// the tag is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"minimumNbOfWeeksToWaitIfDisplayFailed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumNbOfWeeksToWaitIfDisplayFailed
        {
            get { return _minimumNbOfWeeksToWaitIfDisplayFailed; }
            set { _minimumNbOfWeeksToWaitIfDisplayFailed = value; }
        }
        
        [SerializeField]
        private int _minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable
        {
            get { return _minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable; }
            set { _minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable = value; }
        }
        
        /// <summary>
        /// Holds tags above 14 seen in incoming data in the extension object, so a read-then-write
        /// round trip keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
