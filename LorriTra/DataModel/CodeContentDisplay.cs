/*
 * Stores one display rule for the settings code field as a protobuf message: a platform flag
 * paired with a segment name, each behind a Unity-serialized field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Where the code field of the settings shows (config row): on Android or not, for players of one segment.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CodeContentDisplay")]
    public class CodeContentDisplay : IExtensible
    {
        /// <summary>
        /// Reads false when the tag is absent, so a row that omits it keeps the field hidden on
        /// Android.
        /// </summary>
        [UnityEngine.SerializeField] private bool _isDisplayedAndroid = default(bool);

        /// <summary>
        /// Empty when unset. With DefaultValue("") an empty name is left out of the written
        /// message, and an absent tag reads back as "".
        /// </summary>
        [UnityEngine.SerializeField] private string _segmentationName = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"isDisplayedAndroid", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool isDisplayedAndroid
        {
            get { return _isDisplayedAndroid; }
            set { _isDisplayedAndroid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"segmentationName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string segmentationName
        {
            get { return _segmentationName; }
            set { _segmentationName = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
