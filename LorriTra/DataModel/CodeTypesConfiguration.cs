/*
 * Stores the display data of one code reward kind as a protobuf message. It holds a
 * CodeContentType, an optional item id, and string ids for the title, image, button, message,
 * duration and one-hour texts, plus a community gift id. Every property reads and writes a
 * Unity-serialized private field. Each string defaults to empty, which protobuf-net leaves out
 * when writing. codeType is stored as its number, so the numbering of CodeContentType must stay
 * fixed for saved rows to keep their meaning.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Texts and image of one kind of code reward (config row): the row for a reward type, or, when itemId is set,
    /// for one staff or training category of a per-category discount.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CodeTypesConfiguration")]
    public class CodeTypesConfiguration : IExtensible
    {
        /// <summary>
        /// None when the tag is absent, so a row that omits its type matches no real reward kind.
        /// </summary>
        [UnityEngine.SerializeField] private CodeContentType _codeType = CodeContentType.None;

        /// <summary>
        /// Empty on the row of a whole reward type. A row for a per-category staff or training
        /// discount carries the category here, so two rows can share a codeType and differ only in
        /// this id.
        /// </summary>
        [UnityEngine.SerializeField] private string _itemId = "";

        /// <summary>
        /// The text and image fields hold ids, not the texts themselves; an empty id means the row
        /// sets none.
        /// </summary>
        [UnityEngine.SerializeField] private string _titleID = "";

        [UnityEngine.SerializeField] private string _imageID = "";

        [UnityEngine.SerializeField] private string _buttonTextID = "";

        [UnityEngine.SerializeField] private string _messageTextID = "";

        [UnityEngine.SerializeField] private string _durationTextID = "";

        [UnityEngine.SerializeField] private string _oneHourTextID = "";

        /// <summary>
        /// When this names a gift, CommunityGiftObject.GetCommunityGift finds that row by exact
        /// string match, or returns null when no gift has the id.
        /// </summary>
        [UnityEngine.SerializeField] private string _reductionCommunityGiftID = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"codeType", DataFormat = DataFormat.Default), DefaultValue(CodeContentType.None)]
        public CodeContentType codeType
        {
            get { return _codeType; }
            set { _codeType = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"itemId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"titleID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string titleID
        {
            get { return _titleID; }
            set { _titleID = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"imageID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string imageID
        {
            get { return _imageID; }
            set { _imageID = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"buttonTextID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string buttonTextID
        {
            get { return _buttonTextID; }
            set { _buttonTextID = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"messageTextID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string messageTextID
        {
            get { return _messageTextID; }
            set { _messageTextID = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"durationTextID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string durationTextID
        {
            get { return _durationTextID; }
            set { _durationTextID = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"oneHourTextID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string oneHourTextID
        {
            get { return _oneHourTextID; }
            set { _oneHourTextID = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"reductionCommunityGiftID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string reductionCommunityGiftID
        {
            get { return _reductionCommunityGiftID; }
            set { _reductionCommunityGiftID = value; }
        }

        /// <summary>
        /// Holds tags this class does not map, so they are written back unchanged on save.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
