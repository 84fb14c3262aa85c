/*
 * Describes one hireable coach through twenty properties, each reading and writing a private field
 * that Unity serializes directly and protobuf-net serializes through the property. Every field's
 * initializer matches its DefaultValue, so a field holding its default is left out of the stream
 * and reads back unchanged. extensionObject carries fields this class does not declare through a
 * load and a save.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A coach that can be hired (config row); negociationTime is in seconds, salaryPercent is the share of softCurrencyCost paid to extend a contract.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StaffClass")]
    public class StaffClass : IExtensible
    {
        /// <summary>
        /// The strings start as "", which is also the value protobuf-net skips; a null string is
        /// skipped too, so it reads back as "".
        /// </summary>
        [UnityEngine.SerializeField] private string _staffClassId = "";

        [UnityEngine.SerializeField] private string _firstName = "";

        [UnityEngine.SerializeField] private string _lastName = "";

        [UnityEngine.SerializeField] private string _specialityID = "";

        [UnityEngine.SerializeField] private string _portraitId = "";

        [UnityEngine.SerializeField] private string _countryCode = "";

        /// <summary>
        /// Enum fields are written as their numbers, so changing the numbers of StaffCategory,
        /// Gender or UniqueBonusCategory members changes what stored rows read as.
        /// </summary>
        [UnityEngine.SerializeField] private StaffCategory _category = StaffCategory.TENNIS_COACH;

        [UnityEngine.SerializeField] private Gender _gender = Gender.GENDER_FEMALE;

        /// <summary>
        /// The int fields start at 0 and are written as plain varints: a zero takes no bytes, a
        /// negative value takes ten.
        /// </summary>
        [UnityEngine.SerializeField] private int _level = default(int);

        [UnityEngine.SerializeField] private int _requiredExperienceLevel = default(int);

        [UnityEngine.SerializeField] private int _requiredRank = default(int);

        [UnityEngine.SerializeField] private int _softCurrencyCost = default(int);

        /// <summary>
        /// Floats use FixedSize, four bytes each when non-zero; 0 is omitted like the other
        /// defaults.
        /// </summary>
        [UnityEngine.SerializeField] private float _salaryPercent = default(float);

        /// <summary>
        /// In seconds, per the class summary: 3600 means one hour of negotiation.
        /// </summary>
        [UnityEngine.SerializeField] private int _negociationTime = default(int);

        [UnityEngine.SerializeField] private int _contractWeekDuration = default(int);

        /// <summary>
        /// Starts at Character, matching DefaultValue(UniqueBonusCategory.Character) below;
        /// changing one without the other would turn a stored Character into the new initializer
        /// after loading.
        /// </summary>
        [UnityEngine.SerializeField] private UniqueBonusCategory _uniqueBonusType = UniqueBonusCategory.Character;

        [UnityEngine.SerializeField] private float _uniqueBonusValue = default(float);

        [UnityEngine.SerializeField] private string _uniqueBonusIconID = "";

        [UnityEngine.SerializeField] private string _uniqueBonusDescriptionID = "";

        /// <summary>
        /// False unless set; a false is not written.
        /// </summary>
        [UnityEngine.SerializeField] private bool _isFromInAppPurchase = default(bool);

        /// <summary>
        /// Carries no SerializeField, so Unity ignores it and only protobuf-net carries unknown
        /// fields.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The number in each ProtoMember identifies the field in stored data. Renaming a property
        /// keeps old data readable, but changing or reusing a number does not.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"staffClassId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string staffClassId
        {
            // Getters and setters do no checking or conversion, so any value set here, including
            // null, goes straight into the serialized field.
            get { return _staffClassId; }
            set { _staffClassId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"firstName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string firstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"lastName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"specialityID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string specialityID
        {
            get { return _specialityID; }
            set { _specialityID = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"portraitId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string portraitId
        {
            get { return _portraitId; }
            set { _portraitId = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"countryCode", DataFormat = DataFormat.Default), DefaultValue("")]
        public string countryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        /// <summary>
        /// TENNIS_COACH is 0 and is the default, so a row with that category writes no category
        /// field at all.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"category", DataFormat = DataFormat.TwosComplement), DefaultValue(StaffCategory.TENNIS_COACH)]
        public StaffCategory category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// Rows with GENDER_FEMALE omit the field, and a row read with no gender field comes back
        /// as GENDER_FEMALE.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement), DefaultValue(Gender.GENDER_FEMALE)]
        public Gender gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"requiredExperienceLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int requiredExperienceLevel
        {
            get { return _requiredExperienceLevel; }
            set { _requiredExperienceLevel = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"requiredRank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int requiredRank
        {
            get { return _requiredRank; }
            set { _requiredRank = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"softCurrencyCost", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int softCurrencyCost
        {
            get { return _softCurrencyCost; }
            set { _softCurrencyCost = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"salaryPercent", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float salaryPercent
        {
            get { return _salaryPercent; }
            set { _salaryPercent = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"negociationTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int negociationTime
        {
            get { return _negociationTime; }
            set { _negociationTime = value; }
        }

        [ProtoMember(15, IsRequired = false, Name = @"contractWeekDuration", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int contractWeekDuration
        {
            get { return _contractWeekDuration; }
            set { _contractWeekDuration = value; }
        }

        [ProtoMember(16, IsRequired = false, Name = @"uniqueBonusType", DataFormat = DataFormat.TwosComplement), DefaultValue(UniqueBonusCategory.Character)]
        public UniqueBonusCategory uniqueBonusType
        {
            get { return _uniqueBonusType; }
            set { _uniqueBonusType = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = @"uniqueBonusValue", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float uniqueBonusValue
        {
            get { return _uniqueBonusValue; }
            set { _uniqueBonusValue = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = @"uniqueBonusIconID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string uniqueBonusIconID
        {
            get { return _uniqueBonusIconID; }
            set { _uniqueBonusIconID = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"uniqueBonusDescriptionID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string uniqueBonusDescriptionID
        {
            get { return _uniqueBonusDescriptionID; }
            set { _uniqueBonusDescriptionID = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = @"isFromInAppPurchase", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool isFromInAppPurchase
        {
            get { return _isFromInAppPurchase; }
            set { _isFromInAppPurchase = value; }
        }

        /// <summary>
        /// Creates the extension store only when protobuf-net asks with createIfMissing true, so
        /// rows without unknown fields keep it null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// True for any non-null row, so it does not tell whether staffClassId is filled.
        /// </summary>
        public static implicit operator bool(StaffClass exists) { return exists != null; }
    }
}
