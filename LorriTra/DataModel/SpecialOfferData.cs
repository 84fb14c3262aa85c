/*
 * Defines the serialized data records for special offers: an offer record with scalar settings,
 * repeated reminder and push lists and a nested list of item records, plus a separate layout
 * record made of string identifiers, colour strings and position enums. Each class keeps its data
 * in private fields marked for Unity serialization and exposes them through public properties
 * tagged for protobuf-net, so the same values can travel through either serializer. No logic runs
 * beyond plain get and set. Each record also holds a protobuf-net extension object that keeps
 * fields with unrecognised tags. The layout record refers to an offer only through a string field,
 * and nothing here enforces that link.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.DataModel
{

    /// <summary>
    /// Serializable lets Unity store instances inside other serialized objects. ProtoContract makes
    /// the public ProtoMember properties the protobuf wire contract. The field numbers in those
    /// attributes, not the declaration order, decide the wire layout, so changing a number breaks
    /// reading data written earlier.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SpecialOffer")]
    public class SpecialOffer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Lets callers write if (offer) as a null test. It looks only at the reference, so an
        /// offer whose isEnabled is 0 still converts to true.
        /// </summary>
        public static implicit operator bool(SpecialOffer exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Holds the protobuf-net extension buffer, which is created only when requested. It has no
        /// SerializeField attribute, so Unity does not store it and only the protobuf path keeps
        /// unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Every member follows the same pattern: a private backing field that Unity serializes,
        /// and a public property that protobuf-net serializes. Both paths therefore read and write
        /// the same storage.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _offerUniqueID = "";
        /// <summary>
        /// With IsRequired false and a DefaultValue of "", protobuf-net omits the field when the
        /// value is empty. On read, an absent field leaves the initializer's "". A null value is
        /// also not written, so it comes back as "" after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"offerUniqueID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string offerUniqueID
        {
            get { return _offerUniqueID; }
            set { _offerUniqueID = value; }
        }

        /// <summary>
        /// The initializer must match the DefaultValue attribute below it. Suppose the initializer
        /// became 1 while the attribute stayed 0: setting isEnabled to 0 would write nothing, and
        /// reading it back would give 1. The flag is a plain int, and nothing here limits it to 0
        /// or 1.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _isEnabled = 0;
        /// <summary>
        /// TwosComplement writes a plain varint with no zigzag step. Small non-negative values stay
        /// short: 300 takes two bytes after the key. Any negative int takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isEnabled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _offerCampaignId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"offerCampaignId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string offerCampaignId
        {
            get { return _offerCampaignId; }
            set { _offerCampaignId = value; }
        }

        /// <summary>
        /// Stored as an int; no range check is applied, and it is unrelated to the float spend
        /// fields further down.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _maxAmount = 0;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"maxAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxAmount
        {
            get { return _maxAmount; }
            set { _maxAmount = value; }
        }

        /// <summary>
        /// Four year/week fields and two rank fields sit side by side as independent ints. Nothing
        /// here checks that a first value is at most the matching last value, so any ordering rule
        /// must live in the code that reads them.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _firstAvailableYear = 0;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"firstAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstAvailableYear
        {
            get { return _firstAvailableYear; }
            set { _firstAvailableYear = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _firstAvailableWeek = 0;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"firstAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstAvailableWeek
        {
            get { return _firstAvailableWeek; }
            set { _firstAvailableWeek = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _lastAvailableYear = 0;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"lastAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastAvailableYear
        {
            get { return _lastAvailableYear; }
            set { _lastAvailableYear = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _lastAvailableWeek = 0;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"lastAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastAvailableWeek
        {
            get { return _lastAvailableWeek; }
            set { _lastAvailableWeek = value; }
        }

        /// <summary>
        /// Unlike the maxAmount/minAmountSpend pair, the rank bounds are declared first then last,
        /// and both default to 0.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _firstAvailableRank = 0;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"firstAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstAvailableRank
        {
            get { return _firstAvailableRank; }
            set { _firstAvailableRank = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _lastAvailableRank = 0;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"lastAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastAvailableRank
        {
            get { return _lastAvailableRank; }
            set { _lastAvailableRank = value; }
        }

        /// <summary>
        /// FixedSize writes the float as four raw bytes. At tag 11 the key is (11 &lt;&lt; 3) | 5 =
        /// 93, which fits one byte, so a non-zero value such as 0.5f costs five bytes. A value of
        /// 0f is skipped because it equals the DefaultValue.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private float _maxAmountSpend = 0f;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"maxAmountSpend", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float maxAmountSpend
        {
            get { return _maxAmountSpend; }
            set { _maxAmountSpend = value; }
        }

        /// <summary>
        /// This bound is declared after its max counterpart and is not checked against it. Both
        /// default to 0f, so an offer read from data that omits them reports 0 for each.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private float _minAmountSpend = 0f;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"minAmountSpend", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float minAmountSpend
        {
            get { return _minAmountSpend; }
            set { _minAmountSpend = value; }
        }

        /// <summary>
        /// Stored as a raw int with default 0. The code here does not interpret it; the meaning
        /// comes from whoever reads it together with startDate and timeDuration.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _timeReference = 0;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeReference
        {
            get { return _timeReference; }
            set { _timeReference = value; }
        }

        /// <summary>
        /// Stored in a double with default 0d. Like the other scalars, the value is omitted from
        /// protobuf output when it equals that default.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private double _startDate = 0d;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// An int with default 0. No unit is enforced here, and nothing links it to startDate apart
        /// from the code that consumes both.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _timeDuration = 0;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }

        /// <summary>
        /// Field number 16 is the first one past 15. Its key (16 &lt;&lt; 3) | 0 = 128 needs two
        /// varint bytes, while tags 1 to 15 need one.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _loopNotificationWorldMap = 0;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"loopNotificationWorldMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loopNotificationWorldMap
        {
            get { return _loopNotificationWorldMap; }
            set { _loopNotificationWorldMap = value; }
        }

        /// <summary>
        /// The list is created by the initializer and never replaced, because the property below
        /// has no setter. Callers change contents through the returned list.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private List<int> _reminderYears = new List<int>();
        /// <summary>
        /// A repeated field without IsPacked writes each element with its own key. An empty list
        /// writes nothing, and omitting IsRequired has no effect on repeated fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name = @"reminderYears", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> reminderYears
        {
            // protobuf-net fills a getter-only list by adding to the existing instance. Merging
            // into an object that already holds values appends the incoming elements after the old
            // ones rather than replacing them.
            get { return _reminderYears; }
        }

        /// <summary>
        /// Paired by name with reminderYears, but the two lists are independent. Nothing keeps
        /// their lengths equal or their indexes aligned.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private List<int> _reminderWeeks = new List<int>();
        [global::ProtoBuf.ProtoMember(18, Name = @"reminderWeeks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> reminderWeeks
        {
            get { return _reminderWeeks; }
        }

        /// <summary>
        /// Another int used as a flag, with default 0. Any non-zero value is stored as is.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _isStartOffer = 0;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"isStartOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isStartOffer
        {
            get { return _isStartOffer; }
            set { _isStartOffer = value; }
        }

        /// <summary>
        /// The tweet fields are plain strings and ints with empty or zero defaults. They are
        /// written only when they differ from those defaults.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _tweetAuthorId = "";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"tweetAuthorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tweetAuthorId
        {
            get { return _tweetAuthorId; }
            set { _tweetAuthorId = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _tweetTextId = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"tweetTextId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tweetTextId
        {
            get { return _tweetTextId; }
            set { _tweetTextId = value; }
        }

        /// <summary>
        /// The min and max like counts are separate ints, and nothing here checks that min ≤ max.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _tweetLikesMin = 0;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"tweetLikesMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tweetLikesMin
        {
            get { return _tweetLikesMin; }
            set { _tweetLikesMin = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _tweetLikesMax = 0;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"tweetLikesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tweetLikesMax
        {
            get { return _tweetLikesMax; }
            set { _tweetLikesMax = value; }
        }

        /// <summary>
        /// Holds the nested item records. Unity can serialize this list because SpecialOfferItem is
        /// marked Serializable. protobuf-net writes each element as a length-prefixed embedded
        /// message under tag 24.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private List<SpecialOfferItem> _item = new List<SpecialOfferItem>();
        [global::ProtoBuf.ProtoMember(24, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SpecialOfferItem> item
        {
            // Getter-only, like the other lists. Items are added to or removed from this instance,
            // and deserialization appends to it.
            get { return _item; }
        }

        /// <summary>
        /// A repeated string field written one element per key. An empty string element is still
        /// written, because DefaultValue skipping applies only to single values.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private List<string> _pushNotificationID = new List<string>();
        [global::ProtoBuf.ProtoMember(25, Name = @"pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> pushNotificationID
        {
            get { return _pushNotificationID; }
        }

        /// <summary>
        /// A single string, so unlike pushNotificationID it is omitted when it equals "".
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _pushNotificationI18N = "";
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pushNotificationI18N
        {
            get { return _pushNotificationI18N; }
            set { _pushNotificationI18N = value; }
        }

        /// <summary>
        /// Field numbers 27 to 36 are not used by this class. Data carrying those tags is not lost:
        /// it goes to the extension object and is written back out on save.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _displayPriority = 0;
        /// <summary>
        /// Key (37 &lt;&lt; 3) | 0 = 296 needs two varint bytes. With the default of 0, the field
        /// is omitted entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"displayPriority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int displayPriority
        {
            get { return _displayPriority; }
            set { _displayPriority = value; }
        }

        /// <summary>
        /// Explicit implementation of IExtensible, so it is reachable only through the interface.
        /// protobuf-net calls it to store fields whose tags this class does not declare and to
        /// re-emit them when it serializes.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by ref so the helper can create the buffer on first use when
            // createIfMissing is true. When it is false and nothing was ever stored, the field
            // stays null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Nested inside SpecialOffer, so its C# name is SpecialOffer.SpecialOfferItem. The
        /// contract Name gives it the shorter message name for schema output, which does not affect
        /// the wire bytes.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SpecialOfferItem")]
        public class SpecialOfferItem : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Same null-test conversion as the outer class, so if (item) checks only the
            /// reference.
            /// </summary>
            public static implicit operator bool(SpecialOfferItem exists)
            {
                return exists != null;
            }

            /// <summary>
            /// Per-item extension storage, kept apart from the parent offer's own storage. It is
            /// not serialized by Unity.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            [global::UnityEngine.SerializeField]
            private int _amount = 0;
            /// <summary>
            /// The item's field numbers restart at 1 because an embedded message has its own
            /// numbering, separate from the parent's tags.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int amount
            {
                get { return _amount; }
                set { _amount = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _icon = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string icon
            {
                get { return _icon; }
                set { _icon = value; }
            }

            /// <summary>
            /// An int with default 0. Like amount, it is omitted from protobuf output when zero.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private int _nbMatches = 0;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nbMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbMatches
            {
                get { return _nbMatches; }
                set { _nbMatches = value; }
            }

            /// <summary>
            /// A string identifier, empty by default and omitted when empty.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private string _chestSpecialID = "";
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"chestSpecialID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string chestSpecialID
            {
                get { return _chestSpecialID; }
                set { _chestSpecialID = value; }
            }

            /// <summary>
            /// The enum default here must agree with the DefaultValue attribute. An item whose
            /// typeItem equals HC writes nothing for this tag, and an item read without the tag
            /// gets HC from the initializer.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private EffectTypes _typeItem = EffectTypes.HC;
            /// <summary>
            /// The enum is written as a varint of its numeric value, the same way as the int
            /// fields.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"typeItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(EffectTypes.HC)]
            public EffectTypes typeItem
            {
                get { return _typeItem; }
                set { _typeItem = value; }
            }

            /// <summary>
            /// Same extension hook as the outer class, but it works on this item's own field.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }

    /// <summary>
    /// A top-level contract separate from SpecialOffer, so its field numbers start again at 1. It
    /// ties to an offer only through the specialOfferID string.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SpecialOfferLayoutConfig")]
    public class SpecialOfferLayoutConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null-test conversion: if (config) is true for any non-null instance, whatever its field
        /// values.
        /// </summary>
        public static implicit operator bool(SpecialOfferLayoutConfig exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Extension storage for unknown tags. It is not kept by Unity serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A plain string key. Nothing here checks that it matches any SpecialOffer.offerUniqueID.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _specialOfferID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"specialOfferID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string specialOfferID
        {
            get { return _specialOfferID; }
            set { _specialOfferID = value; }
        }

        /// <summary>
        /// Int flags with default 0. Any non-zero value is stored unchanged.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _useNewLayout = 0;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"useNewLayout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int useNewLayout
        {
            get { return _useNewLayout; }
            set { _useNewLayout = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _useTemplateCenter = 0;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"useTemplateCenter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int useTemplateCenter
        {
            get { return _useTemplateCenter; }
            set { _useTemplateCenter = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topLeftLogoID = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"topLeftLogoID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topLeftLogoID
        {
            get { return _topLeftLogoID; }
            set { _topLeftLogoID = value; }
        }

        /// <summary>
        /// Colours are kept as raw strings. No format is parsed or validated here, and an empty
        /// string, the default, is not written to the protobuf output.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _topBackgroundColor = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"topBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topBackgroundColor
        {
            get { return _topBackgroundColor; }
            set { _topBackgroundColor = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topGradientColor = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"topGradientColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topGradientColor
        {
            get { return _topGradientColor; }
            set { _topGradientColor = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topTitleID = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"topTitleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topTitleID
        {
            get { return _topTitleID; }
            set { _topTitleID = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topTitleColor = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"topTitleColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topTitleColor
        {
            get { return _topTitleColor; }
            set { _topTitleColor = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topNamePackID = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"topNamePackID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topNamePackID
        {
            get { return _topNamePackID; }
            set { _topNamePackID = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topNamePackColor = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"topNamePackColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topNamePackColor
        {
            get { return _topNamePackColor; }
            set { _topNamePackColor = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topRightLogoColor = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"topRightLogoColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topRightLogoColor
        {
            get { return _topRightLogoColor; }
            set { _topRightLogoColor = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topRightLogoTextTopID = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"topRightLogoTextTopID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topRightLogoTextTopID
        {
            get { return _topRightLogoTextTopID; }
            set { _topRightLogoTextTopID = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topRightLogoTextTopColor = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"topRightLogoTextTopColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topRightLogoTextTopColor
        {
            get { return _topRightLogoTextTopColor; }
            set { _topRightLogoTextTopColor = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topRightLogoTextBotID = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"topRightLogoTextBotID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topRightLogoTextBotID
        {
            get { return _topRightLogoTextBotID; }
            set { _topRightLogoTextBotID = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _topRightLogoTextBotColor = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"topRightLogoTextBotColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topRightLogoTextBotColor
        {
            get { return _topRightLogoTextBotColor; }
            set { _topRightLogoTextBotColor = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _middleBackgroundID = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"middleBackgroundID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string middleBackgroundID
        {
            get { return _middleBackgroundID; }
            set { _middleBackgroundID = value; }
        }

        /// <summary>
        /// Enum default NO_POSITION, matched by the attribute below. A config read without this tag
        /// reports NO_POSITION.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private SpecialOfferPosition _middleItemsPosition = SpecialOfferPosition.NO_POSITION;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"middleItemsPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SpecialOfferPosition.NO_POSITION)]
        public SpecialOfferPosition middleItemsPosition
        {
            get { return _middleItemsPosition; }
            set { _middleItemsPosition = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _bottomBackgroundColor = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"bottomBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bottomBackgroundColor
        {
            get { return _bottomBackgroundColor; }
            set { _bottomBackgroundColor = value; }
        }

        /// <summary>
        /// Uses the same enum and default as middleItemsPosition, with its own field number 19.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private SpecialOfferPosition _bottomTextPosition = SpecialOfferPosition.NO_POSITION;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"bottomTextPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SpecialOfferPosition.NO_POSITION)]
        public SpecialOfferPosition bottomTextPosition
        {
            get { return _bottomTextPosition; }
            set { _bottomTextPosition = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _bottomTextColor = "";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"bottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bottomTextColor
        {
            get { return _bottomTextColor; }
            set { _bottomTextColor = value; }
        }

        /// <summary>
        /// A string with default "". Despite the name, it is stored and serialized as text, not as
        /// a number.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _truePackIDPrice = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"truePackIDPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string truePackIDPrice
        {
            get { return _truePackIDPrice; }
            set { _truePackIDPrice = value; }
        }

        /// <summary>
        /// An int with default 0. A value of 0 is indistinguishable on the wire from an unset
        /// field.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _truePackLeft = 0;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"truePackLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int truePackLeft
        {
            get { return _truePackLeft; }
            set { _truePackLeft = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _thematicImageID = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"thematicImageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thematicImageID
        {
            get { return _thematicImageID; }
            set { _thematicImageID = value; }
        }

        /// <summary>
        /// Third position field using the same enum and default. The tag is 24, which costs a
        /// two-byte key like every tag from 16 up.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private SpecialOfferPosition _thematicImagePosition = SpecialOfferPosition.NO_POSITION;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"thematicImagePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SpecialOfferPosition.NO_POSITION)]
        public SpecialOfferPosition thematicImagePosition
        {
            get { return _thematicImagePosition; }
            set { _thematicImagePosition = value; }
        }

        /// <summary>
        /// The last declared field at tag 25. A new field should take an unused number rather than
        /// reuse one that is already assigned.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _worldMapNotifID = "";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"worldMapNotifID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string worldMapNotifID
        {
            get { return _worldMapNotifID; }
            set { _worldMapNotifID = value; }
        }

        /// <summary>
        /// Same extension hook as the other two classes, working on this config's own field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
