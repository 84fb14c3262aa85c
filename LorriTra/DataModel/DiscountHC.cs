/*
 * Stores a server-sent hard-currency discount campaign as a protobuf message: a campaign id, a UTC
 * OLE date window and a list of DiscountHCItem. Each item pairs a discounted pack with the pack it
 * stands in for. Both classes route every property through a Unity-serialized private field. They
 * also keep unmapped tags in an extension object, so fields the server adds survive a load and a
 * save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A hard-currency discount sent by the server: from startDate to endDate (UTC OLE dates) each
    /// item sells a discounted pack (packNewID) in place of its original (packOriginalID).
    /// </summary>
    [Serializable, ProtoContract(Name = @"DiscountHC")]
    public class DiscountHC : IExtensible
    {
        /// <summary>
        /// One discounted pack: the pack sold, the pack it replaces and the discount in percent.
        /// </summary>
        [Serializable, ProtoContract(Name = @"DiscountHCItem")]
        public class DiscountHCItem : IExtensible
        {
            /// <summary>
            /// Both pack ids start empty; an item whose packOriginalID is empty names no pack to
            /// replace.
            /// </summary>
            [UnityEngine.SerializeField] private string _packNewID = "";

            [UnityEngine.SerializeField] private string _packOriginalID = "";

            /// <summary>
            /// A whole-number percent, so 30 reads as thirty percent; 0 when the tag is absent.
            /// </summary>
            [UnityEngine.SerializeField] private int _discount = default(int);

            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = false, Name = @"packNewID", DataFormat = DataFormat.Default), DefaultValue("")]
            public string packNewID
            {
                get { return _packNewID; }
                set { _packNewID = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"packOriginalID", DataFormat = DataFormat.Default), DefaultValue("")]
            public string packOriginalID
            {
                get { return _packOriginalID; }
                set { _packOriginalID = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"discount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int discount
            {
                get { return _discount; }
                set { _discount = value; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            public static implicit operator bool(DiscountHCItem exists) { return exists != null; }
        }

        [UnityEngine.SerializeField] private string _discountCampaignID = "";

        /// <summary>
        /// OLE dates count days, with the fractional part as the time of day: 0.25 is six in the
        /// morning and 0.5 is noon. Both bounds read 0 when absent.
        /// </summary>
        [UnityEngine.SerializeField] private double _startDate = default(double);

        [UnityEngine.SerializeField] private double _endDate = default(double);

        /// <summary>
        /// There is no setter, so the initializer keeps the list non-null and protobuf-net appends
        /// deserialized items into it. A campaign with no items therefore gives an empty list, not
        /// null.
        /// </summary>
        [UnityEngine.SerializeField] private List<DiscountHCItem> _item = new List<DiscountHCItem>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"discountCampaignID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string discountCampaignID
        {
            get { return _discountCampaignID; }
            set { _discountCampaignID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"startDate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"endDate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double endDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        [ProtoMember(4, Name = @"item", DataFormat = DataFormat.Default)]
        public List<DiscountHCItem> item
        {
            get { return _item; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets if (discount) test for a non-null campaign; it does not check the date window or
        /// the items.
        /// </summary>
        public static implicit operator bool(DiscountHC exists) { return exists != null; }
    }
}
