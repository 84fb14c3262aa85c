/*
 * Records one hired or hiring staff member as a protobuf-net message that Unity can also
 * serialize, each property wrapping a private field and identified by its ProtoMember tag. status
 * combines Status flags, level is an int, and three doubles mark the start and end of hiring and
 * the end of the contract. Values equal to a member's DefaultValue are not written. A fresh
 * instance has empty ids, the TENNIS_COACH category, status None, level 0 and all times 0, so it
 * serializes to an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A staff member the player hired or is hiring; times are Unix seconds.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StaffInstance")]
    public class StaffInstance : IExtensible
    {
        /// <summary>
        /// Each value is its own bit, so a status can hold several at once; for example Hired |
        /// Renewable is 6, and None (0) is the empty set. Test a flag with (status &amp;
        /// Status.Hired) != 0 rather than with ==.
        /// </summary>
        [Flags]
        public enum Status
        {
            None = 0,
            Hiring = 1,
            Hired = 2,
            Renewable = 4,
            Expired = 8,
        }

        [UnityEngine.SerializeField] private string _staffClassId = "";

        [UnityEngine.SerializeField] private string _staffInstanceId = "";

        [UnityEngine.SerializeField] private StaffCategory _category = StaffCategory.TENNIS_COACH;

        /// <summary>
        /// Starts at None, matching its DefaultValue, so an instance read from data that omits
        /// status stays None.
        /// </summary>
        [UnityEngine.SerializeField] private StaffInstance.Status _status = StaffInstance.Status.None;

        [UnityEngine.SerializeField] private int _level = default(int);

        [UnityEngine.SerializeField] private double _hiringStartTime = default(double);

        [UnityEngine.SerializeField] private double _hiringEndTime = default(double);

        [UnityEngine.SerializeField] private double _contractEndTime = default(double);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"staffClassId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string staffClassId
        {
            get { return _staffClassId; }
            set { _staffClassId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"staffInstanceId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string staffInstanceId
        {
            get { return _staffInstanceId; }
            set { _staffInstanceId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"category", DataFormat = DataFormat.TwosComplement), DefaultValue(StaffCategory.TENNIS_COACH)]
        public StaffCategory category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// The combined flag bits are written as one integer, so a set such as 6 round-trips
        /// unchanged.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(StaffInstance.Status.None)]
        public StaffInstance.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// 0 is the default, so it is not written and reads back as 0; the same holds for
        /// hiringEndTime and contractEndTime, where 0 also stands for no time set.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"hiringStartTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double hiringStartTime
        {
            get { return _hiringStartTime; }
            set { _hiringStartTime = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"hiringEndTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double hiringEndTime
        {
            get { return _hiringEndTime; }
            set { _hiringEndTime = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"contractEndTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double contractEndTime
        {
            get { return _contractEndTime; }
            set { _contractEndTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets callers write if (staff) as a null test.
        /// </summary>
        public static implicit operator bool(StaffInstance exists) { return exists != null; }
    }
}
