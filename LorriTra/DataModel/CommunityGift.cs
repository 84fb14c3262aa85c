/*
 * Stores one community gift definition as a protobuf message. CommunityGiftObject holds an array
 * of these and looks one up by an exact, case-sensitive match on communityGiftId. When ids repeat,
 * the first matching row in the array wins.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A community gift (config row): a price reduction (discountAmount a fraction) or a match
    /// soft-currency bonus (discountAmount added to the x1 multiplier), lasting duration seconds from
    /// its use.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CommunityGift")]
    public class CommunityGift : IExtensible
    {
        /// <summary>
        /// Stored as a varint number, so a new kind needs a new number for existing rows to read as
        /// before.
        /// </summary>
        public enum CommunityGiftType
        {
            WeekStaffHiringPrice = 0,
            WeekMatchScBonus = 1,
        }

        [UnityEngine.SerializeField] private string _communityGiftId = "";

        [UnityEngine.SerializeField] private CommunityGiftType _communityGiftType = CommunityGiftType.WeekStaffHiringPrice;

        /// <summary>
        /// Written as a fixed 32-bit float. As a price reduction, 0.25 takes a quarter off; as a
        /// match bonus, 0.5 turns the x1 multiplier into x1.5.
        /// </summary>
        [UnityEngine.SerializeField] private float _discountAmount = default(float);

        /// <summary>
        /// Seconds counted from the gift's use, so 3600 ends it an hour later; 0 when the tag is
        /// absent.
        /// </summary>
        [UnityEngine.SerializeField] private int _duration = default(int);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"communityGiftId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string communityGiftId
        {
            get { return _communityGiftId; }
            set { _communityGiftId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"communityGiftType", DataFormat = DataFormat.TwosComplement), DefaultValue(CommunityGiftType.WeekStaffHiringPrice)]
        public CommunityGiftType communityGiftType
        {
            get { return _communityGiftType; }
            set { _communityGiftType = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"discountAmount", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float discountAmount
        {
            get { return _discountAmount; }
            set { _discountAmount = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"duration", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(CommunityGift exists) { return exists != null; }
    }
}
