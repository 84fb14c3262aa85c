/*
 * Plain data records that protobuf-net reads and writes as protocol buffer messages, and that
 * Unity serializes through their private backing fields. Each value sits in a private field tagged
 * for Unity, paired with a public property that carries the protobuf field number, the wire
 * encoding and the declared default, so both serializers see the same storage. The classes share
 * no state and do not call one another. Each instance keeps its own extension store, so fields it
 * does not declare survive a read followed by a write. Each class also converts to bool, which
 * reports only whether the reference is non-null.
 */
namespace LorriTra.DataModel
{
    /// <summary>
    /// Serializable lets Unity store instances nested inside other serialized objects.
    /// ProtoContract marks the class for protobuf-net, and Name gives the message name. All eight
    /// members are optional scalars, so a fresh instance writes nothing until a field holds
    /// something other than its declared default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LongestRallyComputationVariable")]
    public class LongestRallyComputationVariable : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created only on demand. While reading, protobuf-net puts the raw bytes of any field
        /// number this class does not declare here, and it replays them on the next write. It stays
        /// null while no unknown fields have been met.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Lets callers write if (record) instead of a null test. An instance whose fields all hold
        /// their defaults still converts to true, because only the reference is checked.
        /// </summary>
        public static implicit operator bool(LongestRallyComputationVariable exists) => exists != null;
        

