/*
 * Holds one localized coach identity as a protobuf-net message that Unity can also serialize: each
 * private field backs a public property whose ProtoMember tag marks it on the wire. Values equal
 * to a property's DefaultValue are left out when written. The field initializers equal those
 * defaults, so an omitted field reads back as the same value. Tags the class does not declare are
 * kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The identity an in-app-purchase coach takes for players of one country (config row): localization is the player's country code.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StaffClassLocalized")]
    public class StaffClassLocalized : IExtensible
    {
        [UnityEngine.SerializeField] private string _localization = "";

        [UnityEngine.SerializeField] private string _staffClassId = "";

        [UnityEngine.SerializeField] private string _firstName = "";

        [UnityEngine.SerializeField] private string _lastName = "";

        /// <summary>
        /// Must stay equal to the DefaultValue on gender: a female coach is not written, so on
        /// reading it gets whatever this initializer holds.
        /// </summary>
        [UnityEngine.SerializeField] private Gender _gender = Gender.GENDER_FEMALE;

        [UnityEngine.SerializeField] private string _portraitId = "";

        [UnityEngine.SerializeField] private string _countryCode = "";

        private IExtension extensionObject;

        /// <summary>
        /// Tags 1 to 7 identify the fields in stored or received data; renumbering or reusing a tag
        /// makes existing data load into the wrong property.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"localization", DataFormat = DataFormat.Default), DefaultValue("")]
        public string localization
        {
            get { return _localization; }
            set { _localization = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"staffClassId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string staffClassId
        {
            get { return _staffClassId; }
            set { _staffClassId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"firstName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string firstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"lastName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement), DefaultValue(Gender.GENDER_FEMALE)]
        public Gender gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"portraitId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string portraitId
        {
            get { return _portraitId; }
            set { _portraitId = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"countryCode", DataFormat = DataFormat.Default), DefaultValue("")]
        public string countryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare, so data read from a wider schema
        /// and written again keeps them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets callers write if (coach) as a null test; an instance with every field empty still
        /// converts to true.
        /// </summary>
        public static implicit operator bool(StaffClassLocalized exists) { return exists != null; }
    }
}
