#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LorriTra.DataModel
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameState")]
    public partial class GameState : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Unknown-field buffer for the root message. It stays null until GetExtensionObject is
        /// called with createIfMissing true, which protobuf-net does when it reads a tag that no
        /// member of GameState claims. The bytes of such fields are kept here and written back out
        /// on the next save, so data written by a schema with extra members survives a
        /// load-and-save cycle instead of being silently dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoContract(Name=@"AssetBundleConfig")]
        [global::System.Serializable]
        public partial class AssetBundleConfig : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// One asset bundle description made of three strings;
            /// SegmentationData.serverAssetBundles (tag 14) keeps a list of them. The empty
            /// constructor lets protobuf-net and Unity create instances, and it leaves all three
            /// strings at their empty-string initializers, so a new entry never returns null from
            /// any getter.
            /// </summary>
            public AssetBundleConfig() {}

            /// <summary>
            /// Tag 1, written as a length-prefixed UTF-8 string. IsRequired is false and the
            /// declared default is the empty string, so protobuf-net writes nothing while filename
            /// is "", and a stream lacking tag 1 leaves the initializer's "" in place; an empty
            /// name and an absent one therefore read back identically.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string filename
            {
                get { return _filename; }
                set { _filename = value; }
            }

            /// <summary>
            /// Tag 2. The setter stores the text exactly as given: this class neither joins it with
            /// filename or assetName nor checks that it is a well-formed URL, so any such handling
            /// belongs to the code that reads it. An empty value is skipped on write like the other
            /// strings here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string baseURL
            {
                get { return _baseURL; }
                set { _baseURL = value; }
            }

            /// <summary>
            /// Tag 3, the third independent string of the entry. Nothing ties it to filename; two
            /// entries may share an assetName or a filename, and the list that holds them does not
            /// check for duplicates.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"assetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string assetName
            {
                get { return _assetName; }
                set { _assetName = value; }
            }

            /// <summary>
            /// Starts as "" rather than null, so reading filename on a freshly built object gives
            /// an empty string. [SerializeField] makes Unity's serializer store this private field
            /// even though only the property is public.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _filename = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _baseURL = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _assetName = "";


            /// <summary>
            /// Per-instance unknown-field buffer with the same role as the root's: null until
            /// protobuf-net meets a tag this class does not define, then kept so those bytes are
            /// re-emitted on save.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit IExtensible implementation, reachable only through the interface. The field
            /// is passed by ref so Extensible.GetExtensionObject can allocate the buffer on first
            /// need and store it back into this instance; with createIfMissing false it only
            /// returns the current buffer, which may still be null.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Lets a reference be used directly as a condition: if (config) is false for null and
            /// true for any instance, whatever its strings hold, so an entry whose three strings
            /// are all empty still counts as present.
            /// </summary>
            public static implicit operator bool(AssetBundleConfig exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"AchievementData")]
        [global::System.Serializable]
        public partial class AchievementData : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// One achievement's saved progress; GameState.achievementData (tag 78) keeps a list of
            /// these. Nothing in this class links entries together, so two records with the same
            /// achievementId can coexist in that list unless the code that fills it prevents it.
            /// </summary>
            public AchievementData() {}

            /// <summary>
            /// Tag 1 and the natural key of the record. An empty id is not written and reads back
            /// as "", so a record saved with no id cannot be told apart from one whose id was
            /// cleared.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"achievementId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string achievementId
            {
                get { return _achievementId; }
                set { _achievementId = value; }
            }

            /// <summary>
            /// Declared before the other flags but numbered 5; the tag, not the position in the
            /// source, identifies the value on the wire, and protobuf-net emits members in tag
            /// order, so in the stream this flag follows achievementRewardCollected (tag 4). false
            /// equals the declared default and is not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"achievementActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool achievementActive
            {
                get { return _achievementActive; }
                set { _achievementActive = value; }
            }

            /// <summary>
            /// Tag 2, a one-byte varint 0 or 1 when present. Only true is ever emitted, since false
            /// matches the default; a save where achievementDone is false and one where the field
            /// never existed decode to the same state.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"achievementDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool achievementDone
            {
                get { return _achievementDone; }
                set { _achievementDone = value; }
            }

            /// <summary>
            /// Tag 3 with FixedSize, so any non-zero value costs the key byte plus exactly four
            /// data bytes (wire type 5); 0.75f, for example, takes five bytes. 0f equals the
            /// default and is omitted. No range is enforced, so values above 1 or below 0 are
            /// stored as given.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"achievementProgress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float achievementProgress
            {
                get { return _achievementProgress; }
                set { _achievementProgress = value; }
            }

            /// <summary>
            /// Tag 4. Independent of achievementDone: the setter does not check it, so a record can
            /// hold rewardCollected true while done is false if a caller sets them that way.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"achievementRewardCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool achievementRewardCollected
            {
                get { return _achievementRewardCollected; }
                set { _achievementRewardCollected = value; }
            }

            /// <summary>
            /// Tag 6, another flag that is written only when true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"allScreenAnimationPlayed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool allScreenAnimationPlayed
            {
                get { return _allScreenAnimationPlayed; }
                set { _allScreenAnimationPlayed = value; }
            }

            /// <summary>
            /// Tag 7. Like the other flags it defaults to false, so a record that has never failed
            /// writes no bytes for it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hasFailed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool hasFailed
            {
                get { return _hasFailed; }
                set { _hasFailed = value; }
            }

            /// <summary>
            /// Tag 8 as a plain varint: 5 encodes in one byte, 300 in two (0xAC 0x02), while any
            /// negative int is sign-extended to 64 bits and takes ten bytes. 0 is the default and
            /// is left out.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"savedArgInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int savedArgInt
            {
                get { return _savedArgInt; }
                set { _savedArgInt = value; }
            }

            /// <summary>
            /// Tag 9, a repeated string with no setter. Each element is written as its own tag-9
            /// record in list order, and reading adds the decoded items to the list this instance
            /// already holds, so the order of arguments is the same after a round trip.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, Name=@"savedArgsString")]
            public global::System.Collections.Generic.List<string> savedArgsString
            {
                get { return _savedArgsString; }
            }

            /// <summary>
            /// Tag 10, repeated int in TwosComplement. No packing is requested, so every element
            /// carries its own key byte: the list [1, 2, 3] costs six bytes (three keys, three
            /// one-byte values). The list is created with the object and cannot be replaced, so
            /// callers change it in place.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, Name=@"savedArgsInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> savedArgsInt
            {
                get { return _savedArgsInt; }
            }

            /// <summary>
            /// Tag 11, a string stored as given; empty is the default and is not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dailyAchievementRandomChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string dailyAchievementRandomChest
            {
                get { return _dailyAchievementRandomChest; }
                set { _dailyAchievementRandomChest = value; }
            }
            /// <summary>
            /// Tag 12, a second integer argument that sits beside savedArgInt; it uses the same
            /// varint encoding, so small positive values cost one or two bytes and negatives cost
            /// ten.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dailyValidationArgInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int dailyValidationArgInt
            {
                get { return _dailyValidationArgInt; }
                set { _dailyValidationArgInt = value; }
            }
            /// <summary>
            /// Initialized to "" so the achievementId getter never yields null on an object built
            /// through a constructor.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _achievementId = "";


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _achievementActive = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _achievementDone = default(bool);


            /// <summary>
            /// Starts at 0f, the same value the property declares as its default, so an achievement
            /// with no progress produces no tag-3 bytes at all.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(float))]
             [UnityEngine.SerializeField]
             private float _achievementProgress = default(float);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _achievementRewardCollected = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _allScreenAnimationPlayed = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _hasFailed = default(bool);


            /// <summary>
            /// Starts at 0, the property's default, so savedArgInt is only written once a caller
            /// sets it to something else.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _savedArgInt = default(int);


             /// <summary>
             /// Allocated at construction, so savedArgsString does not return null on objects built
             /// through a constructor, and deserialization appends into this same instance.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<string> _savedArgsString = new System.Collections.Generic.List<string>();


             /// <summary>
             /// Allocated up front for the same reason as the string list; the int list is filled
             /// in place and never swapped.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<int> _savedArgsInt = new System.Collections.Generic.List<int>();


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _dailyAchievementRandomChest = "";


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _dailyValidationArgInt = default(int);


            /// <summary>
            /// Unknown-field buffer for one achievement record, created lazily by protobuf-net.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Same lazy allocation as the other classes: the ref lets the library store a newly
            /// made buffer back into extensionObject.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a record: if (data) is true for any non-null AchievementData, even one
            /// whose every field is still at its default.
            /// </summary>
            public static implicit operator bool(AchievementData exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"AdsUnitData")]
        [global::System.Serializable]
        public partial class AdsUnitData : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Ad-related counters grouped by category. Five categories (Staff, Training, Energy,
            /// HardCurrency, SoftCurrency) each get a ticks value, an index and a timer-start ticks
            /// value; the daily view counts add two further names (InterWordMap, InterPostMatch)
            /// that have no ticks or index of their own. GameState.adsUnitData (tag 62) holds a
            /// single instance and is null until something assigns it.
            /// </summary>
            public AdsUnitData() {}

            /// <summary>
            /// Tag 1, a long written as a varint. Each seven bits of magnitude add a byte, so
            /// 1,000,000 takes three bytes, values near 2^63 take nine, and any negative value
            /// takes ten. 0 is the default and is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ticksStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long ticksStaff
            {
                get { return _ticksStaff; }
                set { _ticksStaff = value; }
            }

            /// <summary>
            /// Tag 2, the index paired with ticksStaff. The two are separate fields; nothing here
            /// keeps them consistent or bounds the index.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"indexStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int indexStaff
            {
                get { return _indexStaff; }
                set { _indexStaff = value; }
            }

            /// <summary>
            /// Tag 3, the Training counterpart of ticksStaff, encoded the same way.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ticksTraining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksTraining
            {
                get { return _ticksTraining; }
                set { _ticksTraining = value; }
            }

            /// <summary>
            /// Tag 4, index for the Training category.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"indexTraining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int indexTraining
            {
                get { return _indexTraining; }
                set { _indexTraining = value; }
            }

            /// <summary>
            /// Tag 5, ticks value for the Energy category.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ticksEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksEnergy
            {
                get { return _ticksEnergy; }
                set { _ticksEnergy = value; }
            }

            /// <summary>
            /// Tag 6, index for the Energy category; tags 1 to 6 cover the first three categories
            /// as ticks/index pairs.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"indexEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int indexEnergy
            {
                get { return _indexEnergy; }
                set { _indexEnergy = value; }
            }

            /// <summary>
            /// Tag 10 although it is declared right after tag 6: the timer starts of the first
            /// three categories hold 7 to 9. Wire identity follows these numbers, so moving a
            /// declaration changes nothing for old saves, whereas renumbering would make them
            /// decode into the wrong member.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ticksHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksHardCurrency
            {
                get { return _ticksHardCurrency; }
                set { _ticksHardCurrency = value; }
            }

            /// <summary>
            /// Tag 11, index for the HardCurrency category.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"indexHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int indexHardCurrency
            {
                get { return _indexHardCurrency; }
                set { _indexHardCurrency = value; }
            }

            /// <summary>
            /// Tag 12, ticks value for the SoftCurrency category.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ticksSoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksSoftCurrency
            {
                get { return _ticksSoftCurrency; }
                set { _ticksSoftCurrency = value; }
            }

            /// <summary>
            /// Tag 13, index for the SoftCurrency category, the last of the ticks/index pairs.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"indexSoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int indexSoftCurrency
            {
                get { return _indexSoftCurrency; }
                set { _indexSoftCurrency = value; }
            }

            /// <summary>
            /// Tag 7, timer-start ticks for Staff. It is stored separately from ticksStaff, so any
            /// elapsed-time figure is computed by callers from the two values, not here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ticksStaffTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksStaffTimerStart
            {
                get { return _ticksStaffTimerStart; }
                set { _ticksStaffTimerStart = value; }
            }

            /// <summary>
            /// Tag 8, timer start for Training.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ticksTrainingTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksTrainingTimerStart
            {
                get { return _ticksTrainingTimerStart; }
                set { _ticksTrainingTimerStart = value; }
            }

            /// <summary>
            /// Tag 9, timer start for Energy.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ticksEnergyTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksEnergyTimerStart
            {
                get { return _ticksEnergyTimerStart; }
                set { _ticksEnergyTimerStart = value; }
            }

            /// <summary>
            /// Tag 14, timer start for HardCurrency; these two later categories have their timer
            /// starts at 14 and 15 rather than next to 7 to 9.
            /// </summary>
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ticksHardCurrencyTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksHardCurrencyTimerStart
            {
                get { return _ticksHardCurrencyTimerStart; }
                set { _ticksHardCurrencyTimerStart = value; }
            }

            /// <summary>
            /// Tag 15, the highest tag in this class whose key still fits in one byte: (15 &lt;&lt;
            /// 3) | 0 = 120.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ticksSoftCurrencyTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ticksSoftCurrencyTimerStart
            {
                get { return _ticksSoftCurrencyTimerStart; }
                set { _ticksSoftCurrencyTimerStart = value; }
            }

            /// <summary>
            /// Tag 16, the first member whose key needs two bytes: (16 &lt;&lt; 3) | 0 = 128,
            /// written as 0x80 0x01. Every later tag in this class pays that extra byte whenever it
            /// is written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"lastDayTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long lastDayTicks
            {
                get { return _lastDayTicks; }
                set { _lastDayTicks = value; }
            }

            /// <summary>
            /// Tag 17. A per-day view count, but nothing in this class resets it when lastDayTicks
            /// changes; clearing it is up to whoever writes these properties.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"nbViewsForDayStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbViewsForDayStaff
            {
                get { return _nbViewsForDayStaff; }
                set { _nbViewsForDayStaff = value; }
            }

            /// <summary>
            /// Tag 18, the Training view count for the day.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"nbViewsForDayTraining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbViewsForDayTraining
            {
                get { return _nbViewsForDayTraining; }
                set { _nbViewsForDayTraining = value; }
            }

            /// <summary>
            /// Tag 19, the Energy view count.
            /// </summary>
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nbViewsForDayEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbViewsForDayEnergy
            {
                get { return _nbViewsForDayEnergy; }
                set { _nbViewsForDayEnergy = value; }
            }

            /// <summary>
            /// Tag 20, the HardCurrency view count.
            /// </summary>
            [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nbViewsForDayHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbViewsForDayHardCurrency
            {
                get { return _nbViewsForDayHardCurrency; }
                set { _nbViewsForDayHardCurrency = value; }
            }

            /// <summary>
            /// Tag 21, the SoftCurrency view count, the last of the five category counts.
            /// </summary>
            [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"nbViewsForDaySoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbViewsForDaySoftCurrency
            {
                get { return _nbViewsForDaySoftCurrency; }
                set { _nbViewsForDaySoftCurrency = value; }
            }

            /// <summary>
            /// Tag 22, a view count that has no ticks, index or timer field of its own in this
            /// class.
            /// </summary>
            [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"nbViewsForDayInterWordMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbViewsForDayInterWordMap
            {
                get { return _nbViewsForDayInterWordMap; }
                set { _nbViewsForDayInterWordMap = value; }
            }

            /// <summary>
            /// Tag 23, a second count of the same kind as nbViewsForDayInterWordMap, likewise
            /// standalone.
            /// </summary>
            [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"nbViewsForDayInterPostMatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbViewsForDayInterPostMatch
            {
                get { return _nbViewsForDayInterPostMatch; }
                set { _nbViewsForDayInterPostMatch = value; }
            }

            /// <summary>
            /// Tag 24, a plain int with no range check; 0 is the default and is not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"postUpdateBuffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int postUpdateBuffer
            {
                get { return _postUpdateBuffer; }
                set { _postUpdateBuffer = value; }
            }

            /// <summary>
            /// Tag 25, an int counter of matches; the setter stores any value, including negatives,
            /// which would cost ten bytes on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"matchToWaitBeforeNextInter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int matchToWaitBeforeNextInter
            {
                get { return _matchToWaitBeforeNextInter; }
                set { _matchToWaitBeforeNextInter = value; }
            }
            /// <summary>
            /// Starts at 0, so a fresh instance writes none of the ticks fields until a caller sets
            /// them.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksStaff = default(long);


            /// <summary>
            /// Index fields start at 0 as well, matching the property default, so a zero index is
            /// never written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _indexStaff = default(int);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksTraining = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _indexTraining = default(int);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksEnergy = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _indexEnergy = default(int);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksHardCurrency = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _indexHardCurrency = default(int);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksSoftCurrency = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _indexSoftCurrency = default(int);


            /// <summary>
            /// Timer-start fields begin at 0; callers that need to tell "never started" from a real
            /// start must do so from that 0.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksStaffTimerStart = default(long);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksTrainingTimerStart = default(long);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksEnergyTimerStart = default(long);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksHardCurrencyTimerStart = default(long);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _ticksSoftCurrencyTimerStart = default(long);


            /// <summary>
            /// Starts at 0 like the other longs.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _lastDayTicks = default(long);


            /// <summary>
            /// The view counts all start at 0, so a new day with no views produces no bytes for
            /// them.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbViewsForDayStaff = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbViewsForDayTraining = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbViewsForDayEnergy = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbViewsForDayHardCurrency = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbViewsForDaySoftCurrency = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbViewsForDayInterWordMap = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbViewsForDayInterPostMatch = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _postUpdateBuffer = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _matchToWaitBeforeNextInter = default(int);


            /// <summary>
            /// Lazily created unknown-field buffer for the ad data.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface method: the ref lets the library store a buffer it creates back
            /// into this instance.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// if (adsUnit) is false only for null; since GameState does not create this object in
            /// its constructor, this test is how callers can tell it has not been set yet.
            /// </summary>
            public static implicit operator bool(AdsUnitData exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"AppRatingPopupStatus")]
        [global::System.Serializable]
        public partial class AppRatingPopupStatus : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// State for the app rating popup, referenced by GameState.appRatingPopupStatus (tag
            /// 16). That property is not filled by the GameState constructor, so it stays null
            /// until assigned or read from a save that contains it.
            /// </summary>
            public AppRatingPopupStatus() {}

            /// <summary>
            /// Tag 1, an int rather than a long, so whatever time unit callers store here must fit
            /// in 32 bits. 0 is the default and is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastDisplayTimeRatingPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lastDisplayTimeRatingPopup
            {
                get { return _lastDisplayTimeRatingPopup; }
                set { _lastDisplayTimeRatingPopup = value; }
            }

            /// <summary>
            /// Tag 2, a match count recorded beside the time above; the two are independent fields.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastDisplayMatchesNumberRatingPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int lastDisplayMatchesNumberRatingPopup
            {
                get { return _lastDisplayMatchesNumberRatingPopup; }
                set { _lastDisplayMatchesNumberRatingPopup = value; }
            }

            /// <summary>
            /// Tag 3, written only when true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hasDisplayedAppRatingPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool hasDisplayedAppRatingPopup
            {
                get { return _hasDisplayedAppRatingPopup; }
                set { _hasDisplayedAppRatingPopup = value; }
            }

            /// <summary>
            /// Tag 4, a display counter; nothing here increments it, so it changes only when a
            /// caller sets it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"numberOfDisplayTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int numberOfDisplayTimes
            {
                get { return _numberOfDisplayTimes; }
                set { _numberOfDisplayTimes = value; }
            }

            /// <summary>
            /// Tag 5. Stored independently of numberOfDisplayTimes; this class does not enforce any
            /// link between them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"neverAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool neverAskAgain
            {
                get { return _neverAskAgain; }
                set { _neverAskAgain = value; }
            }

            /// <summary>
            /// Tag 6, an int with no range check. Because 0 is both the default and the value that
            /// is not written, a stored rating of 0 and a rating never set read back the same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"userRating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int userRating
            {
                get { return _userRating; }
                set { _userRating = value; }
            }
            /// <summary>
            /// The int fields start at 0, the same values the properties declare as defaults, so a
            /// popup that was never shown produces an empty message.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastDisplayTimeRatingPopup = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastDisplayMatchesNumberRatingPopup = default(int);


            /// <summary>
            /// Starts false, matching the property default.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _hasDisplayedAppRatingPopup = default(bool);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _numberOfDisplayTimes = default(int);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _neverAskAgain = default(bool);


            /// <summary>
            /// Starts at 0, the same as an absent tag 6.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _userRating = default(int);


            /// <summary>
            /// Unknown-field buffer for the rating popup state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit IExtensible member; the library allocates the buffer through the ref on
            /// first need.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the popup state, true for any instance regardless of its counters.
            /// </summary>
            public static implicit operator bool(AppRatingPopupStatus exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"CareerHistory")]
        [global::System.Serializable]
        public partial class CareerHistory : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Record of one finished career: its calendar, match stats, the player profile kept
            /// from that time, most-faced opponents, last season and week, rank history and levels.
            /// GameState.careerHistory (tag 45) collects these. GameState also has
            /// calendarTournaments, matchFactsCareer and bestTennisLevel with the same types, and
            /// nothing in this class copies values between them and these fields.
            /// </summary>
            public CareerHistory() {}

            /// <summary>
            /// Tag 1, a repeated nested message: each TournamentCalendarSave is written as its own
            /// length-prefixed record under tag 1, in list order.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"calendarTournaments")]
            public global::System.Collections.Generic.List<TournamentCalendarSave> calendarTournaments
            {
                get { return _calendarTournaments; }
            }

            /// <summary>
            /// Tag 2, repeated MatchFactsStats. Without reference tracking, an object that also
            /// appears in GameState.matchFactsCareer is written twice and comes back as two
            /// separate objects.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"matchFactsCareer")]
            public global::System.Collections.Generic.List<MatchFactsStats> matchFactsCareer
            {
                get { return _matchFactsCareer; }
            }

            /// <summary>
            /// Tag 3, a nested PlayerProfile. null matches the declared default and is not written,
            /// and an absent tag 3 leaves the field null, so readers must test it before use.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"oldPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public PlayerProfile oldPlayer
            {
                get { return _oldPlayer; }
                set { _oldPlayer = value; }
            }

            /// <summary>
            /// Tag 4, repeated MostFacedOpponent entries; each one carries its own nested
            /// PlayerProfile, which is written in full inside the entry.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"mostFacedOpponents")]
            public global::System.Collections.Generic.List<MostFacedOpponent> mostFacedOpponents
            {
                get { return _mostFacedOpponents; }
            }

            /// <summary>
            /// Tag 5, the season value at the end of this career; 0 is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lastSeason
            {
                get { return _lastSeason; }
                set { _lastSeason = value; }
            }

            /// <summary>
            /// Tag 6, the week paired with lastSeason.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int lastWeek
            {
                get { return _lastWeek; }
                set { _lastWeek = value; }
            }

            /// <summary>
            /// Tag 7, a long varint; large positive values take up to nine bytes.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"restartDateTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long restartDateTicks
            {
                get { return _restartDateTicks; }
                set { _restartDateTicks = value; }
            }

            /// <summary>
            /// Tag 8, a four-byte float; 0f is skipped.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(float))]
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bestTennisLevel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float bestTennisLevel
            {
                get { return _bestTennisLevel; }
                set { _bestTennisLevel = value; }
            }

            /// <summary>
            /// Tag 9, also FixedSize; the class does not compare it with bestTennisLevel, so
            /// endTennisLevel can be higher if a caller stores it that way.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(float))]
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"endTennisLevel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float endTennisLevel
            {
                get { return _endTennisLevel; }
                set { _endTennisLevel = value; }
            }

            /// <summary>
            /// Tag 10, repeated int without packing. Order is kept, so [120, 85, 40] reads back as
            /// [120, 85, 40] and an index into the list means the same entry after reload; each
            /// element costs one key byte plus its varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, Name=@"rankHistory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> rankHistory
            {
                get { return _rankHistory; }
            }

            /// <summary>
            /// Tag 11, an int that is stored independently of rankHistory; nothing recomputes it
            /// from the list.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"bestRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int bestRank
            {
                get { return _bestRank; }
                set { _bestRank = value; }
            }

            /// <summary>
            /// Tag 12, a second list of MatchFactsStats. It has the same element type as
            /// matchFactsCareer, and this class performs no compression or conversion between the
            /// two.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12, Name=@"compressedMatchFactsCareer")]
            public global::System.Collections.Generic.List<MatchFactsStats> compressedMatchFactsCareer
            {
                get { return _compressedMatchFactsCareer; }
            }
             /// <summary>
             /// Each list is allocated with the object, so the getters above never return null on
             /// instances built through a constructor.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<TournamentCalendarSave> _calendarTournaments = new System.Collections.Generic.List<TournamentCalendarSave>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<MatchFactsStats> _matchFactsCareer = new System.Collections.Generic.List<MatchFactsStats>();


            /// <summary>
            /// Starts null, matching the property default, so a career without a saved profile
            /// writes no tag 3.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
             [UnityEngine.SerializeField]
             private PlayerProfile _oldPlayer = null;


             /// <summary>
             /// Spelled GameState.MostFacedOpponent here and MostFacedOpponent on the property;
             /// both name the same nested type.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.MostFacedOpponent> _mostFacedOpponents = new System.Collections.Generic.List<GameState.MostFacedOpponent>();


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastSeason = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastWeek = default(int);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _restartDateTicks = default(long);


            [global::System.ComponentModel.DefaultValue(default(float))]
             [UnityEngine.SerializeField]
             private float _bestTennisLevel = default(float);


            [global::System.ComponentModel.DefaultValue(default(float))]
             [UnityEngine.SerializeField]
             private float _endTennisLevel = default(float);


             /// <summary>
             /// Allocated up front, so rank entries can be appended without first creating the
             /// list.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<int> _rankHistory = new System.Collections.Generic.List<int>();


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _bestRank = default(int);


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<MatchFactsStats> _compressedMatchFactsCareer = new System.Collections.Generic.List<MatchFactsStats>();


            /// <summary>
            /// Unknown-field buffer for a career record.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface implementation; allocation happens only when the library asks
            /// with createIfMissing true.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// if (career) is false only for a null reference; an entry with empty lists still
            /// converts to true.
            /// </summary>
            public static implicit operator bool(CareerHistory exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ChestBoughInBank")]
        [global::System.Serializable]
        public partial class ChestBoughInBank : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Purchase count and reset times for one chest in the bank. GameState.listChestsBought
            /// (tag 79) holds a list of these; the list does not enforce one entry per chestID, so
            /// any de-duplication is up to its writers.
            /// </summary>
            public ChestBoughInBank() {}

            /// <summary>
            /// Tag 1, the chest's id string; empty is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chestID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string chestID
            {
                get { return _chestID; }
                set { _chestID = value; }
            }

            /// <summary>
            /// Tag 2, a separate id string; it may be empty while chestID is set, and the two are
            /// not compared here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"campaignChestID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string campaignChestID
            {
                get { return _campaignChestID; }
                set { _campaignChestID = value; }
            }

            /// <summary>
            /// Tag 3, written only when true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isNormalChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool isNormalChest
            {
                get { return _isNormalChest; }
                set { _isNormalChest = value; }
            }

            /// <summary>
            /// Tag 4, the purchase count as a varint; nothing here resets it when a reset time
            /// passes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"numberOfTimeThisChestBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int numberOfTimeThisChestBought
            {
                get { return _numberOfTimeThisChestBought; }
                set { _numberOfTimeThisChestBought = value; }
            }

            /// <summary>
            /// Tag 5, a double. 0.0 matches the default and is omitted; any other value is stored
            /// with full double precision, and this class never compares it with the current time.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timeThisChestWillBeResetted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double timeThisChestWillBeResetted
            {
                get { return _timeThisChestWillBeResetted; }
                set { _timeThisChestWillBeResetted = value; }
            }

            /// <summary>
            /// Tag 6, the counterpart of the previous field, also defaulting to 0.0; the class does
            /// not require it to be earlier than timeThisChestWillBeResetted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastTimeThisChestWasResetted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double lastTimeThisChestWasResetted
            {
                get { return _lastTimeThisChestWasResetted; }
                set { _lastTimeThisChestWasResetted = value; }
            }
            /// <summary>
            /// Starts as "" so chestID never reads null on a new object.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _chestID = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _campaignChestID = "";


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _isNormalChest = default(bool);


            /// <summary>
            /// Starts at 0, so a chest that has never been bought writes no tag 4.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _numberOfTimeThisChestBought = default(int);


            /// <summary>
            /// Both time fields start at 0.0, the same value that is skipped on write.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _timeThisChestWillBeResetted = default(double);


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _lastTimeThisChestWasResetted = default(double);


            /// <summary>
            /// Unknown-field buffer for one chest entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for the chest entry; the ref allows lazy creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a chest entry.
            /// </summary>
            public static implicit operator bool(ChestBoughInBank exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ChestCampaignsSeenInBank")]
        [global::System.Serializable]
        public partial class ChestCampaignsSeenInBank : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A bank campaign the player has seen, with start and hide times, its chest ids and a
            /// seen flag. GameState.listCampaignCurrentlySeen (tag 80) keeps a list of these.
            /// </summary>
            public ChestCampaignsSeenInBank() {}

            /// <summary>
            /// Tag 1, the campaign id; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"campaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string campaignID
            {
                get { return _campaignID; }
                set { _campaignID = value; }
            }

            /// <summary>
            /// Tag 2, a double start time; 0.0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timeThisCampaignStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double timeThisCampaignStarted
            {
                get { return _timeThisCampaignStarted; }
                set { _timeThisCampaignStarted = value; }
            }

            /// <summary>
            /// Tag 3, the hide time. Start and hide times are independent values; nothing here
            /// checks that hide comes after start.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeThisCampaignWillBeHidden", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double timeThisCampaignWillBeHidden
            {
                get { return _timeThisCampaignWillBeHidden; }
                set { _timeThisCampaignWillBeHidden = value; }
            }

            /// <summary>
            /// Tag 4, repeated strings in list order. The ids are plain strings and are not checked
            /// against ChestBoughInBank entries.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"chestIDs")]
            public global::System.Collections.Generic.List<string> chestIDs
            {
                get { return _chestIDs; }
            }

            /// <summary>
            /// Tag 5, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"notificationSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool notificationSeen
            {
                get { return _notificationSeen; }
                set { _notificationSeen = value; }
            }
            /// <summary>
            /// Initialized to "" so campaignID is never null on a fresh entry.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _campaignID = "";


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _timeThisCampaignStarted = default(double);


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _timeThisCampaignWillBeHidden = default(double);


             /// <summary>
             /// Allocated with the object; deserialized ids are added to this list rather than
             /// replacing it.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<string> _chestIDs = new System.Collections.Generic.List<string>();


            /// <summary>
            /// Starts false, the same value as an absent tag 5.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _notificationSeen = default(bool);


            /// <summary>
            /// Unknown-field buffer for a seen campaign.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; the library allocates the buffer through the ref.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a seen-campaign entry.
            /// </summary>
            public static implicit operator bool(ChestCampaignsSeenInBank exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"DailyRewardsInfo")]
        [global::System.Serializable]
        public partial class DailyRewardsInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Daily reward state: whether to show the reward, the consecutive-day count, day
            /// markers, a seed and two reward values. GameState.dailyRewardsInfo (tag 19) refers to
            /// it and is not created by the GameState constructor, so it starts out null.
            /// </summary>
            public DailyRewardsInfo() {}

            /// <summary>
            /// Tag 1, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mustDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool mustDisplay
            {
                get { return _mustDisplay; }
                set { _mustDisplay = value; }
            }

            /// <summary>
            /// Tag 2. The count is only stored here; nothing in this class increments it or resets
            /// it when lastDayTicks moves.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consecutiveDayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int consecutiveDayCount
            {
                get { return _consecutiveDayCount; }
                set { _consecutiveDayCount = value; }
            }

            /// <summary>
            /// Tag 3, a long varint; 0 is the default and is skipped.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastDayTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long lastDayTicks
            {
                get { return _lastDayTicks; }
                set { _lastDayTicks = value; }
            }

            /// <summary>
            /// Tag 4, a stored int seed. Keeping it in the save means the same number is available
            /// after reload; 0 is both the default and unwritten, so a seed of 0 looks the same as
            /// no seed.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tacticsDailyRewardSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int tacticsDailyRewardSeed
            {
                get { return _tacticsDailyRewardSeed; }
                set { _tacticsDailyRewardSeed = value; }
            }

            /// <summary>
            /// Tag 5, an int reward value; the setter accepts any int, and a negative value would
            /// take ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ScDailyRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ScDailyRewardValue
            {
                get { return _ScDailyRewardValue; }
                set { _ScDailyRewardValue = value; }
            }

            /// <summary>
            /// Tag 6, the second reward value, encoded the same way as ScDailyRewardValue.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"HcDailyRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int HcDailyRewardValue
            {
                get { return _HcDailyRewardValue; }
                set { _HcDailyRewardValue = value; }
            }

            /// <summary>
            /// Tag 7, a long day marker separate from lastDayTicks; the two are never compared
            /// here.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unlimitedChestLastDayTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long unlimitedChestLastDayTicks
            {
                get { return _unlimitedChestLastDayTicks; }
                set { _unlimitedChestLastDayTicks = value; }
            }
            /// <summary>
            /// The backing fields start at their defaults (false, 0, 0L), so a fresh object
            /// serializes to an empty message.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _mustDisplay = default(bool);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _consecutiveDayCount = default(int);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _lastDayTicks = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _tacticsDailyRewardSeed = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _ScDailyRewardValue = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _HcDailyRewardValue = default(int);


            /// <summary>
            /// Starts at 0L like lastDayTicks.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _unlimitedChestLastDayTicks = default(long);


            /// <summary>
            /// Unknown-field buffer for the daily reward state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// if (info) is false only when the reference is null; the GameState constructor does
            /// not create this object, so the test is meaningful for loaded saves.
            /// </summary>
            public static implicit operator bool(DailyRewardsInfo exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"DiscountHCInSave")]
        [global::System.Serializable]
        public partial class DiscountHCInSave : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A discount campaign saved for the player: its id, per-item purchase counts in the
            /// nested DiscountsHCBought list, start and end times, a click time and a popup flag.
            /// GameState.discountHCsaved (tag 97) holds one instance, null until assigned.
            /// </summary>
            public DiscountHCInSave() {}
            
            [global::ProtoBuf.ProtoContract(Name=@"DiscountsHCBought")]
            [global::System.Serializable]
            public partial class DiscountsHCBought : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// One item's purchase count inside a discount campaign, nested inside
                /// DiscountHCInSave. It maps newIdItem and oldItem to a count; its tags 1 to 3 are
                /// local to this message and do not clash with the outer class's tags 1 to 6.
                /// </summary>
                public DiscountsHCBought() {}

                /// <summary>
                /// Tag 1 within the nested message; "" is not written.
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newIdItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string newIdItem
                {
                    get { return _newIdItem; }
                    set { _newIdItem = value; }
                }

                /// <summary>
                /// Tag 2, the second item id string; this class does not relate it to newIdItem.
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oldItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string oldItem
                {
                    get { return _oldItem; }
                    set { _oldItem = value; }
                }

                /// <summary>
                /// Tag 3, the count; 0 is omitted, and nothing caps it.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currentAmountBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int currentAmountBought
                {
                    get { return _currentAmountBought; }
                    set { _currentAmountBought = value; }
                }
                /// <summary>
                /// The three fields start at "", "" and 0, so an untouched entry serializes to zero
                /// bytes inside its length-prefixed record.
                /// </summary>
                [global::System.ComponentModel.DefaultValue(default(string))]
                 [UnityEngine.SerializeField]
                 private string _newIdItem = "";


                [global::System.ComponentModel.DefaultValue(default(string))]
                 [UnityEngine.SerializeField]
                 private string _oldItem = "";


                [global::System.ComponentModel.DefaultValue(default(int))]
                 [UnityEngine.SerializeField]
                 private int _currentAmountBought = default(int);


                /// <summary>
                /// Unknown-field buffer for one discount entry.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                /// <summary>
                /// Explicit interface member; allocation is lazy through the ref.
                /// </summary>
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                /// <summary>
                /// Null test for a discount entry.
                /// </summary>
                public static implicit operator bool(DiscountsHCBought exists)
                {
                    return exists != null;
                }
            }
            

            /// <summary>
            /// Tag 1 of the outer campaign message; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"discountCampaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string discountCampaignID
            {
                get { return _discountCampaignID; }
                set { _discountCampaignID = value; }
            }

            /// <summary>
            /// Tag 2, repeated DiscountsHCBought. Each entry becomes a nested length-prefixed
            /// record; nothing enforces one entry per item id.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"currentAmountsBought")]
            public global::System.Collections.Generic.List<DiscountsHCBought> currentAmountsBought
            {
                get { return _currentAmountsBought; }
            }

            /// <summary>
            /// Tag 3, the campaign's start time as a double; 0.0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeThisCampaignStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double timeThisCampaignStarted
            {
                get { return _timeThisCampaignStarted; }
                set { _timeThisCampaignStarted = value; }
            }

            /// <summary>
            /// Tag 4, the end time; the class does not check it against the start time.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timeThisCampaignEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double timeThisCampaignEnd
            {
                get { return _timeThisCampaignEnd; }
                set { _timeThisCampaignEnd = value; }
            }

            /// <summary>
            /// Tag 5, a double time value for the last feedback click; 0.0 is skipped.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"feedbackHasBeenClickedLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double feedbackHasBeenClickedLastTime
            {
                get { return _feedbackHasBeenClickedLastTime; }
                set { _feedbackHasBeenClickedLastTime = value; }
            }

            /// <summary>
            /// Tag 6, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"popUpDisplayedOnce", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool popUpDisplayedOnce
            {
                get { return _popUpDisplayedOnce; }
                set { _popUpDisplayedOnce = value; }
            }
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _discountCampaignID = "";


             /// <summary>
             /// Allocated with the object so purchase entries can be appended straight away.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<DiscountsHCBought> _currentAmountsBought = new System.Collections.Generic.List<DiscountsHCBought>();


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _timeThisCampaignStarted = default(double);


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _timeThisCampaignEnd = default(double);


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _feedbackHasBeenClickedLastTime = default(double);


            /// <summary>
            /// Starts false, the same value as an absent tag 6.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _popUpDisplayedOnce = default(bool);


            /// <summary>
            /// Unknown-field buffer for the discount campaign.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the saved discount campaign.
            /// </summary>
            public static implicit operator bool(DiscountHCInSave exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"FacebookLikePopupStatus")]
        [global::System.Serializable]
        public partial class FacebookLikePopupStatus : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// State of the Facebook like popup; SocialInfo.facebookLikePopupStatus (tag 25) holds
            /// it and starts out null.
            /// </summary>
            public FacebookLikePopupStatus() {}

            /// <summary>
            /// Tag 1, a display counter; 0 is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"numberOfDisplayTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int numberOfDisplayTimes
            {
                get { return _numberOfDisplayTimes; }
                set { _numberOfDisplayTimes = value; }
            }

            /// <summary>
            /// Tag 2, written only when true; it is independent of the counter above.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"neverAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool neverAskAgain
            {
                get { return _neverAskAgain; }
                set { _neverAskAgain = value; }
            }

            /// <summary>
            /// Tag 3, a count of weeks as an int; the setter stores any value, and nothing here
            /// decrements it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weekToWaitBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int weekToWaitBeforeDisplay
            {
                get { return _weekToWaitBeforeDisplay; }
                set { _weekToWaitBeforeDisplay = value; }
            }
            /// <summary>
            /// All three fields start at their defaults, so a popup that was never shown
            /// contributes an empty nested message.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _numberOfDisplayTimes = default(int);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _neverAskAgain = default(bool);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _weekToWaitBeforeDisplay = default(int);


            /// <summary>
            /// Unknown-field buffer for the like popup state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; the ref lets the library store a new buffer.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the like popup state.
            /// </summary>
            public static implicit operator bool(FacebookLikePopupStatus exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"Flow")]
        [global::System.Serializable]
        public partial class Flow : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Progress markers for the game's flow: the last end-of-season shown, the last energy
            /// update, the last weekly update and the season/week of the last new-week event. It is
            /// one of the six objects the GameState constructor creates, so GameState.flow is
            /// non-null on a fresh state.
            /// </summary>
            public Flow() {}

            /// <summary>
            /// Tag 1 with ZigZag encoding, which maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 31): -1
            /// becomes 1, 1 becomes 2, -2 becomes 3. A -1 therefore costs one byte instead of the
            /// ten bytes a negative takes under TwosComplement. 0 is the default and is skipped.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastEndOfSeasonShown", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int lastEndOfSeasonShown
            {
                get { return _lastEndOfSeasonShown; }
                set { _lastEndOfSeasonShown = value; }
            }

            /// <summary>
            /// Tag 2, a long in TwosComplement rather than ZigZag, so a negative value here would
            /// take ten bytes while positive values grow by one byte per seven bits.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastPlayerEnergyUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long lastPlayerEnergyUpdate
            {
                get { return _lastPlayerEnergyUpdate; }
                set { _lastPlayerEnergyUpdate = value; }
            }

            /// <summary>
            /// Tag 3, ZigZag like tag 1; a value of 52 becomes 104 and still fits in one byte.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastWeekUpdatePerformed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int lastWeekUpdatePerformed
            {
                get { return _lastWeekUpdatePerformed; }
                set { _lastWeekUpdatePerformed = value; }
            }

            /// <summary>
            /// Tag 4, ZigZag; stored separately from lastNewWeekStartEventWeekNb, and the pair is
            /// only meaningful together to whoever reads it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastNewWeekStartEventSeasonNb", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int lastNewWeekStartEventSeasonNb
            {
                get { return _lastNewWeekStartEventSeasonNb; }
                set { _lastNewWeekStartEventSeasonNb = value; }
            }

            /// <summary>
            /// Tag 5, the week half of the season/week pair, also ZigZag-encoded.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastNewWeekStartEventWeekNb", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int lastNewWeekStartEventWeekNb
            {
                get { return _lastNewWeekStartEventWeekNb; }
                set { _lastNewWeekStartEventWeekNb = value; }
            }
            /// <summary>
            /// Starts at 0, which ZigZag maps to 0 and which is not written because it matches the
            /// default.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastEndOfSeasonShown = default(int);


            /// <summary>
            /// Starts at 0L.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _lastPlayerEnergyUpdate = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastWeekUpdatePerformed = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastNewWeekStartEventSeasonNb = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastNewWeekStartEventWeekNb = default(int);


            /// <summary>
            /// Unknown-field buffer for the flow markers.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the flow markers; on a GameState built by its constructor this is true
            /// until a caller assigns null.
            /// </summary>
            public static implicit operator bool(Flow exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"InGameEventTournamentResult")]
        [global::System.Serializable]
        public partial class InGameEventTournamentResult : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Result of one in-game event tournament: its id, turns won, campaign id and event
            /// campaign config id. InGameEventTournamentResults wraps a list of these.
            /// </summary>
            public InGameEventTournamentResult() {}

            /// <summary>
            /// Tag 1, the tournament id; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tournamentID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string tournamentID
            {
                get { return _tournamentID; }
                set { _tournamentID = value; }
            }

            /// <summary>
            /// Tag 2, the turns won as a varint; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"turnsWon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int turnsWon
            {
                get { return _turnsWon; }
                set { _turnsWon = value; }
            }

            /// <summary>
            /// Tag 3, a campaign id string, independent of tournamentID.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"campaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string campaignID
            {
                get { return _campaignID; }
                set { _campaignID = value; }
            }

            /// <summary>
            /// Tag 4, a further id string; this class does not check that it matches campaignID.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eventCampaignConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string eventCampaignConfigID
            {
                get { return _eventCampaignConfigID; }
                set { _eventCampaignConfigID = value; }
            }
            /// <summary>
            /// String fields start as "" so the getters never return null on a new result.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _tournamentID = "";


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _turnsWon = default(int);


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _campaignID = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _eventCampaignConfigID = "";


            /// <summary>
            /// Unknown-field buffer for a tournament result.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; allocation is lazy.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a tournament result.
            /// </summary>
            public static implicit operator bool(InGameEventTournamentResult exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"InGameEventTournamentResults")]
        [global::System.Serializable]
        public partial class InGameEventTournamentResults : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Wraps the results list in its own message, so GameState.eventTournamentResults (tag
            /// 86) can be null on its own, separately from holding an empty list. A non-null
            /// wrapper with an empty list is still written as a zero-length message under tag 86,
            /// so after reload it is present but empty, while a null wrapper stays null.
            /// </summary>
            public InGameEventTournamentResults() {}

            /// <summary>
            /// Tag 1, repeated InGameEventTournamentResult in list order. Nothing here prevents two
            /// results with the same tournamentID.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"values")]
            public global::System.Collections.Generic.List<InGameEventTournamentResult> values
            {
                get { return _values; }
            }
             /// <summary>
             /// Allocated with the wrapper, so values is never null on a constructed instance.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<InGameEventTournamentResult> _values = new System.Collections.Generic.List<InGameEventTournamentResult>();


            /// <summary>
            /// Unknown-field buffer for the results wrapper.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the wrapper; a wrapper with zero results still converts to true.
            /// </summary>
            public static implicit operator bool(InGameEventTournamentResults exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"InGameNotificationEntity")]
        [global::System.Serializable]
        public partial class InGameNotificationEntity : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// An in-game notification counter tied to a zone type; GameState.notificationEntities
            /// (tag 72) holds a list of them.
            /// </summary>
            public InGameNotificationEntity() {}

            /// <summary>
            /// Tag 1, an enum written as its underlying number in TwosComplement.
            /// InGameNotificationZoneType.Invalid is both the initial value and the declared
            /// default, so an entry with no zone set writes no tag 1.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(InGameNotificationZoneType.Invalid)]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notificationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public InGameNotificationZoneType notificationType
            {
                get { return _notificationType; }
                set { _notificationType = value; }
            }

            /// <summary>
            /// Tag 2, a count; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notificationCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int notificationCount
            {
                get { return _notificationCount; }
                set { _notificationCount = value; }
            }

            /// <summary>
            /// Tag 3, a second count stored beside notificationCount; nothing keeps it greater than
            /// or equal to that count.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalNotificationCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int totalNotificationCount
            {
                get { return _totalNotificationCount; }
                set { _totalNotificationCount = value; }
            }
            /// <summary>
            /// Initialized to Invalid rather than the enum's zero value, matching the property's
            /// default so a new entry emits no type bytes.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(InGameNotificationZoneType.Invalid)]
             [UnityEngine.SerializeField]
             private InGameNotificationZoneType _notificationType = InGameNotificationZoneType.Invalid;


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _notificationCount = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _totalNotificationCount = default(int);


            /// <summary>
            /// Unknown-field buffer for one notification entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; the buffer is created only on demand.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a notification entry.
            /// </summary>
            public static implicit operator bool(InGameNotificationEntity exists)
            {
                return exists != null;
            }
        }

        
        [global::System.Serializable]
        [global::ProtoBuf.ProtoContract(Name=@"InstagramPopupStatus")]
        public partial class InstagramPopupStatus : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// State of the Instagram popup, held by SocialInfo.instagramPopupStatus (tag 31),
            /// which starts out null.
            /// </summary>
            public InstagramPopupStatus() {}

            /// <summary>
            /// Tag 1, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instagramFollowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool instagramFollowed
            {
                get { return _instagramFollowed; }
                set { _instagramFollowed = value; }
            }

            /// <summary>
            /// Tag 2, another flag written only when true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"neverAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool neverAskAgain
            {
                get { return _neverAskAgain; }
                set { _neverAskAgain = value; }
            }

            /// <summary>
            /// Tag 3, a display counter; nothing here increments it.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"numberOfTimeDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int numberOfTimeDisplayed
            {
                get { return _numberOfTimeDisplayed; }
                set { _numberOfTimeDisplayed = value; }
            }

            /// <summary>
            /// Tag 4, a week count; like the Facebook popup's field of the same name, it is just an
            /// int that callers set.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weekToWaitBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int weekToWaitBeforeDisplay
            {
                get { return _weekToWaitBeforeDisplay; }
                set { _weekToWaitBeforeDisplay = value; }
            }

            /// <summary>
            /// Tag 5, a match count; stored separately from the week count, and the two are not
            /// combined here.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchToWaitBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int matchToWaitBeforeDisplay
            {
                get { return _matchToWaitBeforeDisplay; }
                set { _matchToWaitBeforeDisplay = value; }
            }
            /// <summary>
            /// Fields start at their defaults, so a popup that was never shown serializes to an
            /// empty nested message.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
             [global::UnityEngine.SerializeField]
             private bool _instagramFollowed = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [global::UnityEngine.SerializeField]
             private bool _neverAskAgain = default(bool);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [global::UnityEngine.SerializeField]
             private int _numberOfTimeDisplayed = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [global::UnityEngine.SerializeField]
             private int _weekToWaitBeforeDisplay = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [global::UnityEngine.SerializeField]
             private int _matchToWaitBeforeDisplay = default(int);


            /// <summary>
            /// Unknown-field buffer for the Instagram popup state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the Instagram popup state.
            /// </summary>
            public static implicit operator bool(InstagramPopupStatus exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"MostFacedOpponent")]
        [global::System.Serializable]
        public partial class MostFacedOpponent : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A frequently faced opponent with its win/loss record and rank;
            /// CareerHistory.mostFacedOpponents keeps a list of these.
            /// </summary>
            public MostFacedOpponent() {}

            /// <summary>
            /// Tag 1, a nested PlayerProfile. null is not written and stays null on read. Without
            /// reference tracking, the same profile object used elsewhere is written again here and
            /// comes back as a separate copy.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opponent", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public PlayerProfile opponent
            {
                get { return _opponent; }
                set { _opponent = value; }
            }

            /// <summary>
            /// Tag 2, the win count; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nbWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbWin
            {
                get { return _nbWin; }
                set { _nbWin = value; }
            }

            /// <summary>
            /// Tag 3, the loss count; nbWin and nbLoss are independent counters and no total is
            /// kept here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nbLoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbLoss
            {
                get { return _nbLoss; }
                set { _nbLoss = value; }
            }

            /// <summary>
            /// Tag 4, a rank as an int; 0 doubles as the default and as "not written".
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }

            /// <summary>
            /// Starts null, the same as an absent tag 1.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
             [UnityEngine.SerializeField]
             private PlayerProfile _opponent = null;


            /// <summary>
            /// Counts start at 0, so a brand-new opponent entry carries only what callers set.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbWin = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbLoss = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _rank = default(int);


            /// <summary>
            /// Unknown-field buffer for an opponent entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; allocation happens through the ref.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for an opponent entry.
            /// </summary>
            public static implicit operator bool(MostFacedOpponent exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"NotificationPopupStatus")]
        [global::System.Serializable]
        public partial class NotificationPopupStatus : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// State of the notification permission popup, referenced by
            /// GameState.notificationPopupStatus (tag 11) and not created by the GameState
            /// constructor.
            /// </summary>
            public NotificationPopupStatus() {}

            /// <summary>
            /// Tag 1, a long varint; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastTimeSinceNotificationPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long lastTimeSinceNotificationPopup
            {
                get { return _lastTimeSinceNotificationPopup; }
                set { _lastTimeSinceNotificationPopup = value; }
            }

            /// <summary>
            /// Tag 2, an int index with no bounds check.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notificationPopupSpamIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int notificationPopupSpamIndex
            {
                get { return _notificationPopupSpamIndex; }
                set { _notificationPopupSpamIndex = value; }
            }

            /// <summary>
            /// Tag 3, written only when true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hasAcceptedNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool hasAcceptedNotifications
            {
                get { return _hasAcceptedNotifications; }
                set { _hasAcceptedNotifications = value; }
            }

            /// <summary>
            /// Tag 4, a counter; this class does not reset it when tag 1 changes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"numbersOfTimersStartedSinceLastNotif", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int numbersOfTimersStartedSinceLastNotif
            {
                get { return _numbersOfTimersStartedSinceLastNotif; }
                set { _numbersOfTimersStartedSinceLastNotif = value; }
            }

            /// <summary>
            /// Tag 5, written only when true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hasStartedNewTimer", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool hasStartedNewTimer
            {
                get { return _hasStartedNewTimer; }
                set { _hasStartedNewTimer = value; }
            }
            /// <summary>
            /// The fields start at their defaults, so an untouched instance writes nothing.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _lastTimeSinceNotificationPopup = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _notificationPopupSpamIndex = default(int);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _hasAcceptedNotifications = default(bool);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _numbersOfTimersStartedSinceLastNotif = default(int);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _hasStartedNewTimer = default(bool);


            /// <summary>
            /// Unknown-field buffer for the notification popup state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the notification popup state.
            /// </summary>
            public static implicit operator bool(NotificationPopupStatus exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"OfferwallInSave")]
        [global::System.Serializable]
        public partial class OfferwallInSave : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Offerwall campaign progress: an id, current and max collected counts, and start/end
            /// times. GameState.offerWallSaved (tag 95) holds one instance, null until assigned.
            /// </summary>
            public OfferwallInSave() {}

            /// <summary>
            /// Tag 1, the campaign id string; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"offerWallCampaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string offerWallCampaignID
            {
                get { return _offerWallCampaignID; }
                set { _offerWallCampaignID = value; }
            }

            /// <summary>
            /// Tag 2. The setter does not clamp it to maxCollected, so currentCollected can exceed
            /// maxCollected if a caller stores such values.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int currentCollected
            {
                get { return _currentCollected; }
                set { _currentCollected = value; }
            }

            /// <summary>
            /// Tag 3, the cap as a plain int; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int maxCollected
            {
                get { return _maxCollected; }
                set { _maxCollected = value; }
            }

            /// <summary>
            /// Tag 4, a double start time; 0.0 is skipped.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timeThisCampaignStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double timeThisCampaignStarted
            {
                get { return _timeThisCampaignStarted; }
                set { _timeThisCampaignStarted = value; }
            }

            /// <summary>
            /// Tag 5, the end time; it is not checked against the start time.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timeThisCampaignEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double timeThisCampaignEnd
            {
                get { return _timeThisCampaignEnd; }
                set { _timeThisCampaignEnd = value; }
            }
            /// <summary>
            /// Fields start at "", 0 and 0.0, the same as absent tags.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _offerWallCampaignID = "";


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _currentCollected = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _maxCollected = default(int);


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _timeThisCampaignStarted = default(double);


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _timeThisCampaignEnd = default(double);


            /// <summary>
            /// Unknown-field buffer for the offerwall state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; the ref lets the library store a new buffer.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the offerwall state.
            /// </summary>
            public static implicit operator bool(OfferwallInSave exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"RecommendationEligibility")]
        [global::System.Serializable]
        public partial class RecommendationEligibility : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Eligibility state for recommendations: three cooldown records (pre-match, popup,
            /// indication) of type RecommendationEligibilityCD and a match count.
            /// GameState.recommendationEligibilitySaved (tag 98) refers to it.
            /// </summary>
            public RecommendationEligibility() {}

            /// <summary>
            /// Tag 1, a nested RecommendationEligibilityCD; null is not written and an absent tag
            /// leaves it null.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prematchCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public RecommendationEligibilityCD prematchCD
            {
                get { return _prematchCD; }
                set { _prematchCD = value; }
            }

            /// <summary>
            /// Tag 2, a second cooldown record of the same type, stored as a separate nested
            /// message.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"popupCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public RecommendationEligibilityCD popupCD
            {
                get { return _popupCD; }
                set { _popupCD = value; }
            }

            /// <summary>
            /// Tag 3, the third cooldown record; none of the three are created by this class's
            /// constructor.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"indicationCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public RecommendationEligibilityCD indicationCD
            {
                get { return _indicationCD; }
                set { _indicationCD = value; }
            }

            /// <summary>
            /// Tag 4 with a declared default of 1, not 0. A value of 1 is therefore not written and
            /// an absent tag 4 leaves the initializer's 1, while 0 is written explicitly: key 0x20
            /// followed by 0x00.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(1)]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nbCurrentMatchPlayedWhenIneligible", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbCurrentMatchPlayedWhenIneligible
            {
                get { return _nbCurrentMatchPlayedWhenIneligible; }
                set { _nbCurrentMatchPlayedWhenIneligible = value; }
            }
            /// <summary>
            /// The three cooldown fields start null, so callers must create them before setting
            /// their counters.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
             [UnityEngine.SerializeField]
             private RecommendationEligibilityCD _prematchCD = null;


            [global::System.ComponentModel.DefaultValue(null)]
             [UnityEngine.SerializeField]
             private RecommendationEligibilityCD _popupCD = null;


            [global::System.ComponentModel.DefaultValue(null)]
             [UnityEngine.SerializeField]
             private RecommendationEligibilityCD _indicationCD = null;


            /// <summary>
            /// Initialized to 1 to match the property default; if the two disagreed, a stored 1
            /// would be skipped on write and then come back as the initializer.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(1)]
             [UnityEngine.SerializeField]
             private int _nbCurrentMatchPlayedWhenIneligible = 1;


            /// <summary>
            /// Unknown-field buffer for the eligibility state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the eligibility state.
            /// </summary>
            public static implicit operator bool(RecommendationEligibility exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"RecommendationEligibilityCD")]
        [global::System.Serializable]
        public partial class RecommendationEligibilityCD : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// One cooldown record: a match count and a seen count. RecommendationEligibility holds
            /// three of them.
            /// </summary>
            public RecommendationEligibilityCD() {}

            /// <summary>
            /// Tag 1 with a declared default of -1. Skipping -1 also avoids its ten-byte
            /// TwosComplement varint; any other negative still costs ten bytes, while 0 costs one
            /// byte after the 0x08 key.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(-1)]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nbCurrentMatchPlayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbCurrentMatchPlayed
            {
                get { return _nbCurrentMatchPlayed; }
                set { _nbCurrentMatchPlayed = value; }
            }

            /// <summary>
            /// Tag 2, a counter; 0 is not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timesSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int timesSeen
            {
                get { return _timesSeen; }
                set { _timesSeen = value; }
            }
            /// <summary>
            /// Initialized to -1 to match the property's default, so a record whose match count was
            /// never set writes nothing for tag 1 and reads back -1.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(-1)]
             [UnityEngine.SerializeField]
             private int _nbCurrentMatchPlayed = -1;


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _timesSeen = default(int);


            /// <summary>
            /// Unknown-field buffer for one cooldown record.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; the buffer is created lazily.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a cooldown record, used before touching prematchCD, popupCD or
            /// indicationCD, which may be null.
            /// </summary>
            public static implicit operator bool(RecommendationEligibilityCD exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"SegmentationData")]
        [global::System.Serializable]
        public partial class SegmentationData : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Server-provided segmentation and configuration data: a segment id and tags, the last
            /// advertising id, country code and config id, and lists of config versions,
            /// parameters, offers, bank purchases, chests, layouts, asset bundles, localized
            /// strings, discounts, gifts and events. GameState.segmentationData (tag 37) holds it
            /// and starts out null.
            /// </summary>
            public SegmentationData() {}

            /// <summary>
            /// Tag 1, the segment id; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"segmentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string segmentId
            {
                get { return _segmentId; }
                set { _segmentId = value; }
            }

            /// <summary>
            /// Tag 2, repeated name/version pairs; nothing here prevents two entries with the same
            /// name.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"serverConfigVersions")]
            public global::System.Collections.Generic.List<ServerConfigurationVersion> serverConfigVersions
            {
                get { return _serverConfigVersions; }
            }

            /// <summary>
            /// Tag 3, repeated name/value string pairs. Lookup by name is not provided here, so
            /// readers scan the list, and duplicates are kept in order.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"serverConfigParams")]
            public global::System.Collections.Generic.List<ServerConfigurationParameter> serverConfigParams
            {
                get { return _serverConfigParams; }
            }

            /// <summary>
            /// Tag 4, repeated pack-name/isEnabled pairs whose flag is a ZigZag int.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"serverConfigSpecialOffersEnabled")]
            public global::System.Collections.Generic.List<ServerConfigurationSpecialOfferEnabled> serverConfigSpecialOffersEnabled
            {
                get { return _serverConfigSpecialOffersEnabled; }
            }

            /// <summary>
            /// Tag 5, stored as a plain string; "" is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastAdvertisingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string lastAdvertisingId
            {
                get { return _lastAdvertisingId; }
                set { _lastAdvertisingId = value; }
            }

            /// <summary>
            /// Tag 6, a string stored as given; no format is checked.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastCountryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string lastCountryCode
            {
                get { return _lastCountryCode; }
                set { _lastCountryCode = value; }
            }

            /// <summary>
            /// Tag 7, repeated SpecialOffer messages in list order.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"serverSpecialOffers")]
            public global::System.Collections.Generic.List<SpecialOffer> serverSpecialOffers
            {
                get { return _serverSpecialOffers; }
            }

            /// <summary>
            /// Tag 8, repeated BankPurchasesDefinition messages.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, Name=@"serverBankPurchases")]
            public global::System.Collections.Generic.List<BankPurchasesDefinition> serverBankPurchases
            {
                get { return _serverBankPurchases; }
            }

            /// <summary>
            /// Tag 9, repeated ChestClass messages.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, Name=@"serverChests")]
            public global::System.Collections.Generic.List<ChestClass> serverChests
            {
                get { return _serverChests; }
            }

            /// <summary>
            /// Tag 10, repeated pack-name/bestDeal pairs.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, Name=@"serverConfigPackValueBadgeEnabled")]
            public global::System.Collections.Generic.List<ServerConfigurationPackValueBadgeEnabled> serverConfigPackValueBadgeEnabled
            {
                get { return _serverConfigPackValueBadgeEnabled; }
            }

            /// <summary>
            /// Tag 11, a single string; this class does not split it into separate tags.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"segmentTags", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string segmentTags
            {
                get { return _segmentTags; }
                set { _segmentTags = value; }
            }

            /// <summary>
            /// Tag 12, a config id string; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"lastConfigId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string lastConfigId
            {
                get { return _lastConfigId; }
                set { _lastConfigId = value; }
            }

            /// <summary>
            /// Tag 13, repeated SpecialOfferLayoutConfig messages.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, Name=@"serverSpecialOfferLayouts")]
            public global::System.Collections.Generic.List<SpecialOfferLayoutConfig> serverSpecialOfferLayouts
            {
                get { return _serverSpecialOfferLayouts; }
            }

            /// <summary>
            /// Tag 14, repeated AssetBundleConfig entries defined earlier in this class tree.
            /// </summary>
            [global::ProtoBuf.ProtoMember(14, Name=@"serverAssetBundles")]
            public global::System.Collections.Generic.List<AssetBundleConfig> serverAssetBundles
            {
                get { return _serverAssetBundles; }
            }

            /// <summary>
            /// Tag 15, repeated ServerI18NConfig messages, each with its own entry list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, Name=@"serverI18NConfig")]
            public global::System.Collections.Generic.List<ServerI18NConfig> serverI18NConfig
            {
                get { return _serverI18NConfig; }
            }

            /// <summary>
            /// Tag 16, the first member here whose key takes two bytes: (16 &lt;&lt; 3) | 2 = 130,
            /// written as 0x82 0x01 before each DiscountHC record.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, Name=@"serverDiscountsHC")]
            public global::System.Collections.Generic.List<DiscountHC> serverDiscountsHC
            {
                get { return _serverDiscountsHC; }
            }

            /// <summary>
            /// Tag 17, repeated CommunityGift messages.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, Name=@"serverCommunityGifts")]
            public global::System.Collections.Generic.List<CommunityGift> serverCommunityGifts
            {
                get { return _serverCommunityGifts; }
            }

            /// <summary>
            /// Tag 18, repeated InGameEventConfiguration messages; like every list here, it is
            /// filled in place on load.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, Name=@"serverMainInGameEvents")]
            public global::System.Collections.Generic.List<InGameEventConfiguration> serverMainInGameEvents
            {
                get { return _serverMainInGameEvents; }
            }
            /// <summary>
            /// Starts as "" so segmentId is never null on a new object.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _segmentId = "";


             /// <summary>
             /// All the list fields are allocated with the object, so getters never return null and
             /// callers can clear or refill them in place.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.ServerConfigurationVersion> _serverConfigVersions = new System.Collections.Generic.List<GameState.ServerConfigurationVersion>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.ServerConfigurationParameter> _serverConfigParams = new System.Collections.Generic.List<GameState.ServerConfigurationParameter>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.ServerConfigurationSpecialOfferEnabled> _serverConfigSpecialOffersEnabled = new System.Collections.Generic.List<GameState.ServerConfigurationSpecialOfferEnabled>();


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _lastAdvertisingId = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _lastCountryCode = "";


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<SpecialOffer> _serverSpecialOffers = new System.Collections.Generic.List<SpecialOffer>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<BankPurchasesDefinition> _serverBankPurchases = new System.Collections.Generic.List<BankPurchasesDefinition>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<ChestClass> _serverChests = new System.Collections.Generic.List<ChestClass>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.ServerConfigurationPackValueBadgeEnabled> _serverConfigPackValueBadgeEnabled = new System.Collections.Generic.List<GameState.ServerConfigurationPackValueBadgeEnabled>();


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _segmentTags = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _lastConfigId = "";


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<SpecialOfferLayoutConfig> _serverSpecialOfferLayouts = new System.Collections.Generic.List<SpecialOfferLayoutConfig>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.AssetBundleConfig> _serverAssetBundles = new System.Collections.Generic.List<GameState.AssetBundleConfig>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.ServerI18NConfig> _serverI18NConfig = new System.Collections.Generic.List<GameState.ServerI18NConfig>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<DiscountHC> _serverDiscountsHC = new System.Collections.Generic.List<DiscountHC>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<CommunityGift> _serverCommunityGifts = new System.Collections.Generic.List<CommunityGift>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<InGameEventConfiguration> _serverMainInGameEvents = new System.Collections.Generic.List<InGameEventConfiguration>();


            /// <summary>
            /// Unknown-field buffer for the segmentation data.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the segmentation data; callers use it before reading any server list,
            /// since GameState does not create this object.
            /// </summary>
            public static implicit operator bool(SegmentationData exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ServerConfigurationPackValueBadgeEnabled")]
        [global::System.Serializable]
        public partial class ServerConfigurationPackValueBadgeEnabled : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A pack name paired with a bestDeal number, stored in
            /// SegmentationData.serverConfigPackValueBadgeEnabled.
            /// </summary>
            public ServerConfigurationPackValueBadgeEnabled() {}

            /// <summary>
            /// Tag 1, the pack name; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string packName
            {
                get { return _packName; }
                set { _packName = value; }
            }

            /// <summary>
            /// Tag 2, an int with ZigZag encoding: 1 is written as 2 and -1 as 1, each in a single
            /// byte. 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bestDeal", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int bestDeal
            {
                get { return _bestDeal; }
                set { _bestDeal = value; }
            }
            /// <summary>
            /// Fields start at "" and 0, matching their defaults.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _packName = "";


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _bestDeal = default(int);


            /// <summary>
            /// Unknown-field buffer for a badge entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; the buffer is allocated lazily.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a badge entry.
            /// </summary>
            public static implicit operator bool(ServerConfigurationPackValueBadgeEnabled exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ServerConfigurationParameter")]
        [global::System.Serializable]
        public partial class ServerConfigurationParameter : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A generic name/value string pair, kept in SegmentationData.serverConfigParams.
            /// </summary>
            public ServerConfigurationParameter() {}

            /// <summary>
            /// Tag 1, the parameter name; "" is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            /// <summary>
            /// Tag 2, the value as a string; this class does no parsing, so numbers or flags stay
            /// text until a reader converts them.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string value
            {
                get { return _value; }
                // Inside this setter, value is the implicit setter parameter, not the property of
                // the same name, so the assignment stores the incoming string; writing this.value
                // here would call the property itself.
                set { _value = value; }
            }
            /// <summary>
            /// Both strings start as "".
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _name = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _value = "";


            /// <summary>
            /// Unknown-field buffer for a parameter pair.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a parameter pair.
            /// </summary>
            public static implicit operator bool(ServerConfigurationParameter exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ServerConfigurationSpecialOfferEnabled")]
        [global::System.Serializable]
        public partial class ServerConfigurationSpecialOfferEnabled : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A pack name paired with an int flag, stored in
            /// SegmentationData.serverConfigSpecialOffersEnabled.
            /// </summary>
            public ServerConfigurationSpecialOfferEnabled() {}

            /// <summary>
            /// Tag 1, the pack name; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string packName
            {
                get { return _packName; }
                set { _packName = value; }
            }

            /// <summary>
            /// Tag 2, an int rather than a bool, so more than two states can be stored. With
            /// ZigZag, 1 becomes 2 and -1 becomes 1, both one byte; 0 matches the default and is
            /// omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isEnabled", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int isEnabled
            {
                get { return _isEnabled; }
                set { _isEnabled = value; }
            }
            /// <summary>
            /// Fields start at "" and 0.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _packName = "";


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _isEnabled = default(int);


            /// <summary>
            /// Unknown-field buffer for an enabled-offer entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; allocation happens only on demand.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for an enabled-offer entry.
            /// </summary>
            public static implicit operator bool(ServerConfigurationSpecialOfferEnabled exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ServerConfigurationVersion")]
        [global::System.Serializable]
        public partial class ServerConfigurationVersion : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A name/version string pair, kept in SegmentationData.serverConfigVersions.
            /// </summary>
            public ServerConfigurationVersion() {}

            /// <summary>
            /// Tag 1, the name; "" is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            /// <summary>
            /// Tag 2, the version kept as text, so comparing versions is left to readers; "1.10"
            /// and "1.9" are just different strings here.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string version
            {
                get { return _version; }
                set { _version = value; }
            }
            /// <summary>
            /// Both strings start as "".
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _name = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _version = "";


            /// <summary>
            /// Unknown-field buffer for a version pair.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a version pair.
            /// </summary>
            public static implicit operator bool(ServerConfigurationVersion exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ServerI18NConfig")]
        [global::System.Serializable]
        public partial class ServerI18NConfig : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A localized string set: an id and a list of language/region/value entries.
            /// SegmentationData.serverI18NConfig keeps a list of these.
            /// </summary>
            public ServerI18NConfig() {}

            /// <summary>
            /// Tag 1, the id; "" is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Tag 2, repeated ServerI18NConfigEntry records. No lookup or fallback between
            /// languages happens here, and entries with the same language and region can coexist.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"entries")]
            public global::System.Collections.Generic.List<ServerI18NConfigEntry> entries
            {
                get { return _entries; }
            }
            /// <summary>
            /// Starts as "".
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
             [UnityEngine.SerializeField]
             private string _id = "";


             /// <summary>
             /// Allocated with the object so entries can be appended without a null check.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<GameState.ServerI18NConfigEntry> _entries = new System.Collections.Generic.List<GameState.ServerI18NConfigEntry>();


            /// <summary>
            /// Unknown-field buffer for a localized string set.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member; the buffer is created lazily.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a localized string set.
            /// </summary>
            public static implicit operator bool(ServerI18NConfig exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"ServerI18NConfigEntry")]
        [global::System.Serializable]
        public partial class ServerI18NConfigEntry : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// One localized value for a language and region pair.
            /// </summary>
            public ServerI18NConfigEntry() {}

            /// <summary>
            /// Tag 1, the language string; "" is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string language
            {
                get { return _language; }
                set { _language = value; }
            }

            /// <summary>
            /// Tag 2, the region string; an empty region is not written and reads back as "".
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string region
            {
                get { return _region; }
                set { _region = value; }
            }

            /// <summary>
            /// Tag 3, the localized text.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string value
            {
                get { return _value; }
                // As in ServerConfigurationParameter, value here is the setter's implicit
                // parameter, so this stores the incoming text in _value rather than touching the
                // property.
                set { _value = value; }
            }
            /// <summary>
            /// All three strings start as "".
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _language = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _region = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _value = "";


            /// <summary>
            /// Unknown-field buffer for a localized entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a localized entry.
            /// </summary>
            public static implicit operator bool(ServerI18NConfigEntry exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"SocialFacebookAnalytics")]
        [global::System.Serializable]
        public partial class SocialFacebookAnalytics : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Counters for Facebook login, logout, permission declines and invites, plus a per-day
            /// invitation count and its day marker. GameState.socialFacebookAnalytics (tag 30)
            /// refers to it and starts out null.
            /// </summary>
            public SocialFacebookAnalytics() {}

            /// <summary>
            /// Tag 1, a lifetime counter; 0 is not written.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nbTotalLoginStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbTotalLoginStarted
            {
                get { return _nbTotalLoginStarted; }
                set { _nbTotalLoginStarted = value; }
            }

            /// <summary>
            /// Tag 2. It is kept apart from nbTotalLoginStarted, so the difference between the two
            /// counts is left for callers to work out.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nbTotalLoginFinished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbTotalLoginFinished
            {
                get { return _nbTotalLoginFinished; }
                set { _nbTotalLoginFinished = value; }
            }

            /// <summary>
            /// Tag 3, the logout-started counter.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nbTotalLogoutStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbTotalLogoutStarted
            {
                get { return _nbTotalLogoutStarted; }
                set { _nbTotalLogoutStarted = value; }
            }

            /// <summary>
            /// Tag 4, the logout-finished counter.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nbTotalLogoutFinished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbTotalLogoutFinished
            {
                get { return _nbTotalLogoutFinished; }
                set { _nbTotalLogoutFinished = value; }
            }

            /// <summary>
            /// Tag 5, the permission-declined counter.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nbTotalPermissionDeclined", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbTotalPermissionDeclined
            {
                get { return _nbTotalPermissionDeclined; }
                set { _nbTotalPermissionDeclined = value; }
            }

            /// <summary>
            /// Tag 6, the invite counter.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nbTotalInviteFriends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbTotalInviteFriends
            {
                get { return _nbTotalInviteFriends; }
                set { _nbTotalInviteFriends = value; }
            }

            /// <summary>
            /// Tag 7, a long day marker for the per-day count; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"invitationPerDayTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long invitationPerDayTick
            {
                get { return _invitationPerDayTick; }
                set { _invitationPerDayTick = value; }
            }

            /// <summary>
            /// Tag 8. Nothing here resets it when invitationPerDayTick changes; that reset, if any,
            /// belongs to the code that writes these properties.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nbInvitationPerDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbInvitationPerDay
            {
                get { return _nbInvitationPerDay; }
                set { _nbInvitationPerDay = value; }
            }
            /// <summary>
            /// All counters start at 0, so a player who never used Facebook contributes an empty
            /// message.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbTotalLoginStarted = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbTotalLoginFinished = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbTotalLogoutStarted = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbTotalLogoutFinished = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbTotalPermissionDeclined = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbTotalInviteFriends = default(int);


            [global::System.ComponentModel.DefaultValue(default(long))]
             [UnityEngine.SerializeField]
             private long _invitationPerDayTick = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbInvitationPerDay = default(int);


            /// <summary>
            /// Unknown-field buffer for the Facebook analytics counters.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the Facebook analytics counters.
            /// </summary>
            public static implicit operator bool(SocialFacebookAnalytics exists)
            {
                return exists != null;
            }
        }

        
        [global::ProtoBuf.ProtoContract(Name=@"SocialInfo")]
        [global::System.Serializable]
        public partial class SocialInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Social state: reward flags, the dorrobex id, per-friend reward lists, lifetime
            /// counters, seen markers, Facebook cloud save settings, nested Facebook and Instagram
            /// popup states, and consent flags. GameState.socialInfo (tag 29) holds it and starts
            /// null. Declaration order differs from tag order throughout, and tags alone identify
            /// the fields.
            /// </summary>
            public SocialInfo() {}

            /// <summary>
            /// Tag 1, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"firstLoginHcRewardCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool firstLoginHcRewardCollected
            {
                get { return _firstLoginHcRewardCollected; }
                set { _firstLoginHcRewardCollected = value; }
            }

            /// <summary>
            /// Tag 4, declared second; a one-byte key 0x20 precedes it when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dorrobexUserCreated", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool dorrobexUserCreated
            {
                get { return _dorrobexUserCreated; }
                set { _dorrobexUserCreated = value; }
            }

            /// <summary>
            /// Tag 5, a string id; "" is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dorrobexId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string dorrobexId
            {
                get { return _dorrobexId; }
                set { _dorrobexId = value; }
            }

            /// <summary>
            /// Tag 2, the first of nine friendReward lists. Nothing in this class keeps their
            /// lengths equal, so any index pairing between them depends on the code that fills them
            /// all together.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"friendRewardFriendIds")]
            public global::System.Collections.Generic.List<string> friendRewardFriendIds
            {
                get { return _friendRewardFriendIds; }
            }

            /// <summary>
            /// Tag 3, repeated int without packing; each element pays one key byte.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"friendRewardLastGiftIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> friendRewardLastGiftIndexes
            {
                get { return _friendRewardLastGiftIndexes; }
            }

            /// <summary>
            /// Tag 7, repeated long; each element is its own varint record, so a list of three
            /// large values costs three keys plus up to nine bytes each.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"friendRewardLastCollectedDatesTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<long> friendRewardLastCollectedDatesTicks
            {
                get { return _friendRewardLastCollectedDatesTicks; }
            }

            /// <summary>
            /// Tag 8, another repeated long list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, Name=@"friendRewardLastEncourageDatesTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<long> friendRewardLastEncourageDatesTicks
            {
                get { return _friendRewardLastEncourageDatesTicks; }
            }

            /// <summary>
            /// Tag 9, another repeated long list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, Name=@"friendRewardLastLeaveMessageDatesTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<long> friendRewardLastLeaveMessageDatesTicks
            {
                get { return _friendRewardLastLeaveMessageDatesTicks; }
            }

            /// <summary>
            /// Tag 11, repeated int; any int value is accepted per element.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, Name=@"friendRewardRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> friendRewardRewardType
            {
                get { return _friendRewardRewardType; }
            }

            /// <summary>
            /// Tag 15, the last friendReward list with a one-byte key (0x78 per element).
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, Name=@"friendRewardNbCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> friendRewardNbCollected
            {
                get { return _friendRewardNbCollected; }
            }

            /// <summary>
            /// Tag 16: every element now needs a two-byte key, (16 &lt;&lt; 3) | 0 = 128, so [1, 2]
            /// costs six bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, Name=@"friendRewardNbEncouraged", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> friendRewardNbEncouraged
            {
                get { return _friendRewardNbEncouraged; }
            }

            /// <summary>
            /// Tag 17, repeated int with two-byte keys per element.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, Name=@"friendRewardNbReminded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> friendRewardNbReminded
            {
                get { return _friendRewardNbReminded; }
            }

            /// <summary>
            /// Tag 6, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tennisClubCreated", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool tennisClubCreated
            {
                get { return _tennisClubCreated; }
                set { _tennisClubCreated = value; }
            }

            /// <summary>
            /// Tag 10, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"FacebookPermissionDeclinedDontAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool FacebookPermissionDeclinedDontAskAgain
            {
                get { return _FacebookPermissionDeclinedDontAskAgain; }
                set { _FacebookPermissionDeclinedDontAskAgain = value; }
            }

            /// <summary>
            /// Tag 12, a lifetime counter; it is not derived from friendRewardNbCollected.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nbCollectLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int nbCollectLifeTime
            {
                get { return _nbCollectLifeTime; }
                set { _nbCollectLifeTime = value; }
            }

            /// <summary>
            /// Tag 13, a lifetime counter stored independently of the per-friend list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nbEncouragedLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbEncouragedLifeTime
            {
                get { return _nbEncouragedLifeTime; }
                set { _nbEncouragedLifeTime = value; }
            }

            /// <summary>
            /// Tag 14, the third lifetime counter.
            /// </summary>
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nbRemindLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int nbRemindLifeTime
            {
                get { return _nbRemindLifeTime; }
                set { _nbRemindLifeTime = value; }
            }

            /// <summary>
            /// Tag 18, a flag written only when true, with a two-byte key.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"clubCreationSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool clubCreationSeen
            {
                get { return _clubCreationSeen; }
                set { _clubCreationSeen = value; }
            }

            /// <summary>
            /// Tag 19, an int marker; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"lastGetGiftSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lastGetGiftSeen
            {
                get { return _lastGetGiftSeen; }
                set { _lastGetGiftSeen = value; }
            }

            /// <summary>
            /// Tag 20, an int marker.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"lastEncourageSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lastEncourageSeen
            {
                get { return _lastEncourageSeen; }
                set { _lastEncourageSeen = value; }
            }

            /// <summary>
            /// Tag 21, an int marker.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"lastLeaveMessageSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lastLeaveMessageSeen
            {
                get { return _lastLeaveMessageSeen; }
                set { _lastLeaveMessageSeen = value; }
            }

            /// <summary>
            /// Tag 22, a bool despite its last-prefix name, unlike the three int markers before it.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"lastNoFriendsSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool lastNoFriendsSeen
            {
                get { return _lastNoFriendsSeen; }
                set { _lastNoFriendsSeen = value; }
            }

            /// <summary>
            /// Tag 23, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"facebookFakeLogoutDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool facebookFakeLogoutDone
            {
                get { return _facebookFakeLogoutDone; }
                set { _facebookFakeLogoutDone = value; }
            }

            /// <summary>
            /// Tag 24, kept separate from firstLoginHcRewardCollected.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"firstLikeHcRewardCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool firstLikeHcRewardCollected
            {
                get { return _firstLikeHcRewardCollected; }
                set { _firstLikeHcRewardCollected = value; }
            }

            /// <summary>
            /// Tag 25, the nested Facebook like popup state; null is not written and an absent tag
            /// leaves it null.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"facebookLikePopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public FacebookLikePopupStatus facebookLikePopupStatus
            {
                get { return _facebookLikePopupStatus; }
                set { _facebookLikePopupStatus = value; }
            }

            /// <summary>
            /// Tag 26, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"facebookCloudAutoSave", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool facebookCloudAutoSave
            {
                get { return _facebookCloudAutoSave; }
                set { _facebookCloudAutoSave = value; }
            }

            /// <summary>
            /// Tag 27, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"facebookCloudAutoSaveMustDiplayIngameNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool facebookCloudAutoSaveMustDiplayIngameNotification
            {
                get { return _facebookCloudAutoSaveMustDiplayIngameNotification; }
                set { _facebookCloudAutoSaveMustDiplayIngameNotification = value; }
            }

            /// <summary>
            /// Tag 28, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"facebookCloudAutoSaveSettingsSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool facebookCloudAutoSaveSettingsSeen
            {
                get { return _facebookCloudAutoSaveSettingsSeen; }
                set { _facebookCloudAutoSaveSettingsSeen = value; }
            }

            /// <summary>
            /// Tag 29, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"facebookCloudAutoSaveEnableSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool facebookCloudAutoSaveEnableSeen
            {
                get { return _facebookCloudAutoSaveEnableSeen; }
                set { _facebookCloudAutoSaveEnableSeen = value; }
            }

            /// <summary>
            /// Tag 30, a double time value; 0.0 is skipped and nothing here compares it with the
            /// clock.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(double))]
            [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"facebookCloudLastTimeUpload", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public double facebookCloudLastTimeUpload
            {
                get { return _facebookCloudLastTimeUpload; }
                set { _facebookCloudLastTimeUpload = value; }
            }

            /// <summary>
            /// Tag 31, the nested Instagram popup state; it starts null like tag 25.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"instagramPopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public InstagramPopupStatus instagramPopupStatus
            {
                get { return _instagramPopupStatus; }
                set { _instagramPopupStatus = value; }
            }

            /// <summary>
            /// Tag 32, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"gdprFacebookPopupAgreed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool gdprFacebookPopupAgreed
            {
                get { return _gdprFacebookPopupAgreed; }
                set { _gdprFacebookPopupAgreed = value; }
            }

            /// <summary>
            /// Tag 33, a flag kept separate from tag 32; neither one changes the other.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"hasGDPRFbConsentResetByLiveOps", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool hasGDPRFbConsentResetByLiveOps
            {
                get { return _hasGDPRFbConsentResetByLiveOps; }
                set { _hasGDPRFbConsentResetByLiveOps = value; }
            }

            /// <summary>
            /// Tag 34, written only when true.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"gdprHelpshiftPopupAgreed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool gdprHelpshiftPopupAgreed
            {
                get { return _gdprHelpshiftPopupAgreed; }
                set { _gdprHelpshiftPopupAgreed = value; }
            }

            /// <summary>
            /// Tag 35, the last tag in this class.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
            [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"hasGDPRHelpshiftConsentResetByLiveOps", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool hasGDPRHelpshiftConsentResetByLiveOps
            {
                get { return _hasGDPRHelpshiftConsentResetByLiveOps; }
                set { _hasGDPRHelpshiftConsentResetByLiveOps = value; }
            }
            /// <summary>
            /// Boolean fields start false, matching their property defaults, so only set flags
            /// produce bytes.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _firstLoginHcRewardCollected = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _dorrobexUserCreated = default(bool);


            [global::System.ComponentModel.DefaultValue(default(string))]
             [UnityEngine.SerializeField]
             private string _dorrobexId = "";


             /// <summary>
             /// The nine lists are allocated with the object, so the getters are never null and
             /// callers change them in place.
             /// </summary>
             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<string> _friendRewardFriendIds = new System.Collections.Generic.List<string>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<int> _friendRewardLastGiftIndexes = new System.Collections.Generic.List<int>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<long> _friendRewardLastCollectedDatesTicks = new System.Collections.Generic.List<long>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<long> _friendRewardLastEncourageDatesTicks = new System.Collections.Generic.List<long>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<long> _friendRewardLastLeaveMessageDatesTicks = new System.Collections.Generic.List<long>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<int> _friendRewardRewardType = new System.Collections.Generic.List<int>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<int> _friendRewardNbCollected = new System.Collections.Generic.List<int>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<int> _friendRewardNbEncouraged = new System.Collections.Generic.List<int>();


             [UnityEngine.SerializeField]
             private System.Collections.Generic.List<int> _friendRewardNbReminded = new System.Collections.Generic.List<int>();


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _tennisClubCreated = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _FacebookPermissionDeclinedDontAskAgain = default(bool);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbCollectLifeTime = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbEncouragedLifeTime = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _nbRemindLifeTime = default(int);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _clubCreationSeen = default(bool);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastGetGiftSeen = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastEncourageSeen = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [UnityEngine.SerializeField]
             private int _lastLeaveMessageSeen = default(int);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _lastNoFriendsSeen = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _facebookFakeLogoutDone = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _firstLikeHcRewardCollected = default(bool);


            /// <summary>
            /// Starts null, so callers create the like popup state before using it.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
             [UnityEngine.SerializeField]
             private FacebookLikePopupStatus _facebookLikePopupStatus = null;


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _facebookCloudAutoSave = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _facebookCloudAutoSaveMustDiplayIngameNotification = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _facebookCloudAutoSaveSettingsSeen = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _facebookCloudAutoSaveEnableSeen = default(bool);


            [global::System.ComponentModel.DefaultValue(default(double))]
             [UnityEngine.SerializeField]
             private double _facebookCloudLastTimeUpload = default(double);


            /// <summary>
            /// Starts null, the same as an absent tag 31.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
             [UnityEngine.SerializeField]
             private InstagramPopupStatus _instagramPopupStatus = null;


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _gdprFacebookPopupAgreed = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _hasGDPRFbConsentResetByLiveOps = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _gdprHelpshiftPopupAgreed = default(bool);


            [global::System.ComponentModel.DefaultValue(default(bool))]
             [UnityEngine.SerializeField]
             private bool _hasGDPRHelpshiftConsentResetByLiveOps = default(bool);


            /// <summary>
            /// Unknown-field buffer for the social state.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for the social state, which GameState does not create on its own.
            /// </summary>
            public static implicit operator bool(SocialInfo exists)
            {
                return exists != null;
            }
        }

        
        [global::System.Serializable]
        [global::ProtoBuf.ProtoContract(Name=@"TournamentsInProgress")]
        public partial class TournamentsInProgress : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Pairs a tournament type key with its Tournament in progress.
            /// GameState.allTournamentsInProgress (tag 83) keeps a list of these, and
            /// GameState.currentTournamentInProgressTypeKey (tag 84) is a plain string; nothing
            /// here links that string to a list entry.
            /// </summary>
            public TournamentsInProgress() {}

            /// <summary>
            /// Tag 1, the type key; "" is not written. Duplicate keys in the list are not
            /// prevented.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tournamentTypeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string tournamentTypeKey
            {
                get { return _tournamentTypeKey; }
                set { _tournamentTypeKey = value; }
            }

            /// <summary>
            /// Tag 2, a nested Tournament; null is omitted. Without reference tracking, a
            /// Tournament also held by GameState.activeTournament is written twice and reloaded as
            /// two separate objects, so after a load, changes through one reference no longer show
            /// through the other.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(null)]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tournamentInProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Tournament tournamentInProgress
            {
                get { return _tournamentInProgress; }
                set { _tournamentInProgress = value; }
            }
             /// <summary>
             /// Starts as "".
             /// </summary>
             [global::System.ComponentModel.DefaultValue(default(string))]
             [global::UnityEngine.SerializeField]
             private string _tournamentTypeKey = "";


             /// <summary>
             /// Starts null.
             /// </summary>
             [global::System.ComponentModel.DefaultValue(null)]
             [global::UnityEngine.SerializeField]
             private Tournament _tournamentInProgress = null;


            /// <summary>
            /// Unknown-field buffer for a tournament-in-progress entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a tournament-in-progress entry.
            /// </summary>
            public static implicit operator bool(TournamentsInProgress exists)
            {
                return exists != null;
            }
        }

        
        [global::System.Serializable]
        [global::ProtoBuf.ProtoContract(Name=@"TweetInstanceSave")]
        public partial class TweetInstanceSave : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// One saved tweet: author, text, like count, profile and staff ids, a date in ticks
            /// and a year/week pair. GameState.tweetInstancesSaved (tag 21) keeps a list of them.
            /// </summary>
            public TweetInstanceSave() {}

            /// <summary>
            /// Tag 1, the author id; "" is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"authorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string authorId
            {
                get { return _authorId; }
                set { _authorId = value; }
            }

            /// <summary>
            /// Tag 2, the text as UTF-8; its length is not limited here.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"textValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string textValue
            {
                get { return _textValue; }
                set { _textValue = value; }
            }

            /// <summary>
            /// Tag 3, the like count; 0 is omitted.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"numLikes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int numLikes
            {
                get { return _numLikes; }
                set { _numLikes = value; }
            }

            /// <summary>
            /// Tag 4, a profile id string.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerProfileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string playerProfileId
            {
                get { return _playerProfileId; }
                set { _playerProfileId = value; }
            }

            /// <summary>
            /// Tag 5, a staff class id string; either id may be empty.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"staffClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string staffClassId
            {
                get { return _staffClassId; }
                set { _staffClassId = value; }
            }

            /// <summary>
            /// Tag 6, a long varint; 0 is skipped.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(long))]
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dateTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long dateTicks
            {
                get { return _dateTicks; }
                set { _dateTicks = value; }
            }

            /// <summary>
            /// Tag 7, the year half of a year/week pair kept beside dateTicks; this class does not
            /// derive one from the other.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int year
            {
                get { return _year; }
                set { _year = value; }
            }

            /// <summary>
            /// Tag 8, the week.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int week
            {
                get { return _week; }
                set { _week = value; }
            }
            /// <summary>
            /// Strings start as "" and numbers at 0.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(string))]
             [global::UnityEngine.SerializeField]
             private string _authorId = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [global::UnityEngine.SerializeField]
             private string _textValue = "";


            [global::System.ComponentModel.DefaultValue(default(int))]
             [global::UnityEngine.SerializeField]
             private int _numLikes = default(int);


            [global::System.ComponentModel.DefaultValue(default(string))]
             [global::UnityEngine.SerializeField]
             private string _playerProfileId = "";


            [global::System.ComponentModel.DefaultValue(default(string))]
             [global::UnityEngine.SerializeField]
             private string _staffClassId = "";


            [global::System.ComponentModel.DefaultValue(default(long))]
             [global::UnityEngine.SerializeField]
             private long _dateTicks = default(long);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [global::UnityEngine.SerializeField]
             private int _year = default(int);


            [global::System.ComponentModel.DefaultValue(default(int))]
             [global::UnityEngine.SerializeField]
             private int _week = default(int);


            /// <summary>
            /// Unknown-field buffer for a saved tweet.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface member for lazy buffer creation.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Null test for a saved tweet.
            /// </summary>
            public static implicit operator bool(TweetInstanceSave exists)
            {
                return exists != null;
            }
        }
        
        /// <summary>
        /// Root implementation of IExtensible: hands the root's extensionObject to
        /// Extensible.GetExtensionObject by ref, so unknown top-level tags are buffered on first
        /// need and re-emitted on save.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Steps of a numbered checkpoint stored in currentNTUEStep (tag 53). ProtoEnum pins each
        /// name to its number, and protobuf-net maps stored numbers back to members by value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"NTUECheckPoint")]
        public enum NTUECheckPoint
        {
            
            /// <summary>
            /// Value 1, and no member uses 0. The backing field starts at NoNTUE and the property
            /// declares NoNTUE as its default, so a state that never changes step writes no tag 53
            /// and reads back NoNTUE.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NoNTUE", Value=1)]
            NoNTUE = 1,
            /// <summary>
            /// Value 2. Changing this number would make saves holding 2 decode to a different
            /// member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NTUEBegan", Value=2)]
            NTUEBegan = 2,
            /// <summary>
            /// Value 3. Written under tag 53 it takes three bytes: key (53 &lt;&lt; 3) | 0 = 424,
            /// encoded as 0xA8 0x03, then 0x03.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"PlayerCreated", Value=3)]
            PlayerCreated = 3
        }

        /// <summary>
        /// Tag 1, the operation status. The constructor creates it, so a fresh GameState never has
        /// it null; null matches the default and would not be written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operationStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OperationStatus operationStatus
        {
            get { return _operationStatus; }
            set { _operationStatus = value; }
        }

        /// <summary>
        /// Tag 2, the active Tournament, null until assigned. It is separate from doneTournaments
        /// and allTournamentsInProgress, and without reference tracking the same object held in two
        /// of these places is saved twice and reloaded as separate copies.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activeTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Tournament activeTournament
        {
            get { return _activeTournament; }
            set { _activeTournament = value; }
        }

        /// <summary>
        /// Tag 3, created by the constructor.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerProfileDB", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerProfileDB playerProfileDB
        {
            get { return _playerProfileDB; }
            set { _playerProfileDB = value; }
        }

        /// <summary>
        /// Tag 4, created by the constructor.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RankingModel ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }

        /// <summary>
        /// Tag 5, an int; 0 is not written.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currentWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentWeek
        {
            get { return _currentWeek; }
            set { _currentWeek = value; }
        }

        /// <summary>
        /// Tag 6, the season paired with currentWeek; the two are independent setters and nothing
        /// rolls one into the other here.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"currentSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentSeason
        {
            get { return _currentSeason; }
            set { _currentSeason = value; }
        }

        /// <summary>
        /// Tag 43, although it is declared beside tags 5 and 6; its key takes two bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"currentCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentCareer
        {
            get { return _currentCareer; }
            set { _currentCareer = value; }
        }

        /// <summary>
        /// Tag 44, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"startOfNewCareer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool startOfNewCareer
        {
            get { return _startOfNewCareer; }
            set { _startOfNewCareer = value; }
        }

        /// <summary>
        /// Tag 7, repeated Tournament records in list order; filled in place on load.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"doneTournaments")]
        public global::System.Collections.Generic.List<Tournament> doneTournaments
        {
            get { return _doneTournaments; }
        }

        /// <summary>
        /// Tag 8, created by the constructor so callers can read its markers without a null test.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"flow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Flow flow
        {
            get { return _flow; }
            set { _flow = value; }
        }

        /// <summary>
        /// Tag 9, created by the constructor.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tournamentLogsDB", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TournamentLogsDB tournamentLogsDB
        {
            get { return _tournamentLogsDB; }
            set { _tournamentLogsDB = value; }
        }

        /// <summary>
        /// Tag 10, created by the constructor; the last of the pre-built sub-objects in tag order.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"appStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AppStatistics appStatistics
        {
            get { return _appStatistics; }
            set { _appStatistics = value; }
        }

        /// <summary>
        /// Tag 11, not created by the constructor, so it is null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"notificationPopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NotificationPopupStatus notificationPopupStatus
        {
            get { return _notificationPopupStatus; }
            set { _notificationPopupStatus = value; }
        }

        /// <summary>
        /// Tag 12, repeated int without packing; each id pays one key byte (0x60) plus its varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"notificationIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> notificationIds
        {
            get { return _notificationIds; }
        }

        /// <summary>
        /// Tag 13, a nested log record of type GameStateLogs.Log; null is not written.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"pendingLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GameStateLogs.Log pendingLog
        {
            get { return _pendingLog; }
            set { _pendingLog = value; }
        }

        /// <summary>
        /// Tag 14, a saved int seed; 0 reads back the same as an absent tag.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"grindingOpponentsSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int grindingOpponentsSeed
        {
            get { return _grindingOpponentsSeed; }
            set { _grindingOpponentsSeed = value; }
        }

        /// <summary>
        /// Tag 15, a counter; 0 is omitted.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"grindingBestDealsUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int grindingBestDealsUsed
        {
            get { return _grindingBestDealsUsed; }
            set { _grindingBestDealsUsed = value; }
        }

        /// <summary>
        /// Tag 16, the rating popup state, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"appRatingPopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AppRatingPopupStatus appRatingPopupStatus
        {
            get { return _appRatingPopupStatus; }
            set { _appRatingPopupStatus = value; }
        }

        /// <summary>
        /// Tag 17, a FixedSize float. A float keeps about seven significant digits, so near 10000
        /// the gap between representable values is about 0.001, and repeated additions of prices
        /// drift by that much; 0f is skipped.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"amountPaidInApp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float amountPaidInApp
        {
            get { return _amountPaidInApp; }
            set { _amountPaidInApp = value; }
        }

        /// <summary>
        /// Tag 18, a single code string beside the float total; no conversion between currencies
        /// happens here.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"currencyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string currencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }

        /// <summary>
        /// Tag 19, the daily reward state, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"dailyRewardsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DailyRewardsInfo dailyRewardsInfo
        {
            get { return _dailyRewardsInfo; }
            set { _dailyRewardsInfo = value; }
        }

        /// <summary>
        /// Tag 20, an int; 0 is omitted.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"lastRankIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastRankIndex
        {
            get { return _lastRankIndex; }
            set { _lastRankIndex = value; }
        }

        /// <summary>
        /// Tag 21, repeated TweetInstanceSave in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, Name=@"tweetInstancesSaved")]
        public global::System.Collections.Generic.List<TweetInstanceSave> tweetInstancesSaved
        {
            get { return _tweetInstancesSaved; }
        }

        /// <summary>
        /// Tag 22, a lifetime count kept separate from the list size, so it can differ from
        /// tweetInstancesSaved.Count.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"nbInstanceLifetimeTweets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nbInstanceLifetimeTweets
        {
            get { return _nbInstanceLifetimeTweets; }
            set { _nbInstanceLifetimeTweets = value; }
        }

        /// <summary>
        /// Tag 23, year of the last tweet displayed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"lastYearTweetDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastYearTweetDisplayed
        {
            get { return _lastYearTweetDisplayed; }
            set { _lastYearTweetDisplayed = value; }
        }

        /// <summary>
        /// Tag 24, the week paired with tag 23.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"lastWeekTweetDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastWeekTweetDisplayed
        {
            get { return _lastWeekTweetDisplayed; }
            set { _lastWeekTweetDisplayed = value; }
        }

        /// <summary>
        /// Tag 25, the round paired with tags 23 and 24.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"lastRoundTweetDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastRoundTweetDisplayed
        {
            get { return _lastRoundTweetDisplayed; }
            set { _lastRoundTweetDisplayed = value; }
        }

        /// <summary>
        /// Tag 26, the settings object, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Settings settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        /// <summary>
        /// Tag 27, repeated TournamentCalendarSave; CareerHistory has its own list of the same
        /// type, and nothing here copies between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, Name=@"calendarTournaments")]
        public global::System.Collections.Generic.List<TournamentCalendarSave> calendarTournaments
        {
            get { return _calendarTournaments; }
        }

        /// <summary>
        /// Tag 28, a lifetime counter.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"backButtonAndroidNbActionLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int backButtonAndroidNbActionLifeTime
        {
            get { return _backButtonAndroidNbActionLifeTime; }
            set { _backButtonAndroidNbActionLifeTime = value; }
        }

        /// <summary>
        /// Tag 29, the social state, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"socialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SocialInfo socialInfo
        {
            get { return _socialInfo; }
            set { _socialInfo = value; }
        }

        /// <summary>
        /// Tag 30, the Facebook analytics counters, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"socialFacebookAnalytics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SocialFacebookAnalytics socialFacebookAnalytics
        {
            get { return _socialFacebookAnalytics; }
            set { _socialFacebookAnalytics = value; }
        }

        /// <summary>
        /// Tag 31, year half of a year/week pair.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"lastYearWorldMapAdCompleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastYearWorldMapAdCompleted
        {
            get { return _lastYearWorldMapAdCompleted; }
            set { _lastYearWorldMapAdCompleted = value; }
        }

        /// <summary>
        /// Tag 32, week half of the pair.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"lastWeekWorldMapAdCompleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastWeekWorldMapAdCompleted
        {
            get { return _lastWeekWorldMapAdCompleted; }
            set { _lastWeekWorldMapAdCompleted = value; }
        }

        /// <summary>
        /// Tag 33, year half of a second year/week pair.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"lastYearWorldMapSpecialOfferSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastYearWorldMapSpecialOfferSeen
        {
            get { return _lastYearWorldMapSpecialOfferSeen; }
            set { _lastYearWorldMapSpecialOfferSeen = value; }
        }

        /// <summary>
        /// Tag 34, its week half.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"lastWeekWorldMapSpecialOfferSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastWeekWorldMapSpecialOfferSeen
        {
            get { return _lastWeekWorldMapSpecialOfferSeen; }
            set { _lastWeekWorldMapSpecialOfferSeen = value; }
        }

        /// <summary>
        /// Tag 35, a double time; 0.0 is skipped.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(double))]
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"lastTimeNotificationWorldMapSpecialOfferClicked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double lastTimeNotificationWorldMapSpecialOfferClicked
        {
            get { return _lastTimeNotificationWorldMapSpecialOfferClicked; }
            set { _lastTimeNotificationWorldMapSpecialOfferClicked = value; }
        }

        /// <summary>
        /// Tag 36, a nested ReminderSystem, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"reminderSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ReminderSystem reminderSystem
        {
            get { return _reminderSystem; }
            set { _reminderSystem = value; }
        }

        /// <summary>
        /// Tag 37, the segmentation data, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"segmentationData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SegmentationData segmentationData
        {
            get { return _segmentationData; }
            set { _segmentationData = value; }
        }

        /// <summary>
        /// Tag 38, repeated MatchFactsStats for the current career.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, Name=@"matchFactsCareer")]
        public global::System.Collections.Generic.List<MatchFactsStats> matchFactsCareer
        {
            get { return _matchFactsCareer; }
        }

        /// <summary>
        /// Tag 39, a separate list of the same element type; training and career stats never mix
        /// unless a caller adds to both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, Name=@"matchFactsTraining")]
        public global::System.Collections.Generic.List<MatchFactsStats> matchFactsTraining
        {
            get { return _matchFactsTraining; }
        }

        /// <summary>
        /// Tag 40, an int year marker.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"lastYearEndOfCareerWarningDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastYearEndOfCareerWarningDisplayed
        {
            get { return _lastYearEndOfCareerWarningDisplayed; }
            set { _lastYearEndOfCareerWarningDisplayed = value; }
        }

        /// <summary>
        /// Tag 41, a purchase counter not derived from amountPaidInApp.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"nbTotalPurchases", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nbTotalPurchases
        {
            get { return _nbTotalPurchases; }
            set { _nbTotalPurchases = value; }
        }

        /// <summary>
        /// Tag 42, a counter.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"nbTimesPlayerNameEdited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nbTimesPlayerNameEdited
        {
            get { return _nbTimesPlayerNameEdited; }
            set { _nbTimesPlayerNameEdited = value; }
        }

        /// <summary>
        /// Tag 45, repeated CareerHistory records, one per finished career as callers add them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, Name=@"careerHistory")]
        public global::System.Collections.Generic.List<CareerHistory> careerHistory
        {
            get { return _careerHistory; }
        }

        /// <summary>
        /// Tag 46, a four-byte float, separate from CareerHistory.bestTennisLevel.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"bestTennisLevel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float bestTennisLevel
        {
            get { return _bestTennisLevel; }
            set { _bestTennisLevel = value; }
        }

        /// <summary>
        /// Tag 47, a counter.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"nbInterviewDone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nbInterviewDone
        {
            get { return _nbInterviewDone; }
            set { _nbInterviewDone = value; }
        }

        /// <summary>
        /// Tag 48, an int.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"interviewForAGivenRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int interviewForAGivenRank
        {
            get { return _interviewForAGivenRank; }
            set { _interviewForAGivenRank = value; }
        }

        /// <summary>
        /// Tag 49, a weekly flag; nothing here clears it when currentWeek changes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"gaveInterviewThisWeek", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool gaveInterviewThisWeek
        {
            get { return _gaveInterviewThisWeek; }
            set { _gaveInterviewThisWeek = value; }
        }

        /// <summary>
        /// Tag 50, an int.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"interviewAfterUnlockingTournamentCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int interviewAfterUnlockingTournamentCategory
        {
            get { return _interviewAfterUnlockingTournamentCategory; }
            set { _interviewAfterUnlockingTournamentCategory = value; }
        }

        /// <summary>
        /// Tag 51, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"hallOfFameSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hallOfFameSeen
        {
            get { return _hallOfFameSeen; }
            set { _hallOfFameSeen = value; }
        }

        /// <summary>
        /// Tag 52, a counter.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"endOfCareerNotificationCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endOfCareerNotificationCount
        {
            get { return _endOfCareerNotificationCount; }
            set { _endOfCareerNotificationCount = value; }
        }

        /// <summary>
        /// Tag 53, the checkpoint enum in TwosComplement. NoNTUE is the default and is not written;
        /// the other two values cost three bytes each.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(NTUECheckPoint.NoNTUE)]
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"currentNTUEStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public NTUECheckPoint currentNTUEStep
        {
            get { return _currentNTUEStep; }
            set { _currentNTUEStep = value; }
        }

        /// <summary>
        /// Tag 54, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"hideDebugForever", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hideDebugForever
        {
            get { return _hideDebugForever; }
            set { _hideDebugForever = value; }
        }

        /// <summary>
        /// Tag 55, a string; "" is omitted.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"newUnlockedTournamentCategory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string newUnlockedTournamentCategory
        {
            get { return _newUnlockedTournamentCategory; }
            set { _newUnlockedTournamentCategory = value; }
        }

        /// <summary>
        /// Tag 56, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"npcRankUpdated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool npcRankUpdated
        {
            get { return _npcRankUpdated; }
            set { _npcRankUpdated = value; }
        }

        /// <summary>
        /// Tag 57, an int count of hours; an int caps it at about 2.1 billion.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"lastTotalTimePlayedInHours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastTotalTimePlayedInHours
        {
            get { return _lastTotalTimePlayedInHours; }
            set { _lastTotalTimePlayedInHours = value; }
        }

        /// <summary>
        /// Tag 58, an int count of days.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"lastCalendarTimePlayedInDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastCalendarTimePlayedInDays
        {
            get { return _lastCalendarTimePlayedInDays; }
            set { _lastCalendarTimePlayedInDays = value; }
        }

        /// <summary>
        /// Tag 59 with a declared default of -1, so -1 is not written and an absent tag reads back
        /// -1. 0 is written as three bytes: the two-byte key 0xD8 0x03, then 0x00.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(-1)]
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"lastIndexNPCUpdated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastIndexNPCUpdated
        {
            get { return _lastIndexNPCUpdated; }
            set { _lastIndexNPCUpdated = value; }
        }

        /// <summary>
        /// Tag 61, a flag whose name starts with a capital letter, unlike its neighbours; the name
        /// is used as written on the wire.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"CareerStartOver", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool CareerStartOver
        {
            get { return _CareerStartOver; }
            set { _CareerStartOver = value; }
        }

        /// <summary>
        /// Tag 62, the ad counters, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"adsUnitData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AdsUnitData adsUnitData
        {
            get { return _adsUnitData; }
            set { _adsUnitData = value; }
        }

        /// <summary>
        /// Tag 63, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"stateButtonInterview", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool stateButtonInterview
        {
            get { return _stateButtonInterview; }
            set { _stateButtonInterview = value; }
        }

        /// <summary>
        /// Tag 64, a flag kept beside stateButtonInterview; nothing here resets it weekly.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"stateButtonInterviewInitForThisWeek", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool stateButtonInterviewInitForThisWeek
        {
            get { return _stateButtonInterviewInitForThisWeek; }
            set { _stateButtonInterviewInitForThisWeek = value; }
        }

        /// <summary>
        /// Tag 65, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"forceConsumeIapNextLaunch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool forceConsumeIapNextLaunch
        {
            get { return _forceConsumeIapNextLaunch; }
            set { _forceConsumeIapNextLaunch = value; }
        }

        /// <summary>
        /// Tag 70; the next tag after 65 used by any member of this class.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"hasSeenPlayerProfileForAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasSeenPlayerProfileForAchievement
        {
            get { return _hasSeenPlayerProfileForAchievement; }
            set { _hasSeenPlayerProfileForAchievement = value; }
        }

        /// <summary>
        /// Tag 71, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"hasSeenAchievementInPlayerProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasSeenAchievementInPlayerProfile
        {
            get { return _hasSeenAchievementInPlayerProfile; }
            set { _hasSeenAchievementInPlayerProfile = value; }
        }

        /// <summary>
        /// Tag 72, repeated notification entities in list order; entries with the same zone type
        /// can coexist.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, Name=@"notificationEntities")]
        public global::System.Collections.Generic.List<InGameNotificationEntity> notificationEntities
        {
            get { return _notificationEntities; }
        }

        /// <summary>
        /// Tag 73, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"gameCenterLoggedIn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool gameCenterLoggedIn
        {
            get { return _gameCenterLoggedIn; }
            set { _gameCenterLoggedIn = value; }
        }

        /// <summary>
        /// Tag 74, an int counter.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"dailyAchievementNotCredited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dailyAchievementNotCredited
        {
            get { return _dailyAchievementNotCredited; }
            set { _dailyAchievementNotCredited = value; }
        }

        /// <summary>
        /// Tag 75, a long date value; 0 is skipped.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"dailyAchievementLastDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long dailyAchievementLastDate
        {
            get { return _dailyAchievementLastDate; }
            set { _dailyAchievementLastDate = value; }
        }

        /// <summary>
        /// Tag 76, a one-time flag; the class only stores it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"achievementsRetroCompatibilteDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool achievementsRetroCompatibilteDone
        {
            get { return _achievementsRetroCompatibilteDone; }
            set { _achievementsRetroCompatibilteDone = value; }
        }

        /// <summary>
        /// Tag 77, an int.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"achievementsCareerSeasonWeekEndOfWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int achievementsCareerSeasonWeekEndOfWeek
        {
            get { return _achievementsCareerSeasonWeekEndOfWeek; }
            set { _achievementsCareerSeasonWeekEndOfWeek = value; }
        }

        /// <summary>
        /// Tag 78, repeated AchievementData records.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, Name=@"achievementData")]
        public global::System.Collections.Generic.List<AchievementData> achievementData
        {
            get { return _achievementData; }
        }

        /// <summary>
        /// Tag 79, repeated ChestBoughInBank records.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, Name=@"listChestsBought")]
        public global::System.Collections.Generic.List<ChestBoughInBank> listChestsBought
        {
            get { return _listChestsBought; }
        }

        /// <summary>
        /// Tag 80, repeated ChestCampaignsSeenInBank records.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, Name=@"listCampaignCurrentlySeen")]
        public global::System.Collections.Generic.List<ChestCampaignsSeenInBank> listCampaignCurrentlySeen
        {
            get { return _listCampaignCurrentlySeen; }
        }

        /// <summary>
        /// Tag 81, a saved int seed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"tournamentGroupNamesSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tournamentGroupNamesSeed
        {
            get { return _tournamentGroupNamesSeed; }
            set { _tournamentGroupNamesSeed = value; }
        }

        /// <summary>
        /// Tag 82, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"oneTimeMTFUpdateCheck", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool oneTimeMTFUpdateCheck
        {
            get { return _oneTimeMTFUpdateCheck; }
            set { _oneTimeMTFUpdateCheck = value; }
        }

        /// <summary>
        /// Tag 83, repeated TournamentsInProgress entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, Name=@"allTournamentsInProgress")]
        public global::System.Collections.Generic.List<TournamentsInProgress> allTournamentsInProgress
        {
            get { return _allTournamentsInProgress; }
        }

        /// <summary>
        /// Tag 84, a string kept alongside the list of tag 83; nothing here verifies that a
        /// matching entry exists.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"currentTournamentInProgressTypeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string currentTournamentInProgressTypeKey
        {
            get { return _currentTournamentInProgressTypeKey; }
            set { _currentTournamentInProgressTypeKey = value; }
        }

        /// <summary>
        /// Tag 85, a nested EventItemsUnlocked, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"itemsUnlockedWithEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public EventItemsUnlocked itemsUnlockedWithEvent
        {
            get { return _itemsUnlockedWithEvent; }
            set { _itemsUnlockedWithEvent = value; }
        }

        /// <summary>
        /// Tag 86, the results wrapper; null and "present but empty" survive a round trip as
        /// distinct states.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"eventTournamentResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public InGameEventTournamentResults eventTournamentResults
        {
            get { return _eventTournamentResults; }
            set { _eventTournamentResults = value; }
        }

        /// <summary>
        /// Tag 87, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"isAchievementCreditedForActiveEventTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isAchievementCreditedForActiveEventTournament
        {
            get { return _isAchievementCreditedForActiveEventTournament; }
            set { _isAchievementCreditedForActiveEventTournament = value; }
        }

        /// <summary>
        /// Tag 88 with a declared default of -1f, so -1f reads back whenever the tag is absent;
        /// every other value, including 0f, costs a two-byte key plus four bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(-1f)]
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"currentTennisLevelForEvent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float currentTennisLevelForEvent
        {
            get { return _currentTennisLevelForEvent; }
            set { _currentTennisLevelForEvent = value; }
        }

        /// <summary>
        /// Tag 89, repeated strings in list order; duplicates are kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, Name=@"ratedFinishedEvents")]
        public global::System.Collections.Generic.List<string> ratedFinishedEvents
        {
            get { return _ratedFinishedEvents; }
        }

        /// <summary>
        /// Tag 90, repeated strings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, Name=@"firstSeenEvents")]
        public global::System.Collections.Generic.List<string> firstSeenEvents
        {
            get { return _firstSeenEvents; }
        }

        /// <summary>
        /// Tag 91, repeated strings; the list is not capped in size here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(91, Name=@"lastUsedNPCsIDs")]
        public global::System.Collections.Generic.List<string> lastUsedNPCsIDs
        {
            get { return _lastUsedNPCsIDs; }
        }

        /// <summary>
        /// Tag 92, a string paired with tag 88; the two are set independently.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"currentEventIDForTennisLevelForEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string currentEventIDForTennisLevelForEvent
        {
            get { return _currentEventIDForTennisLevelForEvent; }
            set { _currentEventIDForTennisLevelForEvent = value; }
        }

        /// <summary>
        /// Tag 93, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"hasRankingBeenResetByLiveOps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasRankingBeenResetByLiveOps
        {
            get { return _hasRankingBeenResetByLiveOps; }
            set { _hasRankingBeenResetByLiveOps = value; }
        }

        /// <summary>
        /// Tag 94, an int index; 0 is omitted.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"lastRankingCorrectionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastRankingCorrectionIndex
        {
            get { return _lastRankingCorrectionIndex; }
            set { _lastRankingCorrectionIndex = value; }
        }

        /// <summary>
        /// Tag 95, the offerwall state, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"offerWallSaved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OfferwallInSave offerWallSaved
        {
            get { return _offerWallSaved; }
            set { _offerWallSaved = value; }
        }

        /// <summary>
        /// Tag 96 with a declared default of -1d, so -1d is not written and an absent tag reads
        /// back -1d; 0.0 is written because it differs from that default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(-1d)]
        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"nextOADateCooldownEndedCampaignChestInBank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double nextOADateCooldownEndedCampaignChestInBank
        {
            get { return _nextOADateCooldownEndedCampaignChestInBank; }
            set { _nextOADateCooldownEndedCampaignChestInBank = value; }
        }

        /// <summary>
        /// Tag 97, the discount campaign state, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"discountHCsaved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DiscountHCInSave discountHCsaved
        {
            get { return _discountHCsaved; }
            set { _discountHCsaved = value; }
        }

        /// <summary>
        /// Tag 98, the recommendation eligibility state, null until assigned.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"recommendationEligibilitySaved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RecommendationEligibility recommendationEligibilitySaved
        {
            get { return _recommendationEligibilitySaved; }
            set { _recommendationEligibilitySaved = value; }
        }

        /// <summary>
        /// Tag 99, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"hasSeenDataPrivacy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasSeenDataPrivacy
        {
            get { return _hasSeenDataPrivacy; }
            set { _hasSeenDataPrivacy = value; }
        }

        /// <summary>
        /// Tag 100, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"hasSeenDataPrivacySettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasSeenDataPrivacySettings
        {
            get { return _hasSeenDataPrivacySettings; }
            set { _hasSeenDataPrivacySettings = value; }
        }

        /// <summary>
        /// Tag 101, written only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"inGameEventNotificationOnWorldMapDuringWarningSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool inGameEventNotificationOnWorldMapDuringWarningSeen
        {
            get { return _inGameEventNotificationOnWorldMapDuringWarningSeen; }
            set { _inGameEventNotificationOnWorldMapDuringWarningSeen = value; }
        }

        /// <summary>
        /// Tag 102, a second flag of the same kind as tag 101.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"inGameEventNotificationOnWorldMapDuringEndingSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool inGameEventNotificationOnWorldMapDuringEndingSeen
        {
            get { return _inGameEventNotificationOnWorldMapDuringEndingSeen; }
            set { _inGameEventNotificationOnWorldMapDuringEndingSeen = value; }
        }

        /// <summary>
        /// Tag 103, a single id string; tag 105 holds a list of EventCampaignIdPair beside it, and
        /// this class does not sync the two.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"lastEventCampaignIdEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string lastEventCampaignIdEnabled
        {
            get { return _lastEventCampaignIdEnabled; }
            set { _lastEventCampaignIdEnabled = value; }
        }

        /// <summary>
        /// Tag 104, a counter.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"nbTimesNpcsLootpiecesHistoryWasCleared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nbTimesNpcsLootpiecesHistoryWasCleared
        {
            get { return _nbTimesNpcsLootpiecesHistoryWasCleared; }
            set { _nbTimesNpcsLootpiecesHistoryWasCleared = value; }
        }

        /// <summary>
        /// Tag 105, repeated EventCampaignIdPair records.
        /// </summary>
        [global::ProtoBuf.ProtoMember(105, Name=@"lastEventsCampaignIdsEnabled")]
        public global::System.Collections.Generic.List<EventCampaignIdPair> lastEventsCampaignIdsEnabled
        {
            get { return _lastEventsCampaignIdsEnabled; }
        }

        /// <summary>
        /// Tag 106, the highest tag in this class; a new member needs a number not used above,
        /// since reusing one would make old saves decode into the wrong property.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"achievementsRetrocompatibilityReputationDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool achievementsRetrocompatibilityReputationDone
        {
            get { return _achievementsRetrocompatibilityReputationDone; }
            set { _achievementsRetrocompatibilityReputationDone = value; }
        }
         /// <summary>
         /// Starts null, but the constructor replaces it with a new OperationStatus.
         /// </summary>
         [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private OperationStatus _operationStatus = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private Tournament _activeTournament = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private PlayerProfileDB _playerProfileDB = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private RankingModel _ranking = null;


        /// <summary>
        /// The week, season and career counters start at 0, the same as their absent tags.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _currentWeek = 0;


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _currentSeason = 0;


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _currentCareer = 0;


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _startOfNewCareer = default(bool);


         /// <summary>
         /// The list fields are allocated here, so every list getter on GameState is non-null on a
         /// constructed instance.
         /// </summary>
         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<Tournament> _doneTournaments = new System.Collections.Generic.List<Tournament>();


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private Flow _flow = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private TournamentLogsDB _tournamentLogsDB = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private AppStatistics _appStatistics = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private NotificationPopupStatus _notificationPopupStatus = null;


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<int> _notificationIds = new System.Collections.Generic.List<int>();


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private GameStateLogs.Log _pendingLog = null;


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _grindingOpponentsSeed = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _grindingBestDealsUsed = default(int);


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private AppRatingPopupStatus _appRatingPopupStatus = null;


        [global::System.ComponentModel.DefaultValue(default(float))]
         [global::UnityEngine.SerializeField]
         private float _amountPaidInApp = default(float);


        [global::System.ComponentModel.DefaultValue("")]
         [global::UnityEngine.SerializeField]
         private string _currencyCode = "";


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private DailyRewardsInfo _dailyRewardsInfo = null;


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastRankIndex = 0;


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<TweetInstanceSave> _tweetInstancesSaved = new System.Collections.Generic.List<TweetInstanceSave>();


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _nbInstanceLifetimeTweets = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastYearTweetDisplayed = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastWeekTweetDisplayed = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastRoundTweetDisplayed = default(int);


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private Settings _settings = null;


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<TournamentCalendarSave> _calendarTournaments = new System.Collections.Generic.List<TournamentCalendarSave>();


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _backButtonAndroidNbActionLifeTime = default(int);


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private SocialInfo _socialInfo = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private SocialFacebookAnalytics _socialFacebookAnalytics = null;


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastYearWorldMapAdCompleted = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastWeekWorldMapAdCompleted = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastYearWorldMapSpecialOfferSeen = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastWeekWorldMapSpecialOfferSeen = default(int);


        [global::System.ComponentModel.DefaultValue(default(double))]
         [global::UnityEngine.SerializeField]
         private double _lastTimeNotificationWorldMapSpecialOfferClicked = default(double);


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private ReminderSystem _reminderSystem = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private SegmentationData _segmentationData = null;


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<MatchFactsStats> _matchFactsCareer = new System.Collections.Generic.List<MatchFactsStats>();


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<MatchFactsStats> _matchFactsTraining = new System.Collections.Generic.List<MatchFactsStats>();


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastYearEndOfCareerWarningDisplayed = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _nbTotalPurchases = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _nbTimesPlayerNameEdited = default(int);


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<CareerHistory> _careerHistory = new System.Collections.Generic.List<CareerHistory>();


        [global::System.ComponentModel.DefaultValue(default(float))]
         [global::UnityEngine.SerializeField]
         private float _bestTennisLevel = default(float);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _nbInterviewDone = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _interviewForAGivenRank = default(int);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _gaveInterviewThisWeek = default(bool);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _interviewAfterUnlockingTournamentCategory = default(int);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _hallOfFameSeen = default(bool);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _endOfCareerNotificationCount = default(int);


        /// <summary>
        /// Initialized to NoNTUE, not the enum's zero value, to match the property default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(NTUECheckPoint.NoNTUE)]
         [global::UnityEngine.SerializeField]
         private NTUECheckPoint _currentNTUEStep = NTUECheckPoint.NoNTUE;


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _hideDebugForever = default(bool);


        [global::System.ComponentModel.DefaultValue("")]
         [global::UnityEngine.SerializeField]
         private string _newUnlockedTournamentCategory = "";


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _npcRankUpdated = default(bool);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastTotalTimePlayedInHours = default(int);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastCalendarTimePlayedInDays = default(int);


        /// <summary>
        /// Initialized to -1 to match the property default, so a value that was never set stays -1
        /// through a save.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(-1)]
         [global::UnityEngine.SerializeField]
         private int _lastIndexNPCUpdated = -1;


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _CareerStartOver = default(bool);


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private AdsUnitData _adsUnitData = null;


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _stateButtonInterview = default(bool);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _stateButtonInterviewInitForThisWeek = default(bool);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _forceConsumeIapNextLaunch = default(bool);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _hasSeenPlayerProfileForAchievement = default(bool);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _hasSeenAchievementInPlayerProfile = default(bool);


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<InGameNotificationEntity> _notificationEntities = new System.Collections.Generic.List<InGameNotificationEntity>();


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _gameCenterLoggedIn = default(bool);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _dailyAchievementNotCredited = default(int);


        [global::System.ComponentModel.DefaultValue(default(long))]
         [global::UnityEngine.SerializeField]
         private long _dailyAchievementLastDate = default(long);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _achievementsRetroCompatibilteDone = default(bool);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _achievementsCareerSeasonWeekEndOfWeek = default(int);


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<AchievementData> _achievementData = new System.Collections.Generic.List<AchievementData>();


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<ChestBoughInBank> _listChestsBought = new System.Collections.Generic.List<ChestBoughInBank>();


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<ChestCampaignsSeenInBank> _listCampaignCurrentlySeen = new System.Collections.Generic.List<ChestCampaignsSeenInBank>();


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _tournamentGroupNamesSeed = default(int);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _oneTimeMTFUpdateCheck = default(bool);


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<TournamentsInProgress> _allTournamentsInProgress = new System.Collections.Generic.List<TournamentsInProgress>();


        [global::System.ComponentModel.DefaultValue("")]
         [global::UnityEngine.SerializeField]
         private string _currentTournamentInProgressTypeKey = "";


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private EventItemsUnlocked _itemsUnlockedWithEvent = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private InGameEventTournamentResults _eventTournamentResults = null;


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _isAchievementCreditedForActiveEventTournament = default(bool);


        /// <summary>
        /// Initialized to -1f, matching the property default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(-1f)]
         [global::UnityEngine.SerializeField]
         private float _currentTennisLevelForEvent = -1f;


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<string> _ratedFinishedEvents = new System.Collections.Generic.List<string>();


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<string> _firstSeenEvents = new System.Collections.Generic.List<string>();


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<string> _lastUsedNPCsIDs = new System.Collections.Generic.List<string>();


        [global::System.ComponentModel.DefaultValue("")]
         [global::UnityEngine.SerializeField]
         private string _currentEventIDForTennisLevelForEvent = "";


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _hasRankingBeenResetByLiveOps = default(bool);


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _lastRankingCorrectionIndex = default(int);


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private OfferwallInSave _offerWallSaved = null;


        /// <summary>
        /// Initialized to -1d, matching the property default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(-1d)]
         [global::UnityEngine.SerializeField]
         private double _nextOADateCooldownEndedCampaignChestInBank = -1d;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private DiscountHCInSave _discountHCsaved = null;


        [global::System.ComponentModel.DefaultValue(null)]
         [global::UnityEngine.SerializeField]
         private RecommendationEligibility _recommendationEligibilitySaved = null;


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _hasSeenDataPrivacy = default(bool);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _hasSeenDataPrivacySettings = default(bool);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _inGameEventNotificationOnWorldMapDuringWarningSeen = default(bool);


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _inGameEventNotificationOnWorldMapDuringEndingSeen = default(bool);


        [global::System.ComponentModel.DefaultValue("")]
         [global::UnityEngine.SerializeField]
         private string _lastEventCampaignIdEnabled = "";


        [global::System.ComponentModel.DefaultValue(default(int))]
         [global::UnityEngine.SerializeField]
         private int _nbTimesNpcsLootpiecesHistoryWasCleared = default(int);


         [global::UnityEngine.SerializeField]
         private System.Collections.Generic.List<EventCampaignIdPair> _lastEventsCampaignIdsEnabled = new System.Collections.Generic.List<EventCampaignIdPair>();


        [global::System.ComponentModel.DefaultValue(default(bool))]
         [global::UnityEngine.SerializeField]
         private bool _achievementsRetrocompatibilityReputationDone = default(bool);


        /// <summary>
        /// Pre-creates six sub-objects: flow, operationStatus, playerProfileDB, ranking,
        /// tournamentLogsDB and appStatistics. Every other nested member, such as activeTournament,
        /// settings, socialInfo, adsUnitData or segmentationData, stays null, so code that reads
        /// them needs a null test, which the implicit bool operators keep short.
        /// </summary>
        public GameState()
        {
            // The order of these assignments does not matter: each setter only stores its value
            // and none of them reads another member.
            flow = new Flow();
            operationStatus = new OperationStatus();
            playerProfileDB = new PlayerProfileDB();
            ranking = new RankingModel();
            tournamentLogsDB = new TournamentLogsDB();
            appStatistics = new AppStatistics();
        }

        /// <summary>
        /// Null test for the root: if (state) is false only when the reference is null; a state
        /// just built by the constructor converts to true even though most of its members are
        /// empty.
        /// </summary>
        public static implicit operator bool(GameState exists)
        {
            return exists != null;
        }
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
