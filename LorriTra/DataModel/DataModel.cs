/*
 * Defines protobuf-net message contracts for in-game event reputation, event chests and their
 * loot, event display text, notification rules and starting player values. Each class is also
 * marked for Unity serialization, so Unity can store its private backing fields. Every class
 * follows one pattern: a private backing field with an initializer, a public property whose
 * ProtoMember tag fixes its identity on the wire, and an IExtensible hook that keeps tags the
 * contract does not declare. Nested data hangs off its owner through get-only lists:
 * InGameEventsChests holds IngameEventsChestsLoot entries, and InitialPlayerParameters holds
 * TacticInstance and SkillValue entries. InitialPlayerParameters can also fill its skill list from
 * delimited text through a helper callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace LorriTra.DataModel
{
	

	/// <summary>
	/// Holds one id plus two int lists. The class keeps no relation between the lists: nothing
	/// checks that scoreValues and scoreThresholds have the same length or that either is sorted,
	/// so any caller that pairs them by index has to handle a mismatch itself.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventReputationConfiguration")]
	public class InGameEventReputationConfiguration : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Parameterless constructor used to create an empty instance before protobuf-net or Unity
		/// fills its fields, so every field initializer below has already run by then.
		/// </summary>
		public InGameEventReputationConfiguration() {}

		/// <summary>
		/// Lets a reference be tested directly, as in if (config). It is true for any non-null
		/// instance whatever its contents, so an instance whose fields are all empty still counts
		/// as present.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static implicit operator bool(InGameEventReputationConfiguration exists) {
		    return exists != null;
		}
		/// <summary>
		/// The initializer "" matches DefaultValue(""), so protobuf-net leaves this member off the
		/// wire when it is empty, and a message without tag 1 reads back as "" rather than null.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _eventReputationConfigID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventReputationConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventReputationConfigID
		{
			get { return _eventReputationConfigID; }
			set { _eventReputationConfigID = value; }
		}

		/// <summary>
		/// Initialized at declaration and exposed without a setter, so protobuf-net adds decoded
		/// elements to this existing list instead of replacing it; merging data into an instance
		/// that already holds values therefore appends. ZigZag turns each signed int into an
		/// unsigned one before varint encoding, e.g. -1 becomes 1 and 1 becomes 2, which keeps
		/// small negatives short.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private System.Collections.Generic.List<int> _scoreValues = new System.Collections.Generic.List<int>();
		/// <summary>
		/// No IsPacked is set, so each element is written as its own tag-2 entry rather than as one
		/// packed block.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"scoreValues", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public System.Collections.Generic.List<int> scoreValues
		{
			get { return _scoreValues; }
		}

		[global::UnityEngine.SerializeField]
		private System.Collections.Generic.List<int> _scoreThresholds = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"scoreThresholds", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public System.Collections.Generic.List<int> scoreThresholds
		{
			get { return _scoreThresholds; }
		}

		/// <summary>
		/// Holds fields whose tags this contract does not declare; protobuf-net fills it while
		/// reading and writes it back out, so unknown tags survive a read-write round trip.
		/// GetExtensionObject creates it lazily only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// An event chest: three string ids, a minimum and maximum number of looted items, and the loot
	/// table. Nothing here checks that the minimum is at most the maximum or that the table is
	/// non-empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventsChests")]
	public class InGameEventsChests : global::ProtoBuf.IExtensible
	{
		public InGameEventsChests() {}

		/// <summary>
		/// Same null test as the other contracts' bool operators.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static implicit operator bool(InGameEventsChests exists) {
		    return exists != null;
		}
		[global::UnityEngine.SerializeField]
		private string _eventChestId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventChestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventChestId
		{
			get { return _eventChestId; }
			set { _eventChestId = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _spriteIconId = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spriteIconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string spriteIconId
		{
			get { return _spriteIconId; }
			set { _spriteIconId = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _embeddedChestId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"embeddedChestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string embeddedChestId
		{
			get { return _embeddedChestId; }
			set { _embeddedChestId = value; }
		}

		/// <summary>
		/// Zero by default and omitted on the wire when zero, so an explicit 0 and a value that was
		/// never set read back the same.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _numberOfItemLootedMin = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"numberOfItemLootedMin", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numberOfItemLootedMin
		{
			get { return _numberOfItemLootedMin; }
			set { _numberOfItemLootedMin = value; }
		}

		/// <summary>
		/// Also defaults to 0, so data that sets only a minimum, say 3, reads back with a maximum
		/// of 0, below the minimum; nothing here corrects that.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _numberOfItemLootedMax = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"numberOfItemLootedMax", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numberOfItemLootedMax
		{
			get { return _numberOfItemLootedMax; }
			set { _numberOfItemLootedMax = value; }
		}

		/// <summary>
		/// Each element is written as a nested message under tag 6, in list order, and read back in
		/// that same order, appended to this list.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private System.Collections.Generic.List<IngameEventsChestsLoot> _ingameEventsChestsLoot = new System.Collections.Generic.List<IngameEventsChestsLoot>();
		[global::ProtoBuf.ProtoMember(6, Name=@"ingameEventsChestsLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<IngameEventsChestsLoot> ingameEventsChestsLoot
		{
			get { return _ingameEventsChestsLoot; }
		}

		/// <summary>
		/// Keeps unknown tags for this contract, in the same way as the reputation configuration.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One entry in a chest loot table. The class only stores weight and an amount range; it
	/// performs no selection and does not check that amountMin is at most amountMax.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IngameEventsChestsLoot")]
	public class IngameEventsChestsLoot : global::ProtoBuf.IExtensible
	{
		public IngameEventsChestsLoot() {}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static implicit operator bool(IngameEventsChestsLoot exists) {
		    return exists != null;
		}
		[global::UnityEngine.SerializeField]
		private string _itemId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		/// <summary>
		/// A weight of 0 is both the default and an omitted value, so a zero weight and an unset
		/// weight cannot be told apart after reading; ZigZag also lets negative weights through
		/// unchecked.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _weight = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int weight
		{
			get { return _weight; }
			set { _weight = value; }
		}

		/// <summary>
		/// amountMin and amountMax both default to 0 and are skipped on the wire when 0, so an
		/// entry that sets neither reads back as the range 0 to 0.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _amountMin = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amountMin", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int amountMin
		{
			get { return _amountMin; }
			set { _amountMin = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _amountMax = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"amountMax", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int amountMax
		{
			get { return _amountMax; }
			set { _amountMax = value; }
		}

		/// <summary>
		/// Unknown-tag storage for each loot entry, separate for every element in the list.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Display strings for one event, keyed by eventTextConfigID. Each string starts as "" and is
	/// skipped on the wire when empty, so a missing text and an empty text read back the same.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventTextConfiguration")]
	public class InGameEventTextConfiguration : global::ProtoBuf.IExtensible
	{
		public InGameEventTextConfiguration() {}

		/// <summary>
		/// Same null test as the other contracts.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static implicit operator bool(InGameEventTextConfiguration exists) {
		    return exists != null;
		}
		[global::UnityEngine.SerializeField]
		private string _eventTextConfigID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventTextConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventTextConfigID
		{
			get { return _eventTextConfigID; }
			set { _eventTextConfigID = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _worldMapEventButtonText = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"worldMapEventButtonText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string worldMapEventButtonText
		{
			get { return _worldMapEventButtonText; }
			set { _worldMapEventButtonText = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _matchRewardText = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"matchRewardText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string matchRewardText
		{
			get { return _matchRewardText; }
			set { _matchRewardText = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _nextMatchTitle = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nextMatchTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nextMatchTitle
		{
			get { return _nextMatchTitle; }
			set { _nextMatchTitle = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _mainHeaderText1 = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mainHeaderText1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mainHeaderText1
		{
			get { return _mainHeaderText1; }
			set { _mainHeaderText1 = value; }
		}

		/// <summary>
		/// Binary data identifies this member only by tag 6, so renaming the property or its Name
		/// value leaves existing bytes readable, while changing the tag number would not.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _mainHeadertext2 = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mainHeadertext2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mainHeadertext2
		{
			get { return _mainHeadertext2; }
			set { _mainHeadertext2 = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _mainHeaderTextDuration = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mainHeaderTextDuration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mainHeaderTextDuration
		{
			get { return _mainHeaderTextDuration; }
			set { _mainHeaderTextDuration = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _tournamentDescriptionText = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tournamentDescriptionText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tournamentDescriptionText
		{
			get { return _tournamentDescriptionText; }
			set { _tournamentDescriptionText = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _statsChallengesText = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"statsChallengesText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string statsChallengesText
		{
			get { return _statsChallengesText; }
			set { _statsChallengesText = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _statsReputationText = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"statsReputationText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string statsReputationText
		{
			get { return _statsReputationText; }
			set { _statsReputationText = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _tacticsFreezeName = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"tacticsFreezeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tacticsFreezeName
		{
			get { return _tacticsFreezeName; }
			set { _tacticsFreezeName = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _tacticsFreezeDescription = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"tacticsFreezeDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tacticsFreezeDescription
		{
			get { return _tacticsFreezeDescription; }
			set { _tacticsFreezeDescription = value; }
		}

		/// <summary>
		/// The achievement texts come as fixed numbered Name and Description pairs on consecutive
		/// tags 13 to 18, not as a list, so each pair is its own pair of members.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _achievement001Name = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"achievement001Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string achievement001Name
		{
			get { return _achievement001Name; }
			set { _achievement001Name = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _achievement001Description = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"achievement001Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string achievement001Description
		{
			get { return _achievement001Description; }
			set { _achievement001Description = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _achievement002Name = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"achievement002Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string achievement002Name
		{
			get { return _achievement002Name; }
			set { _achievement002Name = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _achievement002Description = "";
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"achievement002Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string achievement002Description
		{
			get { return _achievement002Description; }
			set { _achievement002Description = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _achievement003Name = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"achievement003Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string achievement003Name
		{
			get { return _achievement003Name; }
			set { _achievement003Name = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _achievement003Description = "";
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"achievement003Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string achievement003Description
		{
			get { return _achievement003Description; }
			set { _achievement003Description = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _nextWeekTitle = "";
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nextWeekTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nextWeekTitle
		{
			get { return _nextWeekTitle; }
			set { _nextWeekTitle = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _nextMatchButton = "";
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nextMatchButton", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nextMatchButton
		{
			get { return _nextMatchButton; }
			set { _nextMatchButton = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _mainHeaderEventFinished = "";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"mainHeaderEventFinished", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mainHeaderEventFinished
		{
			get { return _mainHeaderEventFinished; }
			set { _mainHeaderEventFinished = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _tooltipNotEnoughECMainPopup = "";
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"tooltipNotEnoughECMainPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tooltipNotEnoughECMainPopup
		{
			get { return _tooltipNotEnoughECMainPopup; }
			set { _tooltipNotEnoughECMainPopup = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _noAchievementStringResults = "";
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"noAchievementStringResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string noAchievementStringResults
		{
			get { return _noAchievementStringResults; }
			set { _noAchievementStringResults = value; }
		}
		/// <summary>
		/// Tags jump here from 23 to 27, so tags 24 to 26 are not declared in this contract; any
		/// data carrying them is kept in extensionObject instead of a property. Tags need only be
		/// unique within the contract, not consecutive.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _startTournamentButtonText = "";
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"startTournamentButtonText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string startTournamentButtonText
		{
			get { return _startTournamentButtonText; }
			set { _startTournamentButtonText = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _endOfWeekDescription = "";
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"endOfWeekDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string endOfWeekDescription
		{
			get { return _endOfWeekDescription; }
			set { _endOfWeekDescription = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _rewardBlockTitle = "";
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"rewardBlockTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardBlockTitle
		{
			get { return _rewardBlockTitle; }
			set { _rewardBlockTitle = value; }
		}

		/// <summary>
		/// Unknown-tag storage, which is where data under tags 24 to 26 ends up for this contract.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// A notification rule: its zone type, an event name string, the zones tied to it and a count
	/// limit. The defaults are InGameNotificationZoneType.Invalid and 0, and because defaults are
	/// not written, a message that never set notificationType reads back as Invalid.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameNotificationConfiguration")]
	public class InGameNotificationConfiguration : global::ProtoBuf.IExtensible
	{
		public InGameNotificationConfiguration() {}

		/// <summary>
		/// Same null test as the other contracts.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static implicit operator bool(InGameNotificationConfiguration exists) {
		    return exists != null;
		}
		/// <summary>
		/// The enum travels as its underlying integer in ZigZag form, so renumbering
		/// InGameNotificationZoneType members changes what stored data means.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private InGameNotificationZoneType _notificationType = InGameNotificationZoneType.Invalid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notificationType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(InGameNotificationZoneType.Invalid)]
		public InGameNotificationZoneType notificationType
		{
			get { return _notificationType; }
			set { _notificationType = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _onUpdateEventName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"onUpdateEventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string onUpdateEventName
		{
			get { return _onUpdateEventName; }
			set { _onUpdateEventName = value; }
		}

		/// <summary>
		/// Repeated enum with the same encoding, appended on read like the other get-only lists.
		/// Duplicates and Invalid entries are kept as given.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private System.Collections.Generic.List<InGameNotificationZoneType> _affiliatedZones = new System.Collections.Generic.List<InGameNotificationZoneType>();
		[global::ProtoBuf.ProtoMember(3, Name=@"affiliatedZones", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public System.Collections.Generic.List<InGameNotificationZoneType> affiliatedZones
		{
			get { return _affiliatedZones; }
		}

		/// <summary>
		/// Defaults to 0 and is omitted when 0; the class gives no meaning to 0 or to negative
		/// values, which ZigZag can carry.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _notificationCountLimit = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"notificationCountLimit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int notificationCountLimit
		{
			get { return _notificationCountLimit; }
			set { _notificationCountLimit = value; }
		}

		/// <summary>
		/// Unknown-tag storage for this contract.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

		/// <summary>
		/// Starting values for a player: the ints playerSC, playerHC, xpLevel, xp, rankingPoints,
		/// tacticHandSize and startAge, a tactic inventory, equipped tactic ids, skill values, and
		/// playerECAmount with playerECId. Members are declared out of tag order, with startAge on
		/// tag 10 before tags 7 to 9; only the tag numbers matter on the wire. SkillValue and
		/// TacticInstance are nested here, so outside code names them as
		/// InitialPlayerParameters.SkillValue and InitialPlayerParameters.TacticInstance.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitialPlayerParameters")]
		public class InitialPlayerParameters : global::ProtoBuf.IExtensible
		{
			public InitialPlayerParameters() {}

			/// <summary>
			/// Same null test as the other contracts.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public static implicit operator bool(InitialPlayerParameters exists) {
			    return exists != null;
			}
			[global::UnityEngine.SerializeField]
			private int _playerSC = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerSC", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int playerSC
			{
				get { return _playerSC; }
				set { _playerSC = value; }
			}

			[global::UnityEngine.SerializeField]
			private int _playerHC = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerHC", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int playerHC
			{
				get { return _playerHC; }
				set { _playerHC = value; }
			}

			[global::UnityEngine.SerializeField]
			private int _xpLevel = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"xpLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int xpLevel
			{
				get { return _xpLevel; }
				set { _xpLevel = value; }
			}

			[global::UnityEngine.SerializeField]
			private int _xp = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int xp
			{
				get { return _xp; }
				set { _xp = value; }
			}

			[global::UnityEngine.SerializeField]
			private int _rankingPoints = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankingPoints", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int rankingPoints
			{
				get { return _rankingPoints; }
				set { _rankingPoints = value; }
			}

			/// <summary>
			/// An int with no bound enforced here; 0 is both the default and the omitted value.
			/// </summary>
			[global::UnityEngine.SerializeField]
			private int _tacticHandSize = default(int);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tacticHandSize", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int tacticHandSize
			{
				get { return _tacticHandSize; }
				set { _tacticHandSize = value; }
			}

			[global::UnityEngine.SerializeField]
			private int _startAge = default(int);
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"startAge", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int startAge
			{
				get { return _startAge; }
				set { _startAge = value; }
			}

			/// <summary>
			/// Each TacticInstance pairs a tactic class id with a count, so one entry can stand for
			/// several copies; nothing merges two entries that share a tacticClassId.
			/// </summary>
			[global::UnityEngine.SerializeField]
			private System.Collections.Generic.List<TacticInstance> _inventoryTactics = new System.Collections.Generic.List<TacticInstance>();
			[global::ProtoBuf.ProtoMember(7, Name=@"inventoryTactics", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public System.Collections.Generic.List<TacticInstance> inventoryTactics
			{
				get { return _inventoryTactics; }
			}

			/// <summary>
			/// Plain string ids kept separately from inventoryTactics; nothing here checks that an
			/// equipped id appears in the inventory or that the list fits within tacticHandSize.
			/// </summary>
			[global::UnityEngine.SerializeField]
			private System.Collections.Generic.List<string> _equippedTactic = new System.Collections.Generic.List<string>();
			[global::ProtoBuf.ProtoMember(8, Name=@"equippedTactic", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public System.Collections.Generic.List<string> equippedTactic
			{
				get { return _equippedTactic; }
			}

			/// <summary>
			/// Filled either by protobuf-net on read or by SkillCSVDeserialize. Both append, so the
			/// list can hold more than one entry for the same SkillType.
			/// </summary>
			[global::UnityEngine.SerializeField]
			private System.Collections.Generic.List<SkillValue> _skillValues = new System.Collections.Generic.List<SkillValue>();
			[global::ProtoBuf.ProtoMember(9, Name=@"skillValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public System.Collections.Generic.List<SkillValue> skillValues
			{
				get { return _skillValues; }
			}

		/// <summary>
		/// Pairs a SkillType with an int. An entry with skillType Serve and value 0 has every
		/// member at its default, so it is written as an empty nested message, yet it still takes a
		/// slot in the list when read back.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillValue")]
		public class SkillValue : global::ProtoBuf.IExtensible
		{
			public SkillValue() {}

			/// <summary>
			/// Same null test as the other contracts.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public static implicit operator bool(SkillValue exists) {
			    return exists != null;
			}
			/// <summary>
			/// The initializer and DefaultValue must agree. If the initializer became another
			/// SkillType while DefaultValue stayed Serve, a Serve entry would be written without
			/// tag 1 and then read back as the new initializer.
			/// </summary>
			[global::UnityEngine.SerializeField]
			private SkillType _skillType = SkillType.Serve;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(SkillType.Serve)]
			public SkillType skillType
			{
				get { return _skillType; }
				set { _skillType = value; }
			}

			[global::UnityEngine.SerializeField]
			private int _value = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int value
			{
				get { return _value; }
				set { _value = value; }
			}

			/// <summary>
			/// Unknown-tag storage, one per SkillValue element.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// A tactic class id plus a count. Both defaults, "" and 0, are omitted when writing, so an
		/// entry with count 0 still round-trips as an element with no fields.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TacticInstance")]
		public class TacticInstance : global::ProtoBuf.IExtensible
		{
			public TacticInstance() {}

			/// <summary>
			/// Same null test as the other contracts.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public static implicit operator bool(TacticInstance exists) {
			    return exists != null;
			}
			[global::UnityEngine.SerializeField]
			private string _tacticClassId = "";
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tacticClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string tacticClassId
			{
				get { return _tacticClassId; }
				set { _tacticClassId = value; }
			}

			[global::UnityEngine.SerializeField]
			private int _count = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int count
			{
				get { return _count; }
				set { _count = value; }
			}

			/// <summary>
			/// Unknown-tag storage, one per TacticInstance element.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Still a member of InitialPlayerParameters even though it follows the nested classes.
		/// Tags 11 and 12 continue the outer numbering and do not clash with the nested types,
		/// which number their own members from 1.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _playerECAmount = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"playerECAmount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerECAmount
		{
			get { return _playerECAmount; }
			set { _playerECAmount = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _playerECId = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"playerECId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string playerECId
		{
			get { return _playerECId; }
			set { _playerECId = value; }
		}

		/// <summary>
		/// Unknown-tag storage for InitialPlayerParameters, separate from its nested elements.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


		//CSV deserializes
		private void SkillCSVDeserialize(string value)
		{
			// Passes the raw text, a callback and the separator characters '|' and ',' to
			// Helpers.ParseJoinHeader, typed as SkillType keys with int values. For each pair the
			// helper reports, the callback appends a SkillValue to skillValues. Existing entries
			// are not cleared first, so calling this twice on the same instance doubles the list.
			// What happens on empty or malformed text depends on the helper.
			Helpers.ParseJoinHeader<SkillType, int>(value, (SkillType enumValue, int intValue) => 
			{
				// Builds a new SkillValue for every pair, so no two list entries share an
				// instance.
				skillValues.Add( new InitialPlayerParameters.SkillValue(){ value = intValue, skillType = enumValue});
			} , '|', ',');
		}
		}

}
