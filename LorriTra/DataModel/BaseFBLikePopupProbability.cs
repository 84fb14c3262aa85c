/*
 * Holds the settings for one popup's display chance: a base probability, several increases and
 * decreases, and minimum year and week counts, each an optional int. protobuf-net reads and writes
 * them by tags 1 to 7 through the public properties, and Unity through the private serialized
 * fields. Nothing here applies the adjustments to the base value; that is left to callers. No sign
 * or range is enforced, so a decrease may be stored as either a positive or a negative number.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
#pragma warning disable CS1591, CS0612

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name=@"BaseFBLikePopupProbability")]
    public class BaseFBLikePopupProbability : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public BaseFBLikePopupProbability() {}

        /// <summary>
        /// True for any non-null instance, so it tests only that the settings object exists, not
        /// that any value was set.
        /// </summary>
        public static implicit operator bool(BaseFBLikePopupProbability exists)
        {
            return exists != null;
        }
        
        /// <summary>
        /// Unity serializes the private field directly, so values edited in assets bypass the
        /// setter.
        /// </summary>
        [SerializeField]
        private int _specialOfferDisplayProbabilityDecrease = default(int);
        /// <summary>
        /// A 0 equals the DefaultValue and is not written. As a TwosComplement varint, a decrease
        /// of 5 takes one byte while -5 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"specialOfferDisplayProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int specialOfferDisplayProbabilityDecrease
        {
            get { return _specialOfferDisplayProbabilityDecrease; }
            set { _specialOfferDisplayProbabilityDecrease = value; }
        }
        
        [SerializeField]
        private int _appRatingDisplayProbabilityDecrease = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"appRatingDisplayProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int appRatingDisplayProbabilityDecrease
        {
            get { return _appRatingDisplayProbabilityDecrease; }
            set { _appRatingDisplayProbabilityDecrease = value; }
        }
        
        [SerializeField]
        private int _facebookLoginProbabilityIncrease = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"facebookLoginProbabilityIncrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int facebookLoginProbabilityIncrease
        {
            get { return _facebookLoginProbabilityIncrease; }
            set { _facebookLoginProbabilityIncrease = value; }
        }
        
        [SerializeField]
        private int _fiveStarRatedProbabilityIncrease = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fiveStarRatedProbabilityIncrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fiveStarRatedProbabilityIncrease
        {
            get { return _fiveStarRatedProbabilityIncrease; }
            set { _fiveStarRatedProbabilityIncrease = value; }
        }
        
        [SerializeField]
        private int _baseProbabilityToDisplay = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"baseProbabilityToDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int baseProbabilityToDisplay
        {
            get { return _baseProbabilityToDisplay; }
            set { _baseProbabilityToDisplay = value; }
        }
        
        [SerializeField]
        private int _minimumYearBeforeDisplay = default(int);
        /// <summary>
        /// The year and week minimums are separate ints; nothing here combines them or limits the
        /// week value to a range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"minimumYearBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumYearBeforeDisplay
        {
            get { return _minimumYearBeforeDisplay; }
            set { _minimumYearBeforeDisplay = value; }
        }
        
        [SerializeField]
        private int _minimumWeekBeforeDisplay = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"minimumWeekBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumWeekBeforeDisplay
        {
            get { return _minimumWeekBeforeDisplay; }
            set { _minimumWeekBeforeDisplay = value; }
        }
        
        /// <summary>
        /// Tags this class does not know are held in the lazily created extension object and
        /// written back out on the next serialize.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