        /// <summary>
        /// Unity reads and writes this private field directly, so Inspector edits and saved assets
        /// bypass the property setter. The initializer must stay equal to the DefaultValue on the
        /// property.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private string _id = "";
        /// <summary>
        /// The number 1 identifies the field on the wire, so renaming the property or its Name
        /// keeps old data readable, but renumbering does not. protobuf-net skips a value equal to
        /// DefaultValue, and a reader that finds the field absent keeps the initializer, which is
        /// why the two must agree. For example, an id of abc is written as 0A 03 followed by the
        /// three character bytes. 0A is field 1 shifted left three bits, combined with the
        /// length-delimited wire type 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            // A null assigned here is held as is. protobuf-net does not write null strings,
            // though, so after a round trip the property reads back as the initializer value
            // instead of null.
            set { _id = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _contextKey = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A contextKey of 5 becomes 10 05, where
        /// 10 is field 2 shifted left three bits with wire type 0. A negative value is
        /// sign-extended to 64 bits and takes ten bytes, so -1 costs eleven bytes with its tag. A
        /// value of 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contextKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contextKey
        {
            get { return _contextKey; }
            set { _contextKey = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _surfaceId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"surfaceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string surfaceId
        {
            get { return _surfaceId; }
            set { _surfaceId = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _tacticId = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tacticId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tacticId
        {
            get { return _tacticId; }
            set { _tacticId = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _tlRangeMin = default(int);
        /// <summary>
        /// tlRangeMin and tlRangeMax, like rallyRangeMin and rallyRangeMax, are four independent
        /// fields. This class neither orders nor clamps a pair, so a reader gets back exactly the
        /// min and max that were stored.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tlRangeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tlRangeMin
        {
            get { return _tlRangeMin; }
            set { _tlRangeMin = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _tlRangeMax = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tlRangeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tlRangeMax
        {
            get { return _tlRangeMax; }
            set { _tlRangeMax = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _rallyRangeMin = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rallyRangeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rallyRangeMin
        {
            get { return _rallyRangeMin; }
            set { _rallyRangeMin = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _rallyRangeMax = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rallyRangeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rallyRangeMax
        {
            get { return _rallyRangeMax; }
            set { _rallyRangeMax = value; }
        }

        #region IExtensible Interface Implementation
        /// <summary>
        /// An explicit interface implementation, reachable only through an IExtensible reference.
        /// The helper receives extensionObject by reference so that it can create the store and
        /// save it in this instance on first use. When createIfMissing is false and nothing has
        /// been stored, no store is created.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Most members are independent strings. The text fields come in separate locked, not-owned and
    /// owned variants for the tooltip, top, bottom and above-bottom positions, and the class does
    /// nothing to choose between them. The item id list is the only collection and behaves
    /// differently from the scalars.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LootPiecesConfiguration")]
    public class LootPiecesConfiguration : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This class has its own unknown-field store, separate from every other instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        public static implicit operator bool(LootPiecesConfiguration exists) => exists != null;
        

        [global::UnityEngine.SerializeField]
        private string _lootPieceId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lootPieceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string lootPieceId
        {
            get { return _lootPieceId; }
            set { _lootPieceId = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _spriteId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spriteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string spriteId
        {
            get { return _spriteId; }
            set { _spriteId = value; }
        }
        /// <summary>
        /// The enum default is a named member instead of a zero literal. This initializer and the
        /// DefaultValue below must keep naming the same member, or a value equal to one of them
        /// will be lost in a round trip.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private InGameEventUnlockItemType _unlockItemType = InGameEventUnlockItemType.PlayerPortraitCustomization;
        /// <summary>
        /// The enum goes out as a varint of its underlying value under field 3. A value equal to
        /// the declared default is not written, and on read it comes back from the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlockItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(InGameEventUnlockItemType.PlayerPortraitCustomization)]
        public InGameEventUnlockItemType unlockItemType
        {
            get { return _unlockItemType; }
            set { _unlockItemType = value; }
        }
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _unlockItemId = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// This is a repeated field, so each string is written as its own field-4 entry in list
        /// order. Reading into an instance that already holds items appends to the list instead of
        /// replacing it. An empty list writes nothing, and a list with duplicates keeps them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"unlockItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> unlockItemId
        {
            get { return _unlockItemId; }
        }
  
        [global::UnityEngine.SerializeField]
        private int _numberOfPieces = default(int);
        /// <summary>
        /// numberOfPieces and minimumReputationToUnlock are stored as varints with nothing linking
        /// them to each other or to the id list. A value of 0 is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"numberOfPieces", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int numberOfPieces
        {
            get { return _numberOfPieces; }
            set { _numberOfPieces = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _minimumReputationToUnlock = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"minimumReputationToUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minimumReputationToUnlock
        {
            get { return _minimumReputationToUnlock; }
            set { _minimumReputationToUnlock = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _tooltipTextLockedItem = "";
        /// <summary>
        /// These tooltip strings, like the top, bottom and above-bottom strings that follow, are
        /// length-delimited. Each one that equals the declared default is left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tooltipTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tooltipTextLockedItem
        {
            get { return _tooltipTextLockedItem; }
            set { _tooltipTextLockedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _tooltipTextNotOwnedItem = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tooltipTextNotOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tooltipTextNotOwnedItem
        {
            get { return _tooltipTextNotOwnedItem; }
            set { _tooltipTextNotOwnedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _tooltipTextOwnedItem = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tooltipTextOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tooltipTextOwnedItem
        {
            get { return _tooltipTextOwnedItem; }
            set { _tooltipTextOwnedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _topTextLockedItem = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"topTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topTextLockedItem
        {
            get { return _topTextLockedItem; }
            set { _topTextLockedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _topTextNotOwnedItem = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"topTextNotOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topTextNotOwnedItem
        {
            get { return _topTextNotOwnedItem; }
            set { _topTextNotOwnedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _topTextOwnedItem = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"topTextOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topTextOwnedItem
        {
            get { return _topTextOwnedItem; }
            set { _topTextOwnedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _bottomTextLockedItem = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bottomTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bottomTextLockedItem
        {
            get { return _bottomTextLockedItem; }
            set { _bottomTextLockedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _bottomTextNotOwnedItem = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"bottomTextNotOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bottomTextNotOwnedItem
        {
            get { return _bottomTextNotOwnedItem; }
            set { _bottomTextNotOwnedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _bottomTextOwnedItem = "";
        /// <summary>
        /// Field 15 is the last number whose tag fits in one byte. bottomTextOwnedItem starts with
        /// 7A, which is 15 shifted left three bits combined with 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"bottomTextOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bottomTextOwnedItem
        {
            get { return _bottomTextOwnedItem; }
            set { _bottomTextOwnedItem = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _aboveBottomTextLockedItem = "";
        /// <summary>
        /// Field numbers of 16 and above need a two-byte tag. aboveBottomTextLockedItem starts with
        /// 82 01, the varint form of 16 shifted left three bits combined with 2, which is 130.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"aboveBottomTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string aboveBottomTextLockedItem
        {
            get { return _aboveBottomTextLockedItem; }
            set { _aboveBottomTextLockedItem = value; }
        }

        #region IExtensible Interface Implementation
        /// <summary>
        /// Same extension hook as in the other classes. Each instance keeps its own store, so
        /// unknown fields are never shared between records.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Three length-delimited strings under field numbers 1 to 3. A news item whose fields all
    /// equal their declared defaults serializes to zero bytes, yet it still converts to true
    /// because it is non-null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MagazineNews")]
    public class MagazineNews : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Tests only for null and does not inspect newsID or the other strings.
        /// </summary>
        public static implicit operator bool(MagazineNews exists) => exists != null;
        

        [global::UnityEngine.SerializeField]
        private string _newsID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newsID
        {
            get { return _newsID; }
            set { _newsID = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _newsTitle = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newsTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newsTitle
        {
            get { return _newsTitle; }
            set { _newsTitle = value; }
        }
        [global::UnityEngine.SerializeField]
        private string _newsContent = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newsContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newsContent
        {
            get { return _newsContent; }
            set { _newsContent = value; }
        }

        #region IExtensible Interface Implementation
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Two bool flags and two float probabilities, each stored independently. The class attaches no
    /// rule linking a flag to its probability.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchDifficultyConfiguration")]
    public class MatchDifficultyConfiguration : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        public static implicit operator bool(MatchDifficultyConfiguration exists) => exists != null;
        

        /// <summary>
        /// numberOfMatchesPlayed is a varint under field 1. A negative count would take ten bytes,
        /// as with any TwosComplement int.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _numberOfMatchesPlayed = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"numberOfMatchesPlayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int numberOfMatchesPlayed
        {
            get { return _numberOfMatchesPlayed; }
            set { _numberOfMatchesPlayed = value; }
        }
        [global::UnityEngine.SerializeField]
        private bool _setPointAutomaticWin = default(bool);
        /// <summary>
        /// A bool goes out as a varint 0 or 1, and because false is the default only true is ever
        /// written. A setPointAutomaticWin of true becomes 10 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"setPointAutomaticWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool setPointAutomaticWin
        {
            get { return _setPointAutomaticWin; }
            set { _setPointAutomaticWin = value; }
        }
        [global::UnityEngine.SerializeField]
        private bool _matchPointAutomaticWin = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"matchPointAutomaticWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool matchPointAutomaticWin
        {
            get { return _matchPointAutomaticWin; }
            set { _matchPointAutomaticWin = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _setPointWinProbability = default(float);
        /// <summary>
        /// FixedSize stores the float as its four IEEE 754 bytes under wire type 5, so
        /// setPointWinProbability takes five bytes with its tag, 25. A value of 0 is omitted. The
        /// value is written exactly as held, with no clamping to any range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"setPointWinProbability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float setPointWinProbability
        {
            get { return _setPointWinProbability; }
            set { _setPointWinProbability = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _matchPointWinProbability = default(float);
        /// <summary>
        /// The same four-byte encoding applies here, under tag 2D for field 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchPointWinProbability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float matchPointWinProbability
        {
            get { return _matchPointWinProbability; }
            set { _matchPointWinProbability = value; }
        }

        #region IExtensible Interface Implementation
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Pairs a string key with a single float. The class does not check factorID for emptiness or
    /// uniqueness.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchFactsFactors")]
    public class MatchFactsFactors : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        public static implicit operator bool(MatchFactsFactors exists) => exists != null;
        

        [global::UnityEngine.SerializeField]
        private string _factorID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"factorID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string factorID
        {
            get { return _factorID; }
            set { _factorID = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _factorValue = default(float);
        /// <summary>
        /// A factor whose value is exactly 0 serializes as its id alone, and it reads back as 0
        /// because the initializer is default(float).
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"factorValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float factorValue
        {
            get { return _factorValue; }
            set { _factorValue = value; }
        }

        #region IExtensible Interface Implementation
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Ten statistics, all held as float with FixedSize, including whole counts such as aces and
    /// double faults. Every stat that is written therefore costs exactly five bytes whatever its
    /// magnitude, and stats equal to 0 are left off the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchFactsPlayerProfile")]
    public class MatchFactsPlayerProfile : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        public static implicit operator bool(MatchFactsPlayerProfile exists) => exists != null;
        

        [global::UnityEngine.SerializeField]
        private float _firstServePercent = default(float);
        /// <summary>
        /// firstServePercent is written as it is held. Nothing here fixes whether it is a fraction
        /// or a percentage, or clamps it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"firstServePercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float firstServePercent
        {
            get { return _firstServePercent; }
            set { _firstServePercent = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _firstServePointsWon = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"firstServePointsWon", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float firstServePointsWon
        {
            get { return _firstServePointsWon; }
            set { _firstServePointsWon = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _secondServePointsWon = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"secondServePointsWon", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float secondServePointsWon
        {
            get { return _secondServePointsWon; }
            set { _secondServePointsWon = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _aces = default(float);
        /// <summary>
        /// aces is a count kept as a float. A fractional value is carried unchanged, because the
        /// class neither rounds nor validates it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"aces", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float aces
        {
            get { return _aces; }
            set { _aces = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _doubleFaults = default(float);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"doubleFaults", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float doubleFaults
        {
            get { return _doubleFaults; }
            set { _doubleFaults = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _winners = default(float);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"winners", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float winners
        {
            get { return _winners; }
            set { _winners = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _unforcedErrors = default(float);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unforcedErrors", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float unforcedErrors
        {
            get { return _unforcedErrors; }
            set { _unforcedErrors = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _fastestServe = default(float);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fastestServe", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fastestServe
        {
            get { return _fastestServe; }
            set { _fastestServe = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _averageSpeedFirstServe = default(float);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"averageSpeedFirstServe", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float averageSpeedFirstServe
        {
            get { return _averageSpeedFirstServe; }
            set { _averageSpeedFirstServe = value; }
        }
        [global::UnityEngine.SerializeField]
        private float _averageSpeedSecondServe = default(float);
        /// <summary>
        /// Field 10 still fits in a one-byte tag, 55. An averageSpeedSecondServe of 1.5 is written
        /// as 55 followed by 00 00 C0 3F, the little-endian bytes of that float.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"averageSpeedSecondServe", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float averageSpeedSecondServe
        {
            get { return _averageSpeedSecondServe; }
            set { _averageSpeedSecondServe = value; }
        }

        #region IExtensible Interface Implementation
        /// <summary>
        /// Same lazily created extension store as in the other classes. It gives unknown fields of
        /// a player profile a place to survive a read followed by a write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
