/*
 * Stores an event id and the campaign id it last ran under as a protobuf message of two strings.
 * Each sits behind a Unity-serialized private field and is left out of the written data while
 * empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// An event id with the campaign id it last ran under.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventCampaignIdPair")]
    public class EventCampaignIdPair : IExtensible
    {
        /// <summary>
        /// Both ids start empty, and a message that lacks a tag leaves that id as "". To find an
        /// unset id, compare against empty, not null.
        /// </summary>
        [UnityEngine.SerializeField] private string _eventId = "";

        [UnityEngine.SerializeField] private string _campaignId = "";

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"eventId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"campaignId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string campaignId
        {
            get { return _campaignId; }
            set { _campaignId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(EventCampaignIdPair exists) { return exists != null; }
    }
}
