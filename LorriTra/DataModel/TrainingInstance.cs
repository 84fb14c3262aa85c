/*
 * Tracks one started training as a protobuf-net message that Unity can also serialize: the class
 * it instantiates, its own id, the category, a Status and the start and end times. Each property
 * wraps a private field marked by its ProtoMember number, and values equal to their DefaultValue
 * are not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A training the player started; times are Unix seconds.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TrainingInstance")]
    public class TrainingInstance : IExtensible
    {
        /// <summary>
        /// The values are separate bits: InProgress is 1 and Completed is 2, so both can be set at
        /// once (3), and None is 0.
        /// </summary>
        [Flags]
        public enum Status
        {
            None = 0,
            InProgress = 1,
            Completed = 2,
        }

        [UnityEngine.SerializeField] private string _trainingClassId = "";

        [UnityEngine.SerializeField] private string _trainingInstanceId = "";

        [UnityEngine.SerializeField] private TrainingCategory _category = TrainingCategory.Physical;

        /// <summary>
        /// Stays None on a fresh instance and on one read from data that omits status, since None
        /// is also the DefaultValue.
        /// </summary>
        [UnityEngine.SerializeField] private TrainingInstance.Status _status = TrainingInstance.Status.None;

        [UnityEngine.SerializeField] private double _startTime = default(double);

        [UnityEngine.SerializeField] private double _endTime = default(double);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"trainingClassId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string trainingClassId
        {
            get { return _trainingClassId; }
            set { _trainingClassId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"trainingInstanceId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string trainingInstanceId
        {
            get { return _trainingInstanceId; }
            set { _trainingInstanceId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"category", DataFormat = DataFormat.TwosComplement), DefaultValue(TrainingCategory.Physical)]
        public TrainingCategory category
        {
            get { return _category; }
            set { _category = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(TrainingInstance.Status.None)]
        public TrainingInstance.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"startTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>
        /// 0 is the default and is not written, so an end time of 0 reads back as 0 and cannot be
        /// told apart from an unset time; startTime behaves the same way.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"endTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets callers write if (training) as a null test.
        /// </summary>
        public static implicit operator bool(TrainingInstance exists) { return exists != null; }
    }
}
