/*
 * Describes one training level as a protobuf-net config row that Unity can also serialize. It
 * holds ids for the class, its type and its icon, the category, the level, the required experience
 * level, the soft-currency cost and the duration. Each property wraps a private field and is
 * identified on the wire by its ProtoMember tag. Values equal to their DefaultValue are left out
 * when written, and the field initializers equal those defaults, so a missing field reads back as
 * the same value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// One level of a training type (config row); duration is in seconds.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TrainingClass")]
    public class TrainingClass : IExtensible
    {
        [UnityEngine.SerializeField] private string _trainingClassId = "";

        [UnityEngine.SerializeField] private string _trainingTypeId = "";

        [UnityEngine.SerializeField] private string _trainingIconId = "";

        /// <summary>
        /// Physical is both the initializer and the DefaultValue, so a Physical row writes no
        /// category; changing one without the other changes what such rows read back as.
        /// </summary>
        [UnityEngine.SerializeField] private TrainingCategory _category = TrainingCategory.Physical;

        [UnityEngine.SerializeField] private int _level = default(int);

        [UnityEngine.SerializeField] private int _requiredExperienceLevel = default(int);

        [UnityEngine.SerializeField] private int _softCurrencyCost = default(int);

        /// <summary>
        /// 0 is the default and is not written, so a row without a duration reads as 0 seconds.
        /// </summary>
        [UnityEngine.SerializeField] private int _duration = default(int);

        private IExtension extensionObject;

        /// <summary>
        /// Tags 1 to 8 are the fields' identity in stored data; renumbering or reusing one makes
        /// existing rows load into the wrong property.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"trainingClassId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string trainingClassId
        {
            get { return _trainingClassId; }
            set { _trainingClassId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"trainingTypeId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string trainingTypeId
        {
            get { return _trainingTypeId; }
            set { _trainingTypeId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"trainingIconId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string trainingIconId
        {
            get { return _trainingIconId; }
            set { _trainingIconId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"category", DataFormat = DataFormat.TwosComplement), DefaultValue(TrainingCategory.Physical)]
        public TrainingCategory category
        {
            get { return _category; }
            set { _category = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"requiredExperienceLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int requiredExperienceLevel
        {
            get { return _requiredExperienceLevel; }
            set { _requiredExperienceLevel = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"softCurrencyCost", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int softCurrencyCost
        {
            get { return _softCurrencyCost; }
            set { _softCurrencyCost = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"duration", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        /// <summary>
        /// Keeps fields with tags this class does not declare, so a row read and written again
        /// still has them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets callers write if (trainingClass) as a null test.
        /// </summary>
        public static implicit operator bool(TrainingClass exists) { return exists != null; }
    }
}
