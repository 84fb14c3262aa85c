/*
 * Holds one event configuration record in plain fields that two serializers read: protobuf-net
 * through the ProtoMember tags on the properties, and Unity through the SerializeField marks on
 * the private backing fields. Each property only reads or writes its field, with no checks, so
 * values from callers or decoded messages are kept as given. Scalar properties pair a DefaultValue
 * with a matching field initializer, while list properties are get-only and filled in place. The
 * string fields eventContentConfigID and eventCurrencyConfigID share names with the first field of
 * the two classes below, but nothing here looks them up.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LorriTra.DataModel
{

    /// <summary>
    /// Serializable lets .NET-style serializers and Unity handle the type, and ProtoContract opts
    /// it into protobuf-net. Only properties that carry a ProtoMember tag take part, and the Name
    /// string gives the message name; it is never written to the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventConfiguration")]
    public class InGameEventConfiguration : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Holds any fields found in decoded data whose tag matches no ProtoMember here, so
        /// re-encoding keeps them. It stays null until GetExtensionObject creates it, and Unity
        /// does not save it because it is private and not marked SerializeField.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unity saves a private field only when it is marked SerializeField, so every backing
        /// field carries the mark; protobuf-net instead reads and writes through the properties.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _eventCampaignConfigID = "";
        [global::UnityEngine.SerializeField]
        private bool _enabled = default;
        [global::UnityEngine.SerializeField]
        private int _firstAvailableYear = default;
        [global::UnityEngine.SerializeField]
        private int _firstAvailableWeek = default;
        [global::UnityEngine.SerializeField]
        private int _lastAvailableYear = default;
        [global::UnityEngine.SerializeField]
        private int _lastAvailableWeek = default;
        [global::UnityEngine.SerializeField]
        private int _firstAvailableRank = default;
        [global::UnityEngine.SerializeField]
        private int _lastAvailableRank = default;
        [global::UnityEngine.SerializeField]
        private string _campaignID = "";
        [global::UnityEngine.SerializeField]
        private int _timeReference = default;
        [global::UnityEngine.SerializeField]
        private double _startDate = default;
        [global::UnityEngine.SerializeField]
        private int _timeDuration = default;
        [global::UnityEngine.SerializeField]
        private int _remainingTimeEventWarning = default;
        [global::UnityEngine.SerializeField]
        private int _disappearanceTime = default;
        [global::UnityEngine.SerializeField]
        private int _eventPriority = default;
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _segmentationList = new global::System.Collections.Generic.List<string>();
        [global::UnityEngine.SerializeField]
        private int _assetBundleID = default;
        [global::UnityEngine.SerializeField]
        private string _remoteAssetBundleName = "";
        [global::UnityEngine.SerializeField]
        private string _localAssetBundleName = "";
        [global::UnityEngine.SerializeField]
        private string _distantServerURL = "";
        [global::UnityEngine.SerializeField]
        private string _assetEventDictionaryName = "";
        [global::UnityEngine.SerializeField]
        private string _eventLayoutConfigID = "";
        [global::UnityEngine.SerializeField]
        private string _eventTextConfigID = "";
        [global::UnityEngine.SerializeField]
        private string _eventContentConfigID = "";
        [global::UnityEngine.SerializeField]
        private string _eventTournamentID = "";
        [global::UnityEngine.SerializeField]
        private string _eventReputationConfigID = "";
        [global::UnityEngine.SerializeField]
        private string _eventCurrencyConfigID = "";
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _eventLootPieces = new global::System.Collections.Generic.List<string>();
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _achievementsIDS = new global::System.Collections.Generic.List<string>();
        [global::UnityEngine.SerializeField]
        private string _eventAudioID = "";
        [global::UnityEngine.SerializeField]
        private string _eventCurrencyID = "";
        [global::UnityEngine.SerializeField]
        private string _assetEventAudioDictionaryName = "";
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _pushNotificationID = new global::System.Collections.Generic.List<string>();
        [global::UnityEngine.SerializeField]
        private string _pushNotificationI18N = "";
        [global::UnityEngine.SerializeField]
        private int _collectabilityPeriod = default;
        [global::UnityEngine.SerializeField]
        private int _editionID = default;
        [global::UnityEngine.SerializeField]
        private string _mainHeaderEditionText = "";
        [global::UnityEngine.SerializeField]
        private bool _useStaffBonusesForTLSetup = default;

        /// <summary>
        /// Lets a reference be tested as a condition, as in if (config). A null reference converts
        /// to false, and any instance converts to true, even one with every field at its default.
        /// </summary>
        public static implicit operator bool(InGameEventConfiguration exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Tag 1 identifies this field on the wire, not the name; the key byte is (1 &lt;&lt; 3) |
        /// 2 = 0x0A for a length-delimited string. Tags 1 to 38 are each used once in this class,
        /// so a new field needs an unused number, and changing a tag breaks reading data written
        /// before.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventCampaignConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventCampaignConfigID
        {
            get { return _eventCampaignConfigID; }
            set { 
                // Null is stored as given. protobuf-net does not write a null string, so after a
                // round trip the field comes back as the initializer "".
                _eventCampaignConfigID = value;
            }
        }

        /// <summary>
        /// A bool is written as a varint with key (2 &lt;&lt; 3) | 0 = 0x10, so true encodes as 10
        /// 01. False equals the DefaultValue and is left out of the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool enabled
        {
            get { return _enabled; }
            set { 
                _enabled = value;
            }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint without ZigZag. For example, 300 takes
        /// two bytes (AC 02), but any negative value such as -1 takes ten, because it is
        /// sign-extended to 64 bits first.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"firstAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int firstAvailableYear
        {
            get { return _firstAvailableYear; }
            set { 
                _firstAvailableYear = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"firstAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int firstAvailableWeek
        {
            get { return _firstAvailableWeek; }
            set { 
                _firstAvailableWeek = value;
            }
        }

        /// <summary>
        /// These year and week ints accept any value; nothing in this class checks that the last
        /// pair comes after the first pair.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int lastAvailableYear
        {
            get { return _lastAvailableYear; }
            set { 
                _lastAvailableYear = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int lastAvailableWeek
        {
            get { return _lastAvailableWeek; }
            set { 
                _lastAvailableWeek = value;
            }
        }

        /// <summary>
        /// Uses the same varint encoding as the year and week fields. A rank of 0 equals the
        /// default and is not written, so a sent 0 and a missing field read back the same.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"firstAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int firstAvailableRank
        {
            get { return _firstAvailableRank; }
            set { 
                _firstAvailableRank = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lastAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int lastAvailableRank
        {
            get { return _lastAvailableRank; }
            set { 
                _lastAvailableRank = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"campaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string campaignID
        {
            get { return _campaignID; }
            set { 
                _campaignID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int timeReference
        {
            get { return _timeReference; }
            set { 
                _timeReference = value;
            }
        }

        /// <summary>
        /// Both attributes agree with the field initializer, so a startDate of exactly 0.0 is
        /// omitted when writing and reads back as 0.0 from the initializer.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(double))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public double startDate
        {
            get { return _startDate; }
            set { 
                _startDate = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int timeDuration
        {
            get { return _timeDuration; }
            set { 
                _timeDuration = value;
            }
        }

        /// <summary>
        /// No relation between this value and timeDuration or disappearanceTime is enforced here;
        /// each is set and stored on its own.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"remainingTimeEventWarning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int remainingTimeEventWarning
        {
            get { return _remainingTimeEventWarning; }
            set { 
                _remainingTimeEventWarning = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"disappearanceTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int disappearanceTime
        {
            get { return _disappearanceTime; }
            set { 
                _disappearanceTime = value;
            }
        }

        /// <summary>
        /// Any int is accepted, negatives included, and each negative value costs ten bytes on the
        /// wire, as with firstAvailableYear.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"eventPriority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int eventPriority
        {
            get { return _eventPriority; }
            set { 
                _eventPriority = value;
            }
        }

        /// <summary>
        /// A repeated field with no packing and no DefaultValue: each string is written with its
        /// own key. Because tag 16 is above 15, that key takes two bytes: (16 &lt;&lt; 3) | 2 =
        /// 130, encoded 82 01. An empty list writes nothing and decodes to an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"segmentationList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> segmentationList {
            // Get-only, so protobuf-net appends decoded items to this list. Decoding into an
            // object that already holds items adds to them rather than replacing them, and
            // duplicates are kept.
            get { return _segmentationList; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"assetBundleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int assetBundleID
        {
            get { return _assetBundleID; }
            set { 
                _assetBundleID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"remoteAssetBundleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string remoteAssetBundleName
        {
            get { return _remoteAssetBundleName; }
            set { 
                _remoteAssetBundleName = value;
            }
        }

        /// <summary>
        /// Null and "" both write nothing for this and the other string fields, so a decoder cannot
        /// tell them apart.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"localAssetBundleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string localAssetBundleName
        {
            get { return _localAssetBundleName; }
            set { 
                _localAssetBundleName = value;
            }
        }

        /// <summary>
        /// Stored as a raw string; nothing here parses or validates it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"distantServerURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string distantServerURL
        {
            get { return _distantServerURL; }
            set { 
                _distantServerURL = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"assetEventDictionaryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string assetEventDictionaryName
        {
            get { return _assetEventDictionaryName; }
            set { 
                _assetEventDictionaryName = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"eventLayoutConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventLayoutConfigID
        {
            get { return _eventLayoutConfigID; }
            set { 
                _eventLayoutConfigID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"eventTextConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventTextConfigID
        {
            get { return _eventTextConfigID; }
            set { 
                _eventTextConfigID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"eventContentConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventContentConfigID
        {
            get { return _eventContentConfigID; }
            set { 
                _eventContentConfigID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"eventTournamentID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventTournamentID
        {
            get { return _eventTournamentID; }
            set { 
                _eventTournamentID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"eventReputationConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventReputationConfigID
        {
            get { return _eventReputationConfigID; }
            set { 
                _eventReputationConfigID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"eventCurrencyConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventCurrencyConfigID
        {
            get { return _eventCurrencyConfigID; }
            set { 
                _eventCurrencyConfigID = value;
            }
        }

        /// <summary>
        /// Has the same repeated-string shape as segmentationList: each element carries its own
        /// two-byte key for tag 28, and items are appended on decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, Name=@"eventLootPieces", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> eventLootPieces {
            get { return _eventLootPieces; }
        }

        /// <summary>
        /// Tag 29 holds repeated strings; items are written and read back in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, Name=@"achievementsIDS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> achievementsIDS {
            get { return _achievementsIDS; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"eventAudioID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventAudioID
        {
            get { return _eventAudioID; }
            set { 
                _eventAudioID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"eventCurrencyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string eventCurrencyID
        {
            get { return _eventCurrencyID; }
            set { 
                _eventCurrencyID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"assetEventAudioDictionaryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string assetEventAudioDictionaryName
        {
            get { return _assetEventAudioDictionaryName; }
            set { 
                _assetEventAudioDictionaryName = value;
            }
        }

        /// <summary>
        /// Tag 33 is a repeated string. Callers add to the returned list, since there is no setter
        /// to assign a new one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, Name=@"pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> pushNotificationID {
            get { return _pushNotificationID; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string pushNotificationI18N
        {
            get { return _pushNotificationI18N; }
            set { 
                _pushNotificationI18N = value;
            }
        }

        /// <summary>
        /// The int fields from tag 35 onward follow the same rules: zero is omitted and reads back
        /// from the initializer, and negatives cost ten bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"collectabilityPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int collectabilityPeriod
        {
            get { return _collectabilityPeriod; }
            set { 
                _collectabilityPeriod = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"editionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int editionID
        {
            get { return _editionID; }
            set { 
                _editionID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"mainHeaderEditionText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public string mainHeaderEditionText
        {
            get { return _mainHeaderEditionText; }
            set { 
                _mainHeaderEditionText = value;
            }
        }

        /// <summary>
        /// The last tag in use is 38. A false value is omitted, so older data lacking this tag
        /// reads as false.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"useStaffBonusesForTLSetup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public bool useStaffBonusesForTLSetup
        {
            get { return _useStaffBonusesForTLSetup; }
            set { 
                _useStaffBonusesForTLSetup = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls to store or read unknown fields. It
        /// is reachable only through the interface, not on the class type directly.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject works on the field by ref. With createIfMissing true,
            // it creates and stores an extension object when none exists; with false, it returns
            // the current one, which may be null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
