/*
 * Defines the saved data of a player profile, which Unity's serializer stores through the private
 * SerializeField fields and protobuf-net stores through the ProtoMember properties over those same
 * fields. PlayerProfile is the root, and its constructor builds the nested currency, gameplay,
 * inventory and personal blocks. The nested classes keep get-only lists that the serializers fill
 * in place. Inventory adds helpers that scan its staff and training lists, and PersonalInformation
 * derives display names from the stored names. PlayerEarning keeps per-source amounts in detail
 * objects whose lookup dictionaries are not stored and are rebuilt after deserialization, so the
 * lists are the only persisted state.
 */
namespace LorriTra.DataModel
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;
    using UnityEngine;

    /// <summary>
    /// Root message of the profile. The numbers in the ProtoMember attributes are each value's
    /// identity on the wire. Renaming a property leaves saved data readable. Changing a number, or
    /// giving one number to two members, makes old data load into the wrong member or be skipped.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerProfile")]
    public class PlayerProfile : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Replaces the null field initializers of the seven message members with empty objects.
        /// Code that builds a profile can then write paths such as profile.currency.softCurrency
        /// without checking for null first. Scalar members keep their initializer values, for
        /// example overridingSeed at -1 and npcWinTag at NoNPCWinTag.
        /// </summary>
        public PlayerProfile()
        {
            this.currency = new PlayerProfile.CurrencyState();
            this.gameplay = new PlayerProfile.GameplayState();
            this.id = new PlayerProfileId();
            this.inventory = new PlayerProfile.Inventory();
            this.operation = new OperationStatus();
            this.personal = new PlayerProfile.PersonalInformation();
            this.skills = new Skills();
        }

        /// <summary>
        /// Lets callers write if (profile) as a null test. It only checks the reference and says
        /// nothing about whether the profile holds data. Each nested class below repeats this
        /// operator for its own type, with the same meaning.
        /// </summary>
        public static implicit operator bool(PlayerProfile exists)
        {
            return (exists != null);
        }

        /// <summary>
        /// Unity serializes this private field because of SerializeField, while protobuf-net
        /// reaches it only through the id property. Both paths therefore read and write the same
        /// storage, and a value set through either one is seen by the other.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private PlayerProfileId _id = null;
        /// <summary>
        /// With IsRequired false, protobuf-net leaves out a member whose value equals its
        /// DefaultValue. For a message-typed member like this one, that means a null id is simply
        /// absent from the written data, and reading such data leaves the field at its initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfileId id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::UnityEngine.SerializeField]
        private PlayerProfile.PersonalInformation _personal = null;
        /// <summary>
        /// Tag 2. The personal block carries the names that PersonalInformation uses to build
        /// fullName, fullShortName and threeLettersName.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"personal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfile.PersonalInformation personal
        {
            get { return _personal; }
            set { _personal = value; }
        }

        [global::UnityEngine.SerializeField]
        private PlayerProfile.CurrencyState _currency = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfile.CurrencyState currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        [global::UnityEngine.SerializeField]
        private PlayerProfile.GameplayState _gameplay = null;
        /// <summary>
        /// Tag 4, the gameplay block. Because the constructor replaces the null initializer, a
        /// profile created in code has a GameplayState whose floats and ints are all zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gameplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfile.GameplayState gameplay
        {
            get { return _gameplay; }
            set { _gameplay = value; }
        }

        [global::UnityEngine.SerializeField]
        private Skills _skills = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Skills skills
        {
            get { return _skills; }
            set { _skills = value; }
        }

        [global::UnityEngine.SerializeField]
        private OperationStatus _operation = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"operation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OperationStatus operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        [global::UnityEngine.SerializeField]
        private PlayerProfile.Inventory _inventory = null;
        /// <summary>
        /// Tag 7. Inventory is the only nested block here with query helpers; they scan its staff
        /// and training lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfile.Inventory inventory
        {
            get { return _inventory; }
            set { _inventory = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _playStyle = "";
        /// <summary>
        /// The scalar members use tags 20 to 29, and the nested blocks use 1 to 7. A new member
        /// needs a number that no other member of this class uses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"playStyle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playStyle
        {
            get { return _playStyle; }
            set { _playStyle = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _potential = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small non-negative values take one or
        /// two bytes, while any negative value takes ten bytes. A value is written at all only when
        /// it differs from its DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"potential", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int potential
        {
            get { return _potential; }
            set { _potential = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _potentialRank = default(int);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"potentialRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int potentialRank
        {
            get { return _potentialRank; }
            set { _potentialRank = value; }
        }

        /// <summary>
        /// Initialized with the literal 0, which equals default(int), so the field initializer and
        /// the DefaultValue attribute still agree.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _currentPotentialRank = 0;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"currentPotentialRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currentPotentialRank
        {
            get { return _currentPotentialRank; }
            set { _currentPotentialRank = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _retirementAge = default(int);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"retirementAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int retirementAge
        {
            get { return _retirementAge; }
            set { _retirementAge = value; }
        }

        [global::UnityEngine.SerializeField]
        private string _potentialRankTemplate = "";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"potentialRankTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string potentialRankTemplate
        {
            get { return _potentialRankTemplate; }
            set { _potentialRankTemplate = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _maxRankAttained = 0;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"maxRankAttained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxRankAttained
        {
            get { return _maxRankAttained; }
            set { _maxRankAttained = value; }
        }

        /// <summary>
        /// The field initializer and the DefaultValue attribute name the same enum member.
        /// protobuf-net does not write a value equal to DefaultValue, and when a value is missing
        /// on reading the field keeps its initializer. The two must therefore stay equal for a
        /// saved value to come back unchanged.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private NPCWinTag _npcWinTag = NPCWinTag.NoNPCWinTag;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"npcWinTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(NPCWinTag.NoNPCWinTag)]
        public NPCWinTag npcWinTag
        {
            get { return _npcWinTag; }
            set { _npcWinTag = value; }
        }

        [global::UnityEngine.SerializeField]
        private bool _isASpecialNPC = default(bool);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"isASpecialNPC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isASpecialNPC
        {
            get { return _isASpecialNPC; }
            set { _isASpecialNPC = value; }
        }

        /// <summary>
        /// Worked case for the default rule: a seed of -1 equals the DefaultValue and is not
        /// written, and after reading, the initializer supplies -1 again. If only the initializer
        /// were changed to 0, a stored -1 would come back as 0.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _overridingSeed = -1;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"overridingSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int overridingSeed
        {
            get { return _overridingSeed; }
            set { _overridingSeed = value; }
        }
        /// <summary>
        /// Holds fields found in read data that this class has no member for, so protobuf-net can
        /// write them back out with the rest of the data. It stays null until the serializer asks
        /// for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// IExtensible hook. Extensible.GetExtensionObject creates the holder on demand through the
        /// ref parameter and stores it in extensionObject. Each nested class below repeats this
        /// field-and-method pair.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Amounts and levels of the player, each with a string in a matching Hash member. No code
        /// in this class reads or writes a hash together with its amount, so setting softCurrency,
        /// for example, leaves softCurrencyHash as it was.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CurrencyState")]
        public class CurrencyState : global::ProtoBuf.IExtensible
        {
            public static implicit operator bool(PlayerProfile.CurrencyState exists)
            {
                return (exists != null);
            }

            /// <summary>
            /// TwosComplement int. A balance of 0 equals the default and is not written, and it
            /// reads back as 0 from the initializer.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private int _softCurrency = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"softCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int softCurrency
            {
                get { return _softCurrency; }
                set { _softCurrency = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _hardCurrency = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int hardCurrency
            {
                get { return _hardCurrency; }
                set { _hardCurrency = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _experience = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int experience
            {
                get { return _experience; }
                set { _experience = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _experienceLevel = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"experienceLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int experienceLevel
            {
                get { return _experienceLevel; }
                set { _experienceLevel = value; }
            }

            /// <summary>
            /// Get-only list. protobuf-net adds the decoded items to the list that the initializer
            /// built, and callers edit that list in place because the property cannot be replaced.
            /// An empty list writes nothing, and it reads back as the same empty list.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.CurrencyState.LevelUpEarning> _levelupEarnings = new List<PlayerProfile.CurrencyState.LevelUpEarning>();
            [global::ProtoBuf.ProtoMember(5, Name = @"levelupEarnings", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.CurrencyState.LevelUpEarning> levelupEarnings
            {
                get { return _levelupEarnings; }
            }

            /// <summary>
            /// Stored next to softCurrency but not derived from it anywhere in this class. An empty
            /// string equals the default and is not written.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private string _softCurrencyHash = "";
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"softCurrencyHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string softCurrencyHash
            {
                get { return _softCurrencyHash; }
                set { _softCurrencyHash = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _hardCurrencyHash = "";
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hardCurrencyHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string hardCurrencyHash
            {
                get { return _hardCurrencyHash; }
                set { _hardCurrencyHash = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _experienceHash = "";
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"experienceHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string experienceHash
            {
                get { return _experienceHash; }
                set { _experienceHash = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _experienceLevelHash = "";
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"experienceLevelHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string experienceLevelHash
            {
                get { return _experienceLevelHash; }
                set { _experienceLevelHash = value; }
            }

            /// <summary>
            /// Per-event balances, each an InGameEventCurrency. Nothing here stops two entries with
            /// the same currencyEventID, so a lookup by id returns whichever entry its own scan
            /// reaches first.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.CurrencyState.InGameEventCurrency> _inGameEventCurrencies = new List<PlayerProfile.CurrencyState.InGameEventCurrency>();
            [global::ProtoBuf.ProtoMember(10, Name = @"inGameEventCurrencies", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.CurrencyState.InGameEventCurrency> inGameEventCurrencies
            {
                get { return _inGameEventCurrencies; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Pairs a level number with the PlayerEarning granted at that level. earnings starts
            /// null, so a LevelUpEarning created in code needs earnings assigned before any of its
            /// Get or Add methods can be called.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LevelUpEarning")]
            public class LevelUpEarning : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.CurrencyState.LevelUpEarning exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private int _level = default(int);
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int level
                {
                    get { return _level; }
                    set { _level = value; }
                }

                [global::UnityEngine.SerializeField]
                private PlayerProfile.PlayerEarning _earnings = null;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"earnings", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public PlayerProfile.PlayerEarning earnings
                {
                    get { return _earnings; }
                    set { _earnings = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }


            /// <summary>
            /// Event id plus amount. The same type also serves as the result of
            /// PlayerEventEarningDetail.GetTotalValue and as the argument of
            /// PlayerEarning.AddEventCurrencyEntry.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InGameEventCurrency")]
            public class InGameEventCurrency : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.CurrencyState.InGameEventCurrency exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private string _currencyEventID = "";
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"currencyEventID", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string currencyEventID
                {
                    get { return _currencyEventID; }
                    set { _currencyEventID = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _amount = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int amount
                {
                    get { return _amount; }
                    set { _amount = value; }
                }

                /// <summary>
                /// A plain List&lt;string&gt;, so adding an id twice stores it twice. Code that
                /// needs each id once must call Contains before Add.
                /// </summary>
                [global::UnityEngine.SerializeField]
                private List<string> _initialAmountReceivedFromEventIDs = new List<string>();
                [global::ProtoBuf.ProtoMember(3, Name = @"initialAmountReceivedFromEventIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<string> initialAmountReceivedFromEventIDs
                {
                    get { return _initialAmountReceivedFromEventIDs; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        }

        /// <summary>
        /// Match-related values of the player. The floats use FixedSize and the ints use varints.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameplayState")]
        public class GameplayState : global::ProtoBuf.IExtensible
        {
            public static implicit operator bool(PlayerProfile.GameplayState exists)
            {
                return (exists != null);
            }

            [global::UnityEngine.SerializeField]
            private float _energy = default(float);
            /// <summary>
            /// FixedSize writes each float as four bytes after its tag. A value of exactly 0 equals
            /// the default and is left out, then restored as 0 from the initializer.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float energy
            {
                get { return _energy; }
                set { _energy = value; }
            }

            [global::UnityEngine.SerializeField]
            private float _moral = default(float);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"moral", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float moral
            {
                get { return _moral; }
                set { _moral = value; }
            }

            [global::UnityEngine.SerializeField]
            private float _health = default(float);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"health", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float health
            {
                get { return _health; }
                set { _health = value; }
            }

            /// <summary>
            /// Varint int, like score and unlimitedEnergyMatches below. A zero value is omitted on
            /// writing and restored as zero on reading.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private int _rank = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _score = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _unlimitedEnergyMatches = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"unlimitedEnergyMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int unlimitedEnergyMatches
            {
                get { return _unlimitedEnergyMatches; }
                set { _unlimitedEnergyMatches = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Items the player owns, plus per-class flag records. The lists are filled in place by the
        /// serializers. The helpers at the end of the class scan those lists from index 0, so they
        /// return the first match in list order and take longer as the lists grow.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Inventory")]
        public class Inventory : global::ProtoBuf.IExtensible
        {
            [global::UnityEngine.SerializeField]
            private List<StaffInstance> _inventoryStaff = new List<StaffInstance>();
            [global::ProtoBuf.ProtoMember(1, Name = @"inventoryStaff", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<StaffInstance> inventoryStaff
            {
                get { return _inventoryStaff; }
            }

            [global::UnityEngine.SerializeField]
            private List<TrainingInstance> _inventoryTrainings = new List<TrainingInstance>();
            [global::ProtoBuf.ProtoMember(2, Name = @"inventoryTrainings", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<TrainingInstance> inventoryTrainings
            {
                get { return _inventoryTrainings; }
            }

            [global::UnityEngine.SerializeField]
            private List<MatchTacticCardDeck> _matchTacticCardDecks = new List<MatchTacticCardDeck>();
            [global::ProtoBuf.ProtoMember(3, Name = @"matchTacticCardDecks", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<MatchTacticCardDeck> matchTacticCardDecks
            {
                get { return _matchTacticCardDecks; }
            }

            /// <summary>
            /// Uses ZigZag, unlike the neighbouring ints. ZigZag maps 0 to 0, -1 to 1 and 1 to 2,
            /// so -1 would fit in one byte; -1 also equals the default and is not written at all.
            /// Reading a tag with a different DataFormat than it was written with yields a
            /// different number. Callers must range-check this value before indexing
            /// matchTacticCardDecks with it.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private int _equippedMatchTacticCardDeckIndex = -1;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"equippedMatchTacticCardDeckIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            [global::System.ComponentModel.DefaultValue(-1)]
            public int equippedMatchTacticCardDeckIndex
            {
                get { return _equippedMatchTacticCardDeckIndex; }
                set { _equippedMatchTacticCardDeckIndex = value; }
            }

            /// <summary>
            /// A stored 4 equals the DefaultValue and is not written, and the initializer restores
            /// it on reading. Any other slot count is written explicitly.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private int _numberOfCardSlots = 4;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"numberOfCardSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(4)]
            public int numberOfCardSlots
            {
                get { return _numberOfCardSlots; }
                set { _numberOfCardSlots = value; }
            }

            /// <summary>
            /// Read by freeTrainingSlotCount. The default of 1 allows one training in progress at a
            /// time before that property reports no free slot.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private int _trainingQueueCapacity = 1;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"trainingQueueCapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(1)]
            public int trainingQueueCapacity
            {
                get { return _trainingQueueCapacity; }
                set { _trainingQueueCapacity = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _energyDrinkCount = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"energyDrinkCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int energyDrinkCount
            {
                get { return _energyDrinkCount; }
                set { _energyDrinkCount = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _totalNumberOfDrinkUsed = default(int);
            /// <summary>
            /// Tag 19 sits between tags 7 and 8 in the source. Only the number decides where the
            /// value goes on the wire, and the order of members in the file does not.
            /// </summary>
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"totalNumberOfDrinkUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int totalNumberOfDrinkUsed
            {
                get { return _totalNumberOfDrinkUsed; }
                set { _totalNumberOfDrinkUsed = value; }
            }

            /// <summary>
            /// The element type is nested in InitialPlayerParameters, so this list holds the same
            /// TacticInstance type as that class.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<InitialPlayerParameters.TacticInstance> _tacticInstances = new List<InitialPlayerParameters.TacticInstance>();
            [global::ProtoBuf.ProtoMember(8, Name = @"tacticInstances", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<InitialPlayerParameters.TacticInstance> tacticInstances
            {
                get { return _tacticInstances; }
            }

            [global::UnityEngine.SerializeField]
            private List<ChestInstance> _availableChests = new List<ChestInstance>();
            [global::ProtoBuf.ProtoMember(9, Name = @"availableChests", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<ChestInstance> availableChests
            {
                get { return _availableChests; }
            }

            /// <summary>
            /// FixedSize float, like energyLossRate below. Nothing in Inventory reads either rate,
            /// so their meaning is set by the code that uses them.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private float _energyGainRate = default(float);
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"energyGainRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float energyGainRate
            {
                get { return _energyGainRate; }
                set { _energyGainRate = value; }
            }

            [global::UnityEngine.SerializeField]
            private float _energyLossRate = default(float);
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"energyLossRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float energyLossRate
            {
                get { return _energyLossRate; }
                set { _energyLossRate = value; }
            }

            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.StaffClassMeta> _staffClassMeta = new List<PlayerProfile.Inventory.StaffClassMeta>();
            [global::ProtoBuf.ProtoMember(12, Name = @"staffClassMeta", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.StaffClassMeta> staffClassMeta
            {
                get { return _staffClassMeta; }
            }

            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.TrainingClassMeta> _trainingClassMeta = new List<PlayerProfile.Inventory.TrainingClassMeta>();
            [global::ProtoBuf.ProtoMember(13, Name = @"trainingClassMeta", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.TrainingClassMeta> trainingClassMeta
            {
                get { return _trainingClassMeta; }
            }

            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.TacticClassMeta> _tacticClassMeta = new List<PlayerProfile.Inventory.TacticClassMeta>();
            [global::ProtoBuf.ProtoMember(14, Name = @"tacticClassMeta", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.TacticClassMeta> tacticClassMeta
            {
                get { return _tacticClassMeta; }
            }

            /// <summary>
            /// A repeated int written with TwosComplement and without IsPacked, so each element
            /// carries its own tag on the wire.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<int> _TacticSlotMeta = new List<int>();
            [global::ProtoBuf.ProtoMember(15, Name = @"TacticSlotMeta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> TacticSlotMeta
            {
                get { return _TacticSlotMeta; }
            }

            /// <summary>
            /// One SpecialOfferHistory per record, appended by the code that records purchases. The
            /// list does not enforce one record per offer id.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.SpecialOfferHistory> _listIDSpecialOffersBought = new List<PlayerProfile.Inventory.SpecialOfferHistory>();
            [global::ProtoBuf.ProtoMember(16, Name = @"listIDSpecialOffersBought", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.SpecialOfferHistory> listIDSpecialOffersBought
            {
                get { return _listIDSpecialOffersBought; }
            }

            /// <summary>
            /// This list and listTimeSeenSpecialOfferWorldMapPopup below share the
            /// TimeSeenSpecialOffer entry type but are separate lists under separate tags. An entry
            /// added to one does not appear in the other.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.TimeSeenSpecialOffer> _listTimeFirstSeenSpecialOffer = new List<PlayerProfile.Inventory.TimeSeenSpecialOffer>();
            [global::ProtoBuf.ProtoMember(17, Name = @"listTimeFirstSeenSpecialOffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.TimeSeenSpecialOffer> listTimeFirstSeenSpecialOffer
            {
                get { return _listTimeFirstSeenSpecialOffer; }
            }

            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.TimeSeenSpecialOffer> _listTimeSeenSpecialOfferWorldMapPopup = new List<PlayerProfile.Inventory.TimeSeenSpecialOffer>();
            [global::ProtoBuf.ProtoMember(18, Name = @"listTimeSeenSpecialOfferWorldMapPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.TimeSeenSpecialOffer> listTimeSeenSpecialOfferWorldMapPopup
            {
                get { return _listTimeSeenSpecialOfferWorldMapPopup; }
            }

            /// <summary>
            /// Tag 20 within Inventory. Tag numbers only need to be unique inside one class, so
            /// PlayerProfile's own tag 20 for playStyle is unrelated.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.CommunityGiftHistory> _listIDCommunityGiftsUsed = new List<PlayerProfile.Inventory.CommunityGiftHistory>();
            [global::ProtoBuf.ProtoMember(20, Name = @"listIDCommunityGiftsUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.CommunityGiftHistory> listIDCommunityGiftsUsed
            {
                get { return _listIDCommunityGiftsUsed; }
            }

            /// <summary>
            /// Plain list of strings. As with the other string lists, it allows duplicates and
            /// keeps insertion order.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<string> _nonConsumableIapList = new List<string>();
            [global::ProtoBuf.ProtoMember(21, Name = @"nonConsumableIapList", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<string> nonConsumableIapList
            {
                get { return _nonConsumableIapList; }
            }

            [global::UnityEngine.SerializeField]
            private List<PlayerProfile.Inventory.LootPieceHistory> _lootPieceHistoryList = new List<PlayerProfile.Inventory.LootPieceHistory>();
            [global::ProtoBuf.ProtoMember(22, Name = @"lootPieceHistoryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PlayerProfile.Inventory.LootPieceHistory> lootPieceHistoryList
            {
                get { return _lootPieceHistoryList; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            /// <summary>
            /// The field initializers already create every list and set the slot-count, capacity
            /// and deck-index defaults, so the constructor has nothing left to do.
            /// </summary>
            public Inventory()
            {
            }

            public static implicit operator bool(PlayerProfile.Inventory exists)
            {
                return (exists != null);
            }

            /// <summary>
            /// Counts trainings whose status equals InProgress exactly. GetTrainingInstances, by
            /// contrast, tests status as a bit mask. Example: statuses InProgress, InProgress and
            /// any other value give 2.
            /// </summary>
            public int trainingInProgressCount
            {
                get
                {
                    int total = 0;
                    for (int trainingIndex = 0; trainingIndex < inventoryTrainings.Count; trainingIndex++)
                    {
                        TrainingInstance training = inventoryTrainings[trainingIndex];
                        if (training.status == TrainingInstance.Status.InProgress)
                        {
                            ++total;
                        }
                    }
                    return total;
                }
            }

            /// <summary>
            /// Capacity minus running trainings, floored at zero. Example: capacity 1 with 0
            /// running gives 1. Capacity 1 with 2 running gives Max(0, -1) = 0, never a negative
            /// count.
            /// </summary>
            public int freeTrainingSlotCount
            {
                get
                {
                    return System.Math.Max(0, trainingQueueCapacity - trainingInProgressCount);
                }
            }

            /// <summary>
            /// Appends without checking for an existing instance id or class id. Duplicates
            /// therefore stay in the list, and HasStaffInstance and GetStaffInstance report the
            /// first one in list order.
            /// </summary>
            public void AddStaffInstance(StaffInstance staffInstance)
            {
                inventoryStaff.Add(staffInstance);
            }

            /// <summary>
            /// Matches on staffClassId, not on staffInstanceId, and returns the first entry of that
            /// class or null when none matches. If several instances share a class, the others are
            /// found only by scanning inventoryStaff.
            /// </summary>
            public StaffInstance GetStaffInstance(string staffClassId)
            {
                for (int staffIndex = 0; staffIndex < inventoryStaff.Count; staffIndex++)
                {
                    StaffInstance staff = inventoryStaff[staffIndex];
                    if (staff.staffClassId == staffClassId)
                    {
                        return staff;
                    }
                }
                return null;
            }

            /// <summary>
            /// Fills the caller's list and clears it first, so one buffer can be reused across
            /// calls. status acts as a bit mask: an entry is kept when its category equals category
            /// and its status shares any bit with the mask. Two statuses combined with or therefore
            /// match either one, and a mask of 0 matches nothing.
            /// </summary>
            public void GetStaffInstances(StaffInstance.Status status, StaffCategory category, List<StaffInstance> staff)
            {
                staff.Clear();
                for (int staffIndex = 0; staffIndex < inventoryStaff.Count; staffIndex++)
                {
                    StaffInstance currentStaff = inventoryStaff[staffIndex];
                    if (currentStaff.category == category && (currentStaff.status & status) != 0)
                    {
                        staff.Add(currentStaff);
                    }
                }
            }

            /// <summary>
            /// The same mask test without a category filter. The output list is cleared even when
            /// no entry matches, so it never keeps results from an earlier call.
            /// </summary>
            public void GetStaffInstances(StaffInstance.Status status, List<StaffInstance> staff)
            {
                staff.Clear();
                for (int staffIndex = 0; staffIndex < inventoryStaff.Count; staffIndex++)
                {
                    StaffInstance currentStaff = inventoryStaff[staffIndex];
                    if ((currentStaff.status & status) != 0)
                    {
                        staff.Add(currentStaff);
                    }
                }
            }

            /// <summary>
            /// Compares staffInstanceId with string ==, which is ordinal and case-sensitive. A null
            /// argument matches only an entry whose id is null.
            /// </summary>
            public bool HasStaffInstance(string staffInstanceId)
            {
                for (int staffIndex = 0; staffIndex < inventoryStaff.Count; staffIndex++)
                {
                    StaffInstance staff = inventoryStaff[staffIndex];
                    if (staff.staffInstanceId == staffInstanceId)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Appends with no duplicate check, in the same way as AddStaffInstance.
            /// </summary>
            public void AddTrainingInstance(TrainingInstance value)
            {
                inventoryTrainings.Add(value);
            }

            /// <summary>
            /// Looks up by trainingInstanceId. GetTrainingInstance and HasTraining below look up by
            /// trainingClassId instead, so the two kinds of key must not be mixed up.
            /// </summary>
            public bool HasTrainingInstance(string trainingInstanceId)
            {
                for (int trainingIndex = 0; trainingIndex < inventoryTrainings.Count; trainingIndex++)
                {
                    TrainingInstance training = inventoryTrainings[trainingIndex];
                    if (training.trainingInstanceId == trainingInstanceId)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Returns the first training of the given class in list order, or null when none
            /// matches.
            /// </summary>
            public TrainingInstance GetTrainingInstance(string trainingClassId)
            {
                for (int trainingIndex = 0; trainingIndex < inventoryTrainings.Count; trainingIndex++)
                {
                    TrainingInstance training = inventoryTrainings[trainingIndex];
                    if (training.trainingClassId == trainingClassId)
                    {
                        return training;
                    }
                }
                return null;
            }

            /// <summary>
            /// Clears the caller's list, then keeps trainings of the given category whose status
            /// shares any bit with the mask. Example: a mask of InProgress combined with another
            /// status returns trainings in either state.
            /// </summary>
            public void GetTrainingInstances(TrainingInstance.Status status, TrainingCategory category, List<TrainingInstance> trainings)
            {
                trainings.Clear();
                for (int trainingIndex = 0; trainingIndex < inventoryTrainings.Count; trainingIndex++)
                {
                    TrainingInstance currentTraining = inventoryTrainings[trainingIndex];
                    if (currentTraining.category == category && (currentTraining.status & status) != 0)
                    {
                        trainings.Add(currentTraining);
                    }
                }
            }

            /// <summary>
            /// Mask-only variant with no category filter. It clears the output first, like the
            /// other overloads.
            /// </summary>
            public void GetTrainingInstances(TrainingInstance.Status status, List<TrainingInstance> trainings)
            {
                trainings.Clear();
                for (int trainingIndex = 0; trainingIndex < inventoryTrainings.Count; trainingIndex++)
                {
                    TrainingInstance training = inventoryTrainings[trainingIndex];
                    if ((training.status & status) != 0)
                    {
                        trainings.Add(training);
                    }
                }
            }

            /// <summary>
            /// Gives the same result as GetTrainingInstance(trainingClassId) != null, without
            /// returning the instance.
            /// </summary>
            public bool HasTraining(string trainingClassId)
            {
                for (int trainingIndex = 0; trainingIndex < inventoryTrainings.Count; trainingIndex++)
                {
                    TrainingInstance training = inventoryTrainings[trainingIndex];
                    if (training.trainingClassId == trainingClassId)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// [Flags] lets values combine with bitwise or. With only None = 0 and SeenNewSlot = 1
            /// defined, a value is either 0 or has bit 1 set. A new member needs the next power of
            /// two, 2, so that bit tests stay unambiguous.
            /// </summary>
            [global::System.Flags]
            public enum Seen
            {
                None = 0,
                SeenNewSlot = 1,
            }

            /// <summary>
            /// Per-class record keyed by staffClassId. seenStatus is stored as a plain int, so no
            /// enum limits its values within this class.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StaffClassMeta")]
            public class StaffClassMeta : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.Inventory.StaffClassMeta exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private string _staffClassId = "";
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"staffClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string staffClassId
                {
                    get { return _staffClassId; }
                    set { _staffClassId = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _seenStatus = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"seenStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int seenStatus
                {
                    get { return _seenStatus; }
                    set { _seenStatus = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            /// <summary>
            /// Same shape as StaffClassMeta, keyed by trainingClassId.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TrainingClassMeta")]
            public class TrainingClassMeta : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.Inventory.TrainingClassMeta exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private string _trainingClassId = "";
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"trainingClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string trainingClassId
                {
                    get { return _trainingClassId; }
                    set { _trainingClassId = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _seenStatus = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"seenStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int seenStatus
                {
                    get { return _seenStatus; }
                    set { _seenStatus = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            /// <summary>
            /// Same shape as the other meta records, with an extra unseenCraftStatus flag that
            /// defaults to false and is therefore written only when true.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TacticClassMeta")]
            public class TacticClassMeta : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.Inventory.TacticClassMeta exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private string _tacticClassId = "";
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tacticClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string tacticClassId
                {
                    get { return _tacticClassId; }
                    set { _tacticClassId = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _seenStatus = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"seenStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int seenStatus
                {
                    get { return _seenStatus; }
                    set { _seenStatus = value; }
                }

                [global::UnityEngine.SerializeField]
                private bool _unseenCraftStatus = default(bool);
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"unseenCraftStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(default(bool))]
                public bool unseenCraftStatus
                {
                    get { return _unseenCraftStatus; }
                    set { _unseenCraftStatus = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }


            /// <summary>
            /// Purchase record for one offer. It counts purchases in numberTimeBought and can also
            /// record offerCampaignId.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SpecialOfferHistory")]
            public class SpecialOfferHistory : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.Inventory.SpecialOfferHistory exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private string _idSpecialOffer = "";
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idSpecialOffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string idSpecialOffer
                {
                    get { return _idSpecialOffer; }
                    set { _idSpecialOffer = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _numberTimeBought = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"numberTimeBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int numberTimeBought
                {
                    get { return _numberTimeBought; }
                    set { _numberTimeBought = value; }
                }

                [global::UnityEngine.SerializeField]
                private bool _popUpDisplayedOnce = default(bool);
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"popUpDisplayedOnce", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(default(bool))]
                public bool popUpDisplayedOnce
                {
                    get { return _popUpDisplayedOnce; }
                    set { _popUpDisplayedOnce = value; }
                }

                [global::UnityEngine.SerializeField]
                private string _offerCampaignId = "";
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"offerCampaignId", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string offerCampaignId
                {
                    get { return _offerCampaignId; }
                    set { _offerCampaignId = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            /// <summary>
            /// Records a seenTime against an offer id and campaign id. An entry whose seenTime is 0
            /// has no time written.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TimeSeenSpecialOffer")]
            public class TimeSeenSpecialOffer : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.Inventory.TimeSeenSpecialOffer exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private string _idSpecialOffer = "";
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idSpecialOffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string idSpecialOffer
                {
                    get { return _idSpecialOffer; }
                    set { _idSpecialOffer = value; }
                }

                [global::UnityEngine.SerializeField]
                private double _seenTime = default(double);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"seenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(double))]
                public double seenTime
                {
                    get { return _seenTime; }
                    set { _seenTime = value; }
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
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }


            /// <summary>
            /// Progress and override settings for one gift. The state starts at NotStarted. Each
            /// override value is paired with a bool, and the value fields have non-empty defaults
            /// (TENNIS_COACH, Physical), so only the bool tells whether an override was chosen.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommunityGiftHistory")]
            public class CommunityGiftHistory : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.Inventory.CommunityGiftHistory exists)
                {
                    return (exists != null);
                }

                /// <summary>
                /// Initialized to NotStarted rather than left at default(CommunityGiftState),
                /// because 0 names no member of that enum.
                /// </summary>
                [global::UnityEngine.SerializeField]
                private PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState _communityGiftState = PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.NotStarted;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"communityGiftState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.NotStarted)]
                public PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState communityGiftState
                {
                    get { return _communityGiftState; }
                    set { _communityGiftState = value; }
                }

                [global::UnityEngine.SerializeField]
                private string _idCommunityGift = "";
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"idCommunityGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string idCommunityGift
                {
                    get { return _idCommunityGift; }
                    set { _idCommunityGift = value; }
                }

                [global::UnityEngine.SerializeField]
                private bool _popUpDisplayedOnce = default(bool);
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"popUpDisplayedOnce", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(default(bool))]
                public bool popUpDisplayedOnce
                {
                    get { return _popUpDisplayedOnce; }
                    set { _popUpDisplayedOnce = value; }
                }

                [global::UnityEngine.SerializeField]
                private string _giftCampaignId = "";
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"giftCampaignId", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string giftCampaignId
                {
                    get { return _giftCampaignId; }
                    set { _giftCampaignId = value; }
                }

                [global::UnityEngine.SerializeField]
                private double _seenTime = default(double);
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"seenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(double))]
                public double seenTime
                {
                    get { return _seenTime; }
                    set { _seenTime = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _overrideDuration = default(int);
                [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"overrideDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int overrideDuration
                {
                    get { return _overrideDuration; }
                    set { _overrideDuration = value; }
                }

                /// <summary>
                /// FixedSize float. It applies together with overrideDuration above when the gift
                /// record supplies its own values.
                /// </summary>
                [global::UnityEngine.SerializeField]
                private float _overrideDiscountAmount = default(float);
                [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"overrideDiscountAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.ComponentModel.DefaultValue(default(float))]
                public float overrideDiscountAmount
                {
                    get { return _overrideDiscountAmount; }
                    set { _overrideDiscountAmount = value; }
                }

                [global::UnityEngine.SerializeField]
                private bool _staffCategoryOverride = default(bool);
                [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"staffCategoryOverride", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(default(bool))]
                public bool staffCategoryOverride
                {
                    get { return _staffCategoryOverride; }
                    set { _staffCategoryOverride = value; }
                }

                [global::UnityEngine.SerializeField]
                private StaffCategory _staffCategoryType = StaffCategory.TENNIS_COACH;
                [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"staffCategoryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(StaffCategory.TENNIS_COACH)]
                public StaffCategory staffCategoryType
                {
                    get { return _staffCategoryType; }
                    set { _staffCategoryType = value; }
                }

                [global::UnityEngine.SerializeField]
                private bool _trainingCategoryOverride = default(bool);
                [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"trainingCategoryOverride", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(default(bool))]
                public bool trainingCategoryOverride
                {
                    get { return _trainingCategoryOverride; }
                    set { _trainingCategoryOverride = value; }
                }

                [global::UnityEngine.SerializeField]
                private TrainingCategory _trainingCategory = TrainingCategory.Physical;
                [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"trainingCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(TrainingCategory.Physical)]
                public TrainingCategory trainingCategory
                {
                    get { return _trainingCategory; }
                    set { _trainingCategory = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

                /// <summary>
                /// Numbering starts at 1 and has no 0 member. ProtoEnum Value fixes the number
                /// written for each member, so reordering the members is harmless but renumbering
                /// them breaks saved data.
                /// </summary>
                [global::ProtoBuf.ProtoContract(Name = @"CommunityGiftState")]
                public enum CommunityGiftState
                {
                    [global::ProtoBuf.ProtoEnum(Name = @"NotStarted", Value = 1)]
                    NotStarted = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"Active", Value = 2)]
                    Active = 2,
                    [global::ProtoBuf.ProtoEnum(Name = @"Completed", Value = 3)]
                    Completed = 3,
                }

            }


            /// <summary>
            /// Per-loot-piece counters and flags. lootPieceCount and lootPieceCountPrevious are
            /// separate fields, and no code in this class copies one to the other.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LootPieceHistory")]
            public class LootPieceHistory : global::ProtoBuf.IExtensible
            {
                public static implicit operator bool(PlayerProfile.Inventory.LootPieceHistory exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private string _lootPieceId = "";
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"lootPieceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue("")]
                public string lootPieceId
                {
                    get { return _lootPieceId; }
                    set { _lootPieceId = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _lootPieceCount = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lootPieceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int lootPieceCount
                {
                    get { return _lootPieceCount; }
                    set { _lootPieceCount = value; }
                }

                [global::UnityEngine.SerializeField]
                private bool _lootPieceCollected = default(bool);
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lootPieceCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(default(bool))]
                public bool lootPieceCollected
                {
                    get { return _lootPieceCollected; }
                    set { _lootPieceCollected = value; }
                }

                [global::UnityEngine.SerializeField]
                private int _lootPieceCountPrevious = default(int);
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"lootPieceCountPrevious", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int lootPieceCountPrevious
                {
                    get { return _lootPieceCountPrevious; }
                    set { _lootPieceCountPrevious = value; }
                }

                [global::UnityEngine.SerializeField]
                private bool _lootPieceOpened = default(bool);
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"lootPieceOpened", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(default(bool))]
                public bool lootPieceOpened
                {
                    get { return _lootPieceOpened; }
                    set { _lootPieceOpened = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }


        }

        /// <summary>
        /// Name, body and appearance data, plus display names derived from firstName and lastName.
        /// Those two must be non-null for the derived properties to work. Their defaults are empty
        /// strings, so they are non-null unless a caller assigns null.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PersonalInformation")]
        public class PersonalInformation : global::ProtoBuf.IExtensible
        {
            public static implicit operator bool(PlayerProfile.PersonalInformation exists)
            {
                return (exists != null);
            }

            [global::UnityEngine.SerializeField]
            private string _firstName = "";
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string firstName
            {
                get { return _firstName; }
                set { _firstName = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _lastName = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string lastName
            {
                get { return _lastName; }
                set { _lastName = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _countryCode = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"countryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string countryCode
            {
                get { return _countryCode; }
                set { _countryCode = value; }
            }

            /// <summary>
            /// Right is 0 and equals the default, so a right-hand value is not written. A Left
            /// value is written.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private PlayerProfile.PersonalInformation.MainHand _mainHand = PlayerProfile.PersonalInformation.MainHand.Right;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mainHand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(PlayerProfile.PersonalInformation.MainHand.Right)]
            public PlayerProfile.PersonalInformation.MainHand mainHand
            {
                get { return _mainHand; }
                set { _mainHand = value; }
            }

            [global::UnityEngine.SerializeField]
            private PlayerProfile.PersonalInformation.BackHand _backHand = PlayerProfile.PersonalInformation.BackHand.OneHanded;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"backHand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(PlayerProfile.PersonalInformation.BackHand.OneHanded)]
            public PlayerProfile.PersonalInformation.BackHand backHand
            {
                get { return _backHand; }
                set { _backHand = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _height = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int height
            {
                get { return _height; }
                set { _height = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _weight = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int weight
            {
                get { return _weight; }
                set { _weight = value; }
            }

            [global::UnityEngine.SerializeField]
            private int _age = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int age
            {
                get { return _age; }
                set { _age = value; }
            }

            [global::UnityEngine.SerializeField]
            private string _portraitSpriteId = "";
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"portraitSpriteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string portraitSpriteId
            {
                get { return _portraitSpriteId; }
                set { _portraitSpriteId = value; }
            }

            /// <summary>
            /// Get-only list of ids, filled in place by the serializers in stored order.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private List<string> _bodyPartsIds = new List<string>();
            [global::ProtoBuf.ProtoMember(10, Name = @"bodyPartsIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<string> bodyPartsIds
            {
                get { return _bodyPartsIds; }
            }

            [global::UnityEngine.SerializeField]
            private PlayerPortraitNotification _stateNotification = null;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"stateNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PlayerPortraitNotification stateNotification
            {
                get { return _stateNotification; }
                set { _stateNotification = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Override for threeLettersName. It has neither SerializeField nor ProtoMember, so
            /// neither serializer stores it. A deserialized instance starts with it null and uses
            /// the last-name prefix until the setter runs again.
            /// </summary>
            private string m_threeLettersName;

            /// <summary>
            /// Joins the two names with one space and no trimming. An empty firstName gives a
            /// leading space, and both empty give a single space.
            /// </summary>
            public string fullName
            {
                get { return firstName + " " + lastName; }
            }

            /// <summary>
            /// Uses an initial only when firstName has two or more characters. Example: firstName
            /// "Ab" and lastName "Cdef" give "A. Cdef". A one-letter firstName "A" falls back to
            /// fullName and gives "A Cdef".
            /// </summary>
            public string fullShortName
            {
                get { return firstName.Length > 1 ? firstName.Substring(0, 1).ToUpper() + ". " + lastName : fullName; }
            }

            /// <summary>
            /// Returns the override in upper case when one is set. Otherwise it returns up to the
            /// first three letters of lastName in upper case. Example: lastName "Cdef" gives "CDE",
            /// lastName "Xy" gives "XY", and an empty lastName gives "".
            /// </summary>
            public string threeLettersName
            {
                get
                {
                    if (string.IsNullOrEmpty(this.m_threeLettersName))
                    {
                        int chunk = System.Math.Min(3, lastName.Length);
                        return lastName.Substring(0, chunk).ToUpper();
                    }
                    else
                        return this.m_threeLettersName.ToUpper();
                }
                // Accepts only strings of exactly three characters. Anything else, including null
                // or "", is silently ignored and the previous override stays, so this setter
                // cannot clear the override.
                set
                {
                    if (!string.IsNullOrEmpty(value) && value.Length == 3)
                    {
                        this.m_threeLettersName = value;
                    }
                }
            }

            /// <summary>
            /// Wire values 0 and 1 are fixed by ProtoEnum. Right, at 0, is the default and is not
            /// written.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name = @"MainHand")]
            public enum MainHand
            {
                [global::ProtoBuf.ProtoEnum(Name = @"Right", Value = 0)]
                Right = 0,
                [global::ProtoBuf.ProtoEnum(Name = @"Left", Value = 1)]
                Left = 1,
            }

            /// <summary>
            /// Same scheme as MainHand, with OneHanded as the unwritten default at 0.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name = @"BackHand")]
            public enum BackHand
            {
                [global::ProtoBuf.ProtoEnum(Name = @"OneHanded", Value = 0)]
                OneHanded = 0,
                [global::ProtoBuf.ProtoEnum(Name = @"TwoHanded", Value = 1)]
                TwoHanded = 1,
            }

        }

        /// <summary>
        /// Rewards owed to one profile, split into soft, hard, experience and event detail objects
        /// that each keep one amount per source. Each accessor below first creates its detail if it
        /// is null. Even a getter therefore leaves that member non-null, and a non-null member is
        /// written on the next save even when it is empty.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerEarning")]
        public class PlayerEarning : global::ProtoBuf.IExtensible
        {
            public static implicit operator bool(PlayerProfile.PlayerEarning exists)
            {
                return (exists != null);
            }

            [global::UnityEngine.SerializeField]
            private PlayerProfileId _playerProfileId = null;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerProfileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PlayerProfileId playerProfileId
            {
                get { return _playerProfileId; }
                set { _playerProfileId = value; }
            }

            [global::UnityEngine.SerializeField]
            private PlayerProfile.PlayerEarning.PlayerEarningDetail _softCurrency = null;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"softCurrency", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PlayerProfile.PlayerEarning.PlayerEarningDetail softCurrency
            {
                get { return _softCurrency; }
                set { _softCurrency = value; }
            }

            [global::UnityEngine.SerializeField]
            private PlayerProfile.PlayerEarning.PlayerEarningDetail _hardCurrency = null;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"hardCurrency", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PlayerProfile.PlayerEarning.PlayerEarningDetail hardCurrency
            {
                get { return _hardCurrency; }
                set { _hardCurrency = value; }
            }

            [global::UnityEngine.SerializeField]
            private PlayerProfile.PlayerEarning.PlayerEarningDetail _experience = null;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"experience", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PlayerProfile.PlayerEarning.PlayerEarningDetail experience
            {
                get { return _experience; }
                set { _experience = value; }
            }

            /// <summary>
            /// A plain flag that defaults to false, so it is written only once it is set to true.
            /// </summary>
            [global::UnityEngine.SerializeField]
            private bool _collected = default(bool);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"collected", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool collected
            {
                get { return _collected; }
                set { _collected = value; }
            }

            [global::UnityEngine.SerializeField]
            private PlayerProfile.PlayerEarning.PlayerEventEarningDetail _eventCurrency = null;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"eventCurrency", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PlayerProfile.PlayerEarning.PlayerEventEarningDetail eventCurrency
            {
                get { return _eventCurrency; }
                set { _eventCurrency = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Replaces every soft-currency source with a single UNIQUE_ENTRY amount and returns
            /// this for chaining. Example: after AddSoftCurrencyEntry(BASE_REWARD, 10),
            /// SetSoftCurrency(30) makes GetSoftCurrency() return 30 and
            /// GetSoftCurrency(BASE_REWARD) return 0.
            /// </summary>
            public PlayerProfile.PlayerEarning SetSoftCurrency(int value)
            {
                if (this.softCurrency == null)
                {
                    softCurrency = new PlayerEarningDetail();
                }
                this.softCurrency.Clear();
                this.softCurrency.AddValue(EarningType.UNIQUE_ENTRY, value);
                return this;
            }

            /// <summary>
            /// Sum over all soft-currency sources. It returns 0 when there are none, including
            /// right after the lazy creation above.
            /// </summary>
            public int GetSoftCurrency()
            {
                if (this.softCurrency == null)
                {
                    softCurrency = new PlayerEarningDetail();
                }
                return this.softCurrency.GetTotalValue();
            }

            /// <summary>
            /// Amount recorded for one source, or 0 when that source has no entry.
            /// </summary>
            public int GetSoftCurrency(EarningType id)
            {
                if (this.softCurrency == null)
                {
                    softCurrency = new PlayerEarningDetail();
                }
                return this.softCurrency.GetValue(id);
            }

            /// <summary>
            /// Adds to an existing source or starts a new one, and returns this. Example: adding
            /// BASE_REWARD 10 and then BASE_REWARD 5 leaves one entry of 15. Chains such as
            /// AddSoftCurrencyEntry(a, 10).AddHardCurrencyEntry(b, 2) fill several details in one
            /// expression.
            /// </summary>
            public PlayerProfile.PlayerEarning AddSoftCurrencyEntry(EarningType id, int value)
            {
                if (this.softCurrency == null)
                {
                    softCurrency = new PlayerEarningDetail();
                }
                this.softCurrency.AddValue(id, value);
                return this;
            }

            /// <summary>
            /// Same replace-all behaviour as SetSoftCurrency, applied to hardCurrency.
            /// </summary>
            public PlayerProfile.PlayerEarning SetHardCurrency(int value)
            {
                if (this.hardCurrency == null)
                {
                    hardCurrency = new PlayerEarningDetail();
                }
                this.hardCurrency.Clear();
                this.hardCurrency.AddValue(EarningType.UNIQUE_ENTRY, value);
                return this;
            }

            /// <summary>
            /// Sum over all hard-currency sources, 0 when empty.
            /// </summary>
            public int GetHardCurrency()
            {
                if (this.hardCurrency == null)
                {
                    hardCurrency = new PlayerEarningDetail();
                }
                return this.hardCurrency.GetTotalValue();
            }

            public int GetHardCurrency(EarningType id)
            {
                if (this.hardCurrency == null)
                {
                    hardCurrency = new PlayerEarningDetail();
                }
                return this.hardCurrency.GetValue(id);
            }

            /// <summary>
            /// Accumulating add for hardCurrency, with the same merge rule as AddSoftCurrencyEntry.
            /// </summary>
            public PlayerProfile.PlayerEarning AddHardCurrencyEntry(EarningType id, int value)
            {
                if (this.hardCurrency == null)
                {
                    hardCurrency = new PlayerEarningDetail();
                }
                this.hardCurrency.AddValue(id, value);
                return this;
            }

            /// <summary>
            /// Replace-all for experience: after this call, only the UNIQUE_ENTRY source holds a
            /// value.
            /// </summary>
            public PlayerProfile.PlayerEarning SetExperience(int value)
            {
                if (this.experience == null)
                {
                    experience = new PlayerEarningDetail();
                }
                this.experience.Clear();
                this.experience.AddValue(EarningType.UNIQUE_ENTRY, value);
                return this;
            }

            /// <summary>
            /// Sum over all experience sources, 0 when empty.
            /// </summary>
            public int GetExperience()
            {
                if (this.experience == null)
                {
                    experience = new PlayerEarningDetail();
                }
                return this.experience.GetTotalValue();
            }

            public int GetExperience(EarningType id)
            {
                if (this.experience == null)
                {
                    experience = new PlayerEarningDetail();
                }
                return this.experience.GetValue(id);
            }

            /// <summary>
            /// Accumulating add for experience, returning this for chaining.
            /// </summary>
            public PlayerProfile.PlayerEarning AddExperienceEntry(EarningType id, int value)
            {
                if (this.experience == null)
                {
                    experience = new PlayerEarningDetail();
                }
                this.experience.AddValue(id, value);
                return this;
            }

            /// <summary>
            /// Clears every event entry and stores value under id. The parameter order is value
            /// first, then id, which is the reverse of AddValue's arguments.
            /// </summary>
            public PlayerProfile.PlayerEarning SetEventCurrency(int value, string id)
            {
                if (this.eventCurrency == null)
                {
                    eventCurrency = new PlayerEventEarningDetail();
                }

                this.eventCurrency.Clear();
                this.eventCurrency.AddValue(id, value);
                return this;

            }

            /// <summary>
            /// Returns a new InGameEventCurrency built by PlayerEventEarningDetail.GetTotalValue.
            /// Changing the returned object does not change this earning.
            /// </summary>
            public PlayerProfile.CurrencyState.InGameEventCurrency GetEventTotalCurrency()
            {
                if (this.eventCurrency == null)
                {
                    eventCurrency = new PlayerEventEarningDetail();
                }

                return this.eventCurrency.GetTotalValue();
            }

            /// <summary>
            /// Amount for one event id, or 0 when absent. id must be non-null because the lookup
            /// uses it as a Dictionary key.
            /// </summary>
            public int GetEventCurrency(string id)
            {
                if (this.eventCurrency == null)
                {
                    eventCurrency = new PlayerEventEarningDetail();
                }
                return this.eventCurrency.GetValue(id);
            }

            /// <summary>
            /// Reads only currencyEventID and amount from the argument, which must be non-null. Its
            /// initialAmountReceivedFromEventIDs list plays no part. An existing id is added to,
            /// and a new id gets its own entry.
            /// </summary>
            public PlayerProfile.PlayerEarning AddEventCurrencyEntry(PlayerProfile.CurrencyState.InGameEventCurrency currencyToAdd)
            {
                if (this.eventCurrency == null)
                {
                    eventCurrency = new PlayerEventEarningDetail();
                }
                this.eventCurrency.AddValue(currencyToAdd.currencyEventID, currencyToAdd.amount);
                return this;
            }

            /// <summary>
            /// Scans the caller's list in order and returns the first earning for playerProfileId.
            /// When none matches, it returns null, or, with createIfMissing set, a new earning
            /// appended to that list. playerEarning must be non-null.
            /// </summary>
            public static PlayerProfile.PlayerEarning GetEarning(List<PlayerProfile.PlayerEarning> playerEarning, PlayerProfileId playerProfileId, bool createIfMissing = false)
            {
                for (int earningIndex = 0; earningIndex < playerEarning.Count; earningIndex++)
                {
                    PlayerProfile.PlayerEarning earning = playerEarning[earningIndex];
                    // Uses the == operator of PlayerProfileId. Whether two separate id objects
                    // with equal content match therefore depends on how that type defines
                    // equality.
                    if (earning.playerProfileId == playerProfileId)
                    {
                        return earning;
                    }
                }
                if (createIfMissing)
                {
                    PlayerProfile.PlayerEarning newEarning = new PlayerProfile.PlayerEarning
                    {
                        playerProfileId = playerProfileId,
                    };
                    // The new earning goes into the caller's list, so a second call with the same
                    // id finds it instead of adding another.
                    playerEarning.Add(newEarning);
                    return newEarning;
                }
                return null;
            }

            /// <summary>
            /// Amounts per EarningType. The currency list is the stored form, and m_Entries is an
            /// in-memory index into it. AddValue keeps one entry per key as long as the list is
            /// changed only through AddValue and Clear.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerEarningDetail")]
            public class PlayerEarningDetail : global::ProtoBuf.IExtensible, ISerializationCallbackReceiver
            {
                public static implicit operator bool(PlayerProfile.PlayerEarning.PlayerEarningDetail exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private List<PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry> _currency = new List<PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry>();
                [global::ProtoBuf.ProtoMember(1, Name = @"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry> currency
                {
                    get { return _currency; }
                }
                /// <summary>
                /// Maps each key to its position in currency. Neither serializer stores it.
                /// OnAfterDeserialize rebuilds it, and Clear empties it together with the list,
                /// keeping the two in step.
                /// </summary>
                private Dictionary<EarningType, int> m_Entries = new Dictionary<EarningType, int>();
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

                /// <summary>
                /// Merges into the entry for id, or appends a new one and records its index.
                /// Example: starting empty, AddValue(A, 10) gives m_Entries[A] = 0 and currency
                /// [A:10]. AddValue(B, 3) gives m_Entries[B] = 1. AddValue(A, 5) then changes
                /// currency[0] to 15. Returns this for chaining.
                /// </summary>
                public PlayerProfile.PlayerEarning.PlayerEarningDetail AddValue(EarningType id, int value)
                {
                    // The range test covers an index left over after the list was changed through
                    // the currency getter. Such a key falls to the else branch, gets a new entry,
                    // and is pointed at it.
                    if (this.m_Entries.ContainsKey(id) && this.m_Entries[id] < this.currency.Count && this.m_Entries[id] >= 0)
                    {
                        this.currency[this.m_Entries[id]].value += value;
                    }
                    else
                    {
                        PlayerEarningDetailEntry playerEarningDetailEntry = new PlayerEarningDetailEntry();
                        playerEarningDetailEntry.key = id;
                        playerEarningDetailEntry.value = value;
                        this.m_Entries[id] = this.currency.Count;
                        this.currency.Add(playerEarningDetailEntry);
                    }
                    return this;
                }

                /// <summary>
                /// Returns 0 for a key with no entry, or with an index outside the list, so callers
                /// cannot tell a missing source from one whose amount is 0.
                /// </summary>
                public int GetValue(EarningType id)
                {
                    int value = 0;
                    if (this.m_Entries.ContainsKey(id) && this.m_Entries[id] >= 0 && this.m_Entries[id] < this.currency.Count)
                    {
                        value = this.currency[this.m_Entries[id]].value;
                    }
                    return value;
                }

                /// <summary>
                /// Empties the list and the index together. Clearing only the list through the
                /// getter would leave indexes that the range checks then reject.
                /// </summary>
                public void Clear()
                {
                    this.currency.Clear();
                    this.m_Entries.Clear();
                }

                /// <summary>
                /// Adds every entry's value, negatives included. Example: entries 15 and -3 give
                /// 12, and an empty list gives 0.
                /// </summary>
                public int GetTotalValue()
                {
                    int total = 0;
                    for (int currencyIndex = 0; currencyIndex < this.currency.Count; currencyIndex++)
                    {
                        total += this.currency[currencyIndex].value;
                    }
                    return total;
                }

                /// <summary>
                /// Required by ISerializationCallbackReceiver. The list is already the stored form,
                /// so nothing needs copying before Unity writes it.
                /// </summary>
                public void OnBeforeSerialize()
                {
                }

                /// <summary>
                /// Unity and protobuf-net call this after filling currency; rebuilding here restores the
                /// key-to-index map that AddValue and GetValue depend on.
                /// </summary>
                [global::ProtoBuf.ProtoAfterDeserialization]
                public void OnAfterDeserialize()
                {
                    this.m_Entries.Clear();
                    for (int currencyIndex = 0; currencyIndex < this.currency.Count; currencyIndex++)
                    {
                        // If the stored list holds a key twice, the later index overwrites the
                        // earlier one here. GetValue and AddValue then use only that entry, while
                        // GetTotalValue still sums both.
                        this.m_Entries[this.currency[currencyIndex].key] = currencyIndex;
                    }
                }

                /// <summary>
                /// One source and its amount in a PlayerEarningDetail. Only key and value are used
                /// by the detail's methods above.
                /// </summary>
                [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerEarningDetailEntry")]
                public class PlayerEarningDetailEntry : global::ProtoBuf.IExtensible
                {
                    public static implicit operator bool(PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry exists)
                    {
                        return (exists != null);
                    }

                    /// <summary>
                    /// BASE_REWARD is both the initializer and the DefaultValue. An entry keyed
                    /// BASE_REWARD therefore writes no key field and still reads back as
                    /// BASE_REWARD.
                    /// </summary>
                    [global::UnityEngine.SerializeField]
                    private EarningType _key = EarningType.BASE_REWARD;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    [global::System.ComponentModel.DefaultValue(EarningType.BASE_REWARD)]
                    public EarningType key
                    {
                        get { return _key; }
                        set { _key = value; }
                    }

                    [global::UnityEngine.SerializeField]
                    private int _value = default(int);
                    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    [global::System.ComponentModel.DefaultValue(default(int))]
                    public int value
                    {
                        get { return _value; }
                        set { _value = value; }
                    }

                    [global::UnityEngine.SerializeField]
                    private int _value2 = default(int);
                    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    [global::System.ComponentModel.DefaultValue(default(int))]
                    public int value2
                    {
                        get { return _value2; }
                        set { _value2 = value; }
                    }
                    private global::ProtoBuf.IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }
            }

            /// <summary>
            /// Event-currency counterpart of PlayerEarningDetail, keyed by event id strings instead
            /// of EarningType. It uses the same list-plus-index scheme and rebuilds its index after
            /// deserialization.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerEventEarningDetail")]
            public class PlayerEventEarningDetail : global::ProtoBuf.IExtensible, ISerializationCallbackReceiver
            {
                public static implicit operator bool(PlayerProfile.PlayerEarning.PlayerEventEarningDetail exists)
                {
                    return (exists != null);
                }

                [global::UnityEngine.SerializeField]
                private List<PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry> _currency = new List<PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry>();
                [global::ProtoBuf.ProtoMember(1, Name = @"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry> currency
                {
                    get { return _currency; }
                }
                /// <summary>
                /// Maps each event id to its position in currency. Keys are compared ordinally and
                /// are case-sensitive, and a null id makes the Dictionary calls throw
                /// ArgumentNullException.
                /// </summary>
                private Dictionary<string, int> m_EventEntries = new Dictionary<string, int>();
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

                /// <summary>
                /// Same merge-or-append rule as PlayerEarningDetail.AddValue. Example:
                /// AddValue("e1", 4) followed by AddValue("e1", 1) leaves one entry of 5.
                /// </summary>
                public PlayerProfile.PlayerEarning.PlayerEventEarningDetail AddValue(string id, int value)
                {
                    if (this.m_EventEntries.ContainsKey(id) && this.m_EventEntries[id] < this.currency.Count && this.m_EventEntries[id] >= 0)
                    {
                        this.currency[this.m_EventEntries[id]].value += value;
                    }
                    else
                    {
                        PlayerEventEarningDetailEntry newEntry = new PlayerEventEarningDetailEntry();
                        newEntry.eventID = id;
                        newEntry.value = value;
                        this.m_EventEntries[id] = this.currency.Count;
                        this.currency.Add(newEntry);
                    }
                    return this;
                }

                /// <summary>
                /// Returns 0 when id has no entry or its stored index is out of range.
                /// </summary>
                public int GetValue(string id)
                {
                    int value = 0;
                    if (this.m_EventEntries.ContainsKey(id) && this.m_EventEntries[id] >= 0 && this.m_EventEntries[id] < this.currency.Count)
                    {
                        value = this.currency[this.m_EventEntries[id]].value;
                    }
                    return value;
                }

                /// <summary>
                /// Resets the list and the index together, as in PlayerEarningDetail.Clear.
                /// </summary>
                public void Clear()
                {
                    this.currency.Clear();
                    this.m_EventEntries.Clear();
                }

                /// <summary>
                /// Adds only positive values and takes the id of the last positive entry in list
                /// order. Example: ("e1", 5), ("e2", -2), ("e3", 4) gives id "e3" and amount 9. An
                /// empty list, or one with no positive values, gives id "" and amount 0.
                /// </summary>
                public PlayerProfile.CurrencyState.InGameEventCurrency GetTotalValue()
                {
                    PlayerProfile.CurrencyState.InGameEventCurrency total = new PlayerProfile.CurrencyState.InGameEventCurrency { currencyEventID = "", amount = 0 };

                    if (this.currency.Count == 0)
                        return total;

                    for (int currencyIndex = 0; currencyIndex < this.currency.Count; currencyIndex++)
                    {
                        // Entries of 0 or below change neither the amount nor the reported id.
                        if (this.currency[currencyIndex].value > 0)
                        {
                            total.currencyEventID = this.currency[currencyIndex].eventID;
                            total.amount += this.currency[currencyIndex].value;
                        }
                    }

                    return total;
                }

                /// <summary>
                /// Interface requirement only. The list is already in its stored form.
                /// </summary>
                public void OnBeforeSerialize()
                {

                }

                /// <summary>
                /// Unity and protobuf-net call this after filling currency; rebuilding here restores the
                /// event-id-to-index map.
                /// </summary>
                [global::ProtoBuf.ProtoAfterDeserialization]
                public void OnAfterDeserialize()
                {
                    this.m_EventEntries.Clear();
                    for (int currencyIndex = 0; currencyIndex < this.currency.Count; currencyIndex++)
                    {
                        // A repeated event id keeps the later index, so GetValue reads only that
                        // entry for the id.
                        this.m_EventEntries[this.currency[currencyIndex].eventID] = currencyIndex;
                    }
                }

                /// <summary>
                /// One event id and its amount. The id defaults to "" and the amount to 0, and both
                /// are left out on the wire at those values.
                /// </summary>
                [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerEventEarningDetailEntry")]
                public class PlayerEventEarningDetailEntry : global::ProtoBuf.IExtensible
                {
                    public static implicit operator bool(PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry exists)
                    {
                        return (exists != null);
                    }

                    [global::UnityEngine.SerializeField]
                    private string _eventID = "";
                    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"eventID", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    [global::System.ComponentModel.DefaultValue("")]
                    public string eventID
                    {
                        get { return _eventID; }
                        set { _eventID = value; }
                    }

                    [global::UnityEngine.SerializeField]
                    private int _value = default(int);
                    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    [global::System.ComponentModel.DefaultValue(default(int))]
                    public int value
                    {
                        get { return _value; }
                        set { _value = value; }
                    }
                    private global::ProtoBuf.IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }
            }
        }
    }
}
