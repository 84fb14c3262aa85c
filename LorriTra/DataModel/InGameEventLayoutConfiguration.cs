/*
 * Holds 109 independent text settings, named as event layout assets and colors, that can be filled
 * both by protobuf-net and by Unity's own serialization. Each private [SerializeField] field backs
 * one public property with its own ProtoMember tag, so Unity (through the fields) and protobuf-net
 * (through the properties) read and write the same storage. Every field starts as "", and each
 * property declares that same "" as its DefaultValue, so empty members are left off the wire and
 * read back as "" when absent. No member validates, parses or converts its text. An implicit bool
 * conversion serves as a null check, and an extension object keeps incoming protobuf fields whose
 * tags this class does not declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
namespace LorriTra.DataModel
{
    /// <summary>
    /// Serializable lets Unity serialize an instance when it sits in a serialized field of another
    /// object, which is what makes the [SerializeField] fields below count. ProtoContract's Name
    /// sets the message name protobuf-net uses for this type, so renaming the C# class does not
    /// change it. The binary wire format keys every member by its tag number, not by any name.
    /// </summary>
    [Serializable, ProtoContract(Name = "InGameEventLayoutConfiguration")]
    public class InGameEventLayoutConfiguration : IExtensible
    {
        /// <summary>
        /// Starts null and is created only when protobuf-net calls GetExtensionObject with
        /// createIfMissing true, typically while reading a field whose tag matches no ProtoMember
        /// here. It is private and lacks SerializeField, so Unity's serialization skips it. Extra
        /// protobuf data therefore survives a protobuf read followed by a protobuf write of the
        /// same instance, but not a pass through Unity's serialized form.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Unity stores each of these fields under its field name. Renaming any of them drops
        /// values already saved in scenes or assets under the old name unless FormerlySerializedAs
        /// is added, even though the protobuf tag on the matching property is unaffected.
        /// </summary>
        [SerializeField]
        string _eventLayoutConfigID = "";

        /// <summary>
        /// Backs eventCurrencyIcon, tag 2. Like every field in the class it is plain text with no
        /// format check, so an empty or misspelled reference is stored and returned unchanged.
        /// </summary>
        [SerializeField]
        string _eventCurrencyIcon = "";

        /// <summary>
        /// The Empty, InProgress and Full reputation icon fields back tags 3, 4 and 5. Nothing here
        /// ties them together: any subset may be set while the rest stay "", and a reader cannot
        /// tell an unset icon from one set to "" because neither is written.
        /// </summary>
        [SerializeField]
        string _eventReputationIconEmpty = "";

        [SerializeField]
        string _eventReputationIconInProgress = "";

        [SerializeField]
        string _eventReputationIconFull = "";

        /// <summary>
        /// The tournament logo and trophy fields back tags 6 and 7, and the generic background
        /// below backs tag 8.
        /// </summary>
        [SerializeField]
        string _eventTournamentLogo = "";

        [SerializeField]
        string _eventTournamentTrophy = "";

        [SerializeField]
        string _genericBackground = "";

        /// <summary>
        /// The seven horizontal asset fields back tags 9 to 15. Numbers come only from the property
        /// attributes, not from declaration order: _horizontalLargeAsset1 is tag 9, while
        /// _horizontalLargeAsset2Top and _horizontalLargeAsset1Bot, declared last, are tags 14 and
        /// 15. Reordering these declarations changes nothing on the wire, but editing a tag breaks
        /// existing data.
        /// </summary>
        [SerializeField]
        string _horizontalLargeAsset1 = "";

        [SerializeField]
        string _horizontalSmallAsset1 = "";

        [SerializeField]
        string _horizontalSmallAsset2 = "";

        [SerializeField]
        string _horizontalMediumAsset1 = "";

        [SerializeField]
        string _horizontalMediumAsset2 = "";

        [SerializeField]
        string _horizontalLargeAsset2Top = "";

        [SerializeField]
        string _horizontalLargeAsset1Bot = "";

        /// <summary>
        /// _miscAsset backs tag 16 and _FXParticule backs tag 17. The property for the latter keeps
        /// the same spelling in its wire Name.
        /// </summary>
        [SerializeField]
        string _miscAsset = "";

        [SerializeField]
        string _FXParticule = "";

        /// <summary>
        /// This pair backs tags 18 and 19. Colors throughout the class are held as strings rather
        /// than Color values, so whatever notation the stored text uses is kept exactly as given
        /// and nothing here rejects a malformed one.
        /// </summary>
        [SerializeField]
        string _specialTextColor = "";

        [SerializeField]
        string _specialTextOutlineColor = "";

        /// <summary>
        /// The eleven _gameLoading fields back tags 20 to 30, but not in declaration order. Tags 20
        /// to 23 follow the first four fields, _gameLoadingQuoteAsset takes 25, the next four take
        /// 26 to 29, _gameLoadingLoadingBarColor takes 30, and tag 24 goes to
        /// _gameLoadingLoadingBarBackgroundColor, declared last in the group.
        /// </summary>
        [SerializeField]
        string _gameLoadingIllustration = "";

        [SerializeField]
        string _gameLoadingGameLogo = "";

        [SerializeField]
        string _gameLoadingParticuleStatic = "";

        [SerializeField]
        string _gameLoadingQuoteBox = "";

        [SerializeField]
        string _gameLoadingQuoteAsset = "";

        [SerializeField]
        string _gameLoadingQuoteTextColor = "";

        [SerializeField]
        string _gameLoadingQuoteNameColor = "";

        [SerializeField]
        string _gameLoadingLoadingTextColor = "";

        [SerializeField]
        string _gameLoadingLoadingTextOutlineColor = "";

        [SerializeField]
        string _gameLoadingLoadingBarColor = "";

        /// <summary>
        /// Backs tag 24 even though it is declared after the tag-30 field. Renumbering it to look
        /// sequential would make existing data put this color into a different member and lose the
        /// old value, so tags must stay as they are.
        /// </summary>
        [SerializeField]
        string _gameLoadingLoadingBarBackgroundColor = "";

        /// <summary>
        /// The three world map fields back tags 31 to 33, and the five main header fields that
        /// follow back 34 to 38.
        /// </summary>
        [SerializeField]
        string _worldMapButtonVisualBackground = "";

        [SerializeField]
        string _worldMapButtonVisual = "";

        [SerializeField]
        string _worldMapAssetTop = "";

        [SerializeField]
        string _mainHeaderBackground = "";

        /// <summary>
        /// The main header text colors come in numbered pairs, each with an outline: color 1 is tag
        /// 35 with outline 36, and color 2 is tag 37 with outline 38. The edition text and outline
        /// colors for the same header are declared much later and use tags 103 and 104.
        /// </summary>
        [SerializeField]
        string _mainHeaderTextColor1 = "";

        [SerializeField]
        string _mainHeaderTextColorOutline1 = "";

        [SerializeField]
        string _mainHeaderTextColor2 = "";

        [SerializeField]
        string _mainHeaderTextColorOutline2 = "";

        /// <summary>
        /// The sub-header background and text color back tags 39 and 40. The four
        /// remaining-time-frame-bar colors that follow back tags 41 to 44.
        /// </summary>
        [SerializeField]
        string _subHeaderBackground = "";

        [SerializeField]
        string _subHeaderTextColor = "";

        [SerializeField]
        string _remainingTimeFrameBarBackgroundColor = "";

        [SerializeField]
        string _remainingTimeFrameBarBarColor = "";

        [SerializeField]
        string _remainingTimeFrameBarBarTextColor = "";

        [SerializeField]
        string _remainingTimeFrameBarBarTextOutlineColor = "";

        /// <summary>
        /// The three description block fields back tags 45 to 47. The rewards title fields back 48
        /// to 50 and the three reward count colors back 51 to 53.
        /// </summary>
        [SerializeField]
        string _descriptionBlockBackground = "";

        [SerializeField]
        string _descriptionBlockTextColor = "";

        [SerializeField]
        string _descriptionBlockSignatureColor = "";

        [SerializeField]
        string _rewardsTitleBlock1Background = "";

        [SerializeField]
        string _rewardsTitleBlock2Background = "";

        [SerializeField]
        string _rewardsTitleTextColor = "";

        [SerializeField]
        string _rewardNbItemsBackgroundColor = "";

        [SerializeField]
        string _rewardNbItemsTextColor = "";

        [SerializeField]
        string _rewardNbItemsTextOutlineColor = "";

        /// <summary>
        /// The locked-reward fields are split across the tag range. Background, top text and top
        /// outline take 54 to 56, bottom text and outline take 101 and 102, and above-bottom text
        /// and outline take 105 and 106. A maintainer adding a locked-reward setting cannot assume
        /// the group's tags are contiguous.
        /// </summary>
        [SerializeField]
        string _rewardLockedBackground = "";

        [SerializeField]
        string _rewardLockedTopTextColor = "";

        [SerializeField]
        string _rewardLockedTopTextOutlineColor = "";

        /// <summary>
        /// The five not-owned reward fields back tags 57 to 61: a background, then top and bottom
        /// text colors, each followed by its outline.
        /// </summary>
        [SerializeField]
        string _rewardsNotOwnedBackground = "";

        [SerializeField]
        string _rewardsNotOwnedTopTextColor = "";

        [SerializeField]
        string _rewardsNotOwnedTopTextOutlineColor = "";

        [SerializeField]
        string _rewardsNotOwnedBottomTextColor = "";

        [SerializeField]
        string _rewardsNotOwnedBottomTextOutlineColor = "";

        /// <summary>
        /// The six owned reward fields back tags 62 to 67. The set mirrors the not-owned group,
        /// plus an extra check color at tag 65.
        /// </summary>
        [SerializeField]
        string _rewardsOwnedBackground = "";

        [SerializeField]
        string _rewardsOwnedTopTextColor = "";

        [SerializeField]
        string _rewardsOwnedTopTextOutlineColor = "";

        [SerializeField]
        string _rewardsOwnedCheckColor = "";

        [SerializeField]
        string _rewardsOwnedBottomTextColor = "";

        [SerializeField]
        string _rewardsOwnedBottomTextOutlineColor = "";

        /// <summary>
        /// The stats title background, text color and outline back tags 68 to 70. A second text and
        /// outline pair, suffixed Value, is declared later with tags 96 and 97.
        /// </summary>
        [SerializeField]
        string _statsTitleBackground = "";

        [SerializeField]
        string _statsTitleTextColor = "";

        [SerializeField]
        string _statsTitleTextOutlineColor = "";

        /// <summary>
        /// The start tournament background and text color back tags 71 and 72, and the play match
        /// item count color backs tag 73.
        /// </summary>
        [SerializeField]
        string _startTournamentTitleBackground = "";

        [SerializeField]
        string _startTournamentYouHaveTextColor = "";

        [SerializeField]
        string _playMatchNbItemsTextColor = "";

        /// <summary>
        /// The next match title fields back tags 74 and 75. The country names, player names and
        /// round text colors for the same screen are declared later with tags 99, 100 and 107.
        /// </summary>
        [SerializeField]
        string _nextMatchTitleBackground = "";

        [SerializeField]
        string _nextMatchTitleTextColor = "";

        /// <summary>
        /// The rating title background and text color back tags 76 and 77. The outline color for
        /// the same title comes later at tag 98.
        /// </summary>
        [SerializeField]
        string _ratingTitleBackground = "";

        [SerializeField]
        string _ratingTitleTextColor = "";

        /// <summary>
        /// The tournament bracket header asset is tag 78, and its filter color is tag 108. The
        /// pre-match, match speed and court fields that follow take tags 79 to 81.
        /// </summary>
        [SerializeField]
        string _tournamentBracketHeaderAsset = "";

        [SerializeField]
        string _preMatchFX = "";

        [SerializeField]
        string _matchSpeedTextColor = "";

        [SerializeField]
        string _matchTennisCourt = "";

        /// <summary>
        /// The victory and defeat post-match assets back tags 82 and 83. They are separate strings,
        /// so either can be set without the other.
        /// </summary>
        [SerializeField]
        string _postMatchAssetAbovePlayerVictory = "";

        [SerializeField]
        string _postMatchAssetAbovePlayerDefeat = "";

        /// <summary>
        /// The ten fields prefixed _eOT back consecutive tags 84 to 93, in the same order as they
        /// are declared.
        /// </summary>
        [SerializeField]
        string _eOTTapToOpenTextColor = "";

        [SerializeField]
        string _eOTTapToOpenTextOutlineColor = "";

        [SerializeField]
        string _eOTYouGotTextColor = "";

        [SerializeField]
        string _eOTYouGotBackgroundColor = "";

        [SerializeField]
        string _eOTAboutTextColor = "";

        [SerializeField]
        string _eOTResultBackground = "";

        [SerializeField]
        string _eOTResultSubPart1Background = "";

        [SerializeField]
        string _eOTResultSubPart1TextColor = "";

        [SerializeField]
        string _eOTResultSubPart2Background = "";

        [SerializeField]
        string _eOTResultSubPart2TextColor = "";

        /// <summary>
        /// The new item owned and chest opening backgrounds back tags 94 and 95.
        /// </summary>
        [SerializeField]
        string _newItemOwnedBackground = "";

        [SerializeField]
        string _chestOpeningBackground = "";

        /// <summary>
        /// This pair backs tags 96 and 97 and is distinct from _statsTitleTextColor and
        /// _statsTitleTextOutlineColor (tags 69 and 70). Setting one pair leaves the other
        /// untouched.
        /// </summary>
        [SerializeField]
        string _statsTitleTextColorValue = "";

        [SerializeField]
        string _statsTitleTextOutlineColorValue = "";

        [SerializeField]
        string _ratingTitleTextOutlineColor = "";

        [SerializeField]
        string _nextMatchCountryNamesColor = "";

        [SerializeField]
        string _nextMatchPlayersNamesColor = "";

        [SerializeField]
        string _rewardLockedBottomTextColor = "";

        [SerializeField]
        string _rewardLockedBottomTextOutlineColor = "";

        [SerializeField]
        string _mainHeaderEditionTextColor = "";

        [SerializeField]
        string _mainHeaderEditionOutlineColor = "";

        [SerializeField]
        string _rewardLockedAboveBottomTextColor = "";

        [SerializeField]
        string _rewardLockedAboveBottomTextOutlineColor = "";

        [SerializeField]
        string _nextMatchRoundTextColor = "";

        [SerializeField]
        string _tournamentBracketFilterColor = "";

        /// <summary>
        /// Backs tag 109, the highest tag in the class. Each number from 1 to 109 is used by
        /// exactly one property, so a new member needs 110 or above; reusing a number would make
        /// old data land in the wrong field.
        /// </summary>
        [SerializeField]
        string _rewardsBackgroundColor = "";

        /// <summary>
        /// Lets an instance be used directly as a condition, for example if (config), with a null
        /// reference giving false. It reports only whether the reference exists: an instance whose
        /// strings are all "" still converts to true.
        /// </summary>
        public static implicit operator bool(InGameEventLayoutConfiguration exists)
        {
            // With no == or != operator overloads on this class, this is a plain reference
            // comparison, so it cannot call back into this conversion and recurse.
            return exists != null;
        }

        /// <summary>
        /// Every property uses the same pattern. IsRequired false means a missing field is accepted
        /// on read, DataFormat.Default writes the string as length-delimited UTF-8, and
        /// DefaultValue("") makes protobuf-net skip writing any member whose value is "". Example:
        /// with only eventLayoutConfigID set to "abc", only tag 1 is written, and a fresh reader
        /// keeps "" in the other 108 fields from their initializers.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "eventLayoutConfigID", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eventLayoutConfigID
        {
            get { return _eventLayoutConfigID; }
            // Setters store the value as given with no trimming or null check. A null passed here
            // is returned as null by the getter, but protobuf-net writes nothing for a null
            // string, so after a round trip the reader sees the field's initial "" instead.
            set { _eventLayoutConfigID = value; }
        }

        /// <summary>
        /// Unity and protobuf-net share the same backing field, so a value entered through Unity's
        /// serialized data is exactly what this property gives protobuf-net to write, and a value
        /// read from protobuf replaces it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "eventCurrencyIcon", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eventCurrencyIcon
        {
            get { return _eventCurrencyIcon; }
            set { _eventCurrencyIcon = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "eventReputationIconEmpty", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eventReputationIconEmpty
        {
            get { return _eventReputationIconEmpty; }
            set { _eventReputationIconEmpty = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "eventReputationIconInProgress", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eventReputationIconInProgress
        {
            get { return _eventReputationIconInProgress; }
            set { _eventReputationIconInProgress = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "eventReputationIconFull", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eventReputationIconFull
        {
            get { return _eventReputationIconFull; }
            set { _eventReputationIconFull = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "eventTournamentLogo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eventTournamentLogo
        {
            get { return _eventTournamentLogo; }
            set { _eventTournamentLogo = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = "eventTournamentTrophy", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eventTournamentTrophy
        {
            get { return _eventTournamentTrophy; }
            set { _eventTournamentTrophy = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = "genericBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string genericBackground
        {
            get { return _genericBackground; }
            set { _genericBackground = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = "horizontalLargeAsset1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string horizontalLargeAsset1
        {
            get { return _horizontalLargeAsset1; }
            set { _horizontalLargeAsset1 = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = "horizontalSmallAsset1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string horizontalSmallAsset1
        {
            get { return _horizontalSmallAsset1; }
            set { _horizontalSmallAsset1 = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = "horizontalSmallAsset2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string horizontalSmallAsset2
        {
            get { return _horizontalSmallAsset2; }
            set { _horizontalSmallAsset2 = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = "horizontalMediumAsset1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string horizontalMediumAsset1
        {
            get { return _horizontalMediumAsset1; }
            set { _horizontalMediumAsset1 = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = "horizontalMediumAsset2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string horizontalMediumAsset2
        {
            get { return _horizontalMediumAsset2; }
            set { _horizontalMediumAsset2 = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = "horizontalLargeAsset2Top", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string horizontalLargeAsset2Top
        {
            get { return _horizontalLargeAsset2Top; }
            set { _horizontalLargeAsset2Top = value; }
        }

        [ProtoMember(15, IsRequired = false, Name = "horizontalLargeAsset1Bot", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string horizontalLargeAsset1Bot
        {
            get { return _horizontalLargeAsset1Bot; }
            set { _horizontalLargeAsset1Bot = value; }
        }

        [ProtoMember(16, IsRequired = false, Name = "miscAsset", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string miscAsset
        {
            get { return _miscAsset; }
            set { _miscAsset = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = "FXParticule", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string FXParticule
        {
            get { return _FXParticule; }
            set { _FXParticule = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = "specialTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string specialTextColor
        {
            get { return _specialTextColor; }
            set { _specialTextColor = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = "specialTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string specialTextOutlineColor
        {
            get { return _specialTextOutlineColor; }
            set { _specialTextOutlineColor = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = "gameLoadingIllustration", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingIllustration
        {
            get { return _gameLoadingIllustration; }
            set { _gameLoadingIllustration = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = "gameLoadingGameLogo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingGameLogo
        {
            get { return _gameLoadingGameLogo; }
            set { _gameLoadingGameLogo = value; }
        }

        [ProtoMember(22, IsRequired = false, Name = "gameLoadingParticuleStatic", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingParticuleStatic
        {
            get { return _gameLoadingParticuleStatic; }
            set { _gameLoadingParticuleStatic = value; }
        }

        [ProtoMember(23, IsRequired = false, Name = "gameLoadingQuoteBox", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingQuoteBox
        {
            get { return _gameLoadingQuoteBox; }
            set { _gameLoadingQuoteBox = value; }
        }

        /// <summary>
        /// Tag 25 here is followed by 26 to 30 and then tag 24 on
        /// gameLoadingLoadingBarBackgroundColor. protobuf-net matches members by number, so this
        /// ordering does not affect which property each value reaches.
        /// </summary>
        [ProtoMember(25, IsRequired = false, Name = "gameLoadingQuoteAsset", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingQuoteAsset
        {
            get { return _gameLoadingQuoteAsset; }
            set { _gameLoadingQuoteAsset = value; }
        }

        [ProtoMember(26, IsRequired = false, Name = "gameLoadingQuoteTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingQuoteTextColor
        {
            get { return _gameLoadingQuoteTextColor; }
            set { _gameLoadingQuoteTextColor = value; }
        }

        [ProtoMember(27, IsRequired = false, Name = "gameLoadingQuoteNameColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingQuoteNameColor
        {
            get { return _gameLoadingQuoteNameColor; }
            set { _gameLoadingQuoteNameColor = value; }
        }

        [ProtoMember(28, IsRequired = false, Name = "gameLoadingLoadingTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingLoadingTextColor
        {
            get { return _gameLoadingLoadingTextColor; }
            set { _gameLoadingLoadingTextColor = value; }
        }

        [ProtoMember(29, IsRequired = false, Name = "gameLoadingLoadingTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingLoadingTextOutlineColor
        {
            get { return _gameLoadingLoadingTextOutlineColor; }
            set { _gameLoadingLoadingTextOutlineColor = value; }
        }

        [ProtoMember(30, IsRequired = false, Name = "gameLoadingLoadingBarColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingLoadingBarColor
        {
            get { return _gameLoadingLoadingBarColor; }
            set { _gameLoadingLoadingBarColor = value; }
        }

        /// <summary>
        /// Tag 24 belongs to this property, not to the quote asset above. Any external schema or
        /// other reader of these messages must map 24 to this member for the bar background color
        /// to arrive in the right place.
        /// </summary>
        [ProtoMember(24, IsRequired = false, Name = "gameLoadingLoadingBarBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string gameLoadingLoadingBarBackgroundColor
        {
            get { return _gameLoadingLoadingBarBackgroundColor; }
            set { _gameLoadingLoadingBarBackgroundColor = value; }
        }

        [ProtoMember(31, IsRequired = false, Name = "worldMapButtonVisualBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string worldMapButtonVisualBackground
        {
            get { return _worldMapButtonVisualBackground; }
            set { _worldMapButtonVisualBackground = value; }
        }

        [ProtoMember(32, IsRequired = false, Name = "worldMapButtonVisual", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string worldMapButtonVisual
        {
            get { return _worldMapButtonVisual; }
            set { _worldMapButtonVisual = value; }
        }

        [ProtoMember(33, IsRequired = false, Name = "worldMapAssetTop", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string worldMapAssetTop
        {
            get { return _worldMapAssetTop; }
            set { _worldMapAssetTop = value; }
        }

        [ProtoMember(34, IsRequired = false, Name = "mainHeaderBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string mainHeaderBackground
        {
            get { return _mainHeaderBackground; }
            set { _mainHeaderBackground = value; }
        }

        [ProtoMember(35, IsRequired = false, Name = "mainHeaderTextColor1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string mainHeaderTextColor1
        {
            get { return _mainHeaderTextColor1; }
            set { _mainHeaderTextColor1 = value; }
        }

        [ProtoMember(36, IsRequired = false, Name = "mainHeaderTextColorOutline1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string mainHeaderTextColorOutline1
        {
            get { return _mainHeaderTextColorOutline1; }
            set { _mainHeaderTextColorOutline1 = value; }
        }

        [ProtoMember(37, IsRequired = false, Name = "mainHeaderTextColor2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string mainHeaderTextColor2
        {
            get { return _mainHeaderTextColor2; }
            set { _mainHeaderTextColor2 = value; }
        }

        [ProtoMember(38, IsRequired = false, Name = "mainHeaderTextColorOutline2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string mainHeaderTextColorOutline2
        {
            get { return _mainHeaderTextColorOutline2; }
            set { _mainHeaderTextColorOutline2 = value; }
        }

        [ProtoMember(39, IsRequired = false, Name = "subHeaderBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string subHeaderBackground
        {
            get { return _subHeaderBackground; }
            set { _subHeaderBackground = value; }
        }

        [ProtoMember(40, IsRequired = false, Name = "subHeaderTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string subHeaderTextColor
        {
            get { return _subHeaderTextColor; }
            set { _subHeaderTextColor = value; }
        }

        [ProtoMember(41, IsRequired = false, Name = "remainingTimeFrameBarBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string remainingTimeFrameBarBackgroundColor
        {
            get { return _remainingTimeFrameBarBackgroundColor; }
            set { _remainingTimeFrameBarBackgroundColor = value; }
        }

        [ProtoMember(42, IsRequired = false, Name = "remainingTimeFrameBarBarColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string remainingTimeFrameBarBarColor
        {
            get { return _remainingTimeFrameBarBarColor; }
            set { _remainingTimeFrameBarBarColor = value; }
        }

        [ProtoMember(43, IsRequired = false, Name = "remainingTimeFrameBarBarTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string remainingTimeFrameBarBarTextColor
        {
            get { return _remainingTimeFrameBarBarTextColor; }
            set { _remainingTimeFrameBarBarTextColor = value; }
        }

        [ProtoMember(44, IsRequired = false, Name = "remainingTimeFrameBarBarTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string remainingTimeFrameBarBarTextOutlineColor
        {
            get { return _remainingTimeFrameBarBarTextOutlineColor; }
            set { _remainingTimeFrameBarBarTextOutlineColor = value; }
        }

        [ProtoMember(45, IsRequired = false, Name = "descriptionBlockBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string descriptionBlockBackground
        {
            get { return _descriptionBlockBackground; }
            set { _descriptionBlockBackground = value; }
        }

        [ProtoMember(46, IsRequired = false, Name = "descriptionBlockTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string descriptionBlockTextColor
        {
            get { return _descriptionBlockTextColor; }
            set { _descriptionBlockTextColor = value; }
        }

        [ProtoMember(47, IsRequired = false, Name = "descriptionBlockSignatureColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string descriptionBlockSignatureColor
        {
            get { return _descriptionBlockSignatureColor; }
            set { _descriptionBlockSignatureColor = value; }
        }

        [ProtoMember(48, IsRequired = false, Name = "rewardsTitleBlock1Background", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsTitleBlock1Background
        {
            get { return _rewardsTitleBlock1Background; }
            set { _rewardsTitleBlock1Background = value; }
        }

        [ProtoMember(49, IsRequired = false, Name = "rewardsTitleBlock2Background", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsTitleBlock2Background
        {
            get { return _rewardsTitleBlock2Background; }
            set { _rewardsTitleBlock2Background = value; }
        }

        [ProtoMember(50, IsRequired = false, Name = "rewardsTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsTitleTextColor
        {
            get { return _rewardsTitleTextColor; }
            set { _rewardsTitleTextColor = value; }
        }

        [ProtoMember(51, IsRequired = false, Name = "rewardNbItemsBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardNbItemsBackgroundColor
        {
            get { return _rewardNbItemsBackgroundColor; }
            set { _rewardNbItemsBackgroundColor = value; }
        }

        [ProtoMember(52, IsRequired = false, Name = "rewardNbItemsTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardNbItemsTextColor
        {
            get { return _rewardNbItemsTextColor; }
            set { _rewardNbItemsTextColor = value; }
        }

        [ProtoMember(53, IsRequired = false, Name = "rewardNbItemsTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardNbItemsTextOutlineColor
        {
            get { return _rewardNbItemsTextOutlineColor; }
            set { _rewardNbItemsTextOutlineColor = value; }
        }

        [ProtoMember(54, IsRequired = false, Name = "rewardLockedBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardLockedBackground
        {
            get { return _rewardLockedBackground; }
            set { _rewardLockedBackground = value; }
        }

        [ProtoMember(55, IsRequired = false, Name = "rewardLockedTopTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardLockedTopTextColor
        {
            get { return _rewardLockedTopTextColor; }
            set { _rewardLockedTopTextColor = value; }
        }

        [ProtoMember(56, IsRequired = false, Name = "rewardLockedTopTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardLockedTopTextOutlineColor
        {
            get { return _rewardLockedTopTextOutlineColor; }
            set { _rewardLockedTopTextOutlineColor = value; }
        }

        [ProtoMember(57, IsRequired = false, Name = "rewardsNotOwnedBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsNotOwnedBackground
        {
            get { return _rewardsNotOwnedBackground; }
            set { _rewardsNotOwnedBackground = value; }
        }

        [ProtoMember(58, IsRequired = false, Name = "rewardsNotOwnedTopTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsNotOwnedTopTextColor
        {
            get { return _rewardsNotOwnedTopTextColor; }
            set { _rewardsNotOwnedTopTextColor = value; }
        }

        [ProtoMember(59, IsRequired = false, Name = "rewardsNotOwnedTopTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsNotOwnedTopTextOutlineColor
        {
            get { return _rewardsNotOwnedTopTextOutlineColor; }
            set { _rewardsNotOwnedTopTextOutlineColor = value; }
        }

        [ProtoMember(60, IsRequired = false, Name = "rewardsNotOwnedBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsNotOwnedBottomTextColor
        {
            get { return _rewardsNotOwnedBottomTextColor; }
            set { _rewardsNotOwnedBottomTextColor = value; }
        }

        [ProtoMember(61, IsRequired = false, Name = "rewardsNotOwnedBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsNotOwnedBottomTextOutlineColor
        {
            get { return _rewardsNotOwnedBottomTextOutlineColor; }
            set { _rewardsNotOwnedBottomTextOutlineColor = value; }
        }

        [ProtoMember(62, IsRequired = false, Name = "rewardsOwnedBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsOwnedBackground
        {
            get { return _rewardsOwnedBackground; }
            set { _rewardsOwnedBackground = value; }
        }

        [ProtoMember(63, IsRequired = false, Name = "rewardsOwnedTopTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsOwnedTopTextColor
        {
            get { return _rewardsOwnedTopTextColor; }
            set { _rewardsOwnedTopTextColor = value; }
        }

        [ProtoMember(64, IsRequired = false, Name = "rewardsOwnedTopTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsOwnedTopTextOutlineColor
        {
            get { return _rewardsOwnedTopTextOutlineColor; }
            set { _rewardsOwnedTopTextOutlineColor = value; }
        }

        [ProtoMember(65, IsRequired = false, Name = "rewardsOwnedCheckColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsOwnedCheckColor
        {
            get { return _rewardsOwnedCheckColor; }
            set { _rewardsOwnedCheckColor = value; }
        }

        [ProtoMember(66, IsRequired = false, Name = "rewardsOwnedBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsOwnedBottomTextColor
        {
            get { return _rewardsOwnedBottomTextColor; }
            set { _rewardsOwnedBottomTextColor = value; }
        }

        [ProtoMember(67, IsRequired = false, Name = "rewardsOwnedBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsOwnedBottomTextOutlineColor
        {
            get { return _rewardsOwnedBottomTextOutlineColor; }
            set { _rewardsOwnedBottomTextOutlineColor = value; }
        }

        [ProtoMember(68, IsRequired = false, Name = "statsTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string statsTitleBackground
        {
            get { return _statsTitleBackground; }
            set { _statsTitleBackground = value; }
        }

        [ProtoMember(69, IsRequired = false, Name = "statsTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string statsTitleTextColor
        {
            get { return _statsTitleTextColor; }
            set { _statsTitleTextColor = value; }
        }

        [ProtoMember(70, IsRequired = false, Name = "statsTitleTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string statsTitleTextOutlineColor
        {
            get { return _statsTitleTextOutlineColor; }
            set { _statsTitleTextOutlineColor = value; }
        }

        [ProtoMember(71, IsRequired = false, Name = "startTournamentTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string startTournamentTitleBackground
        {
            get { return _startTournamentTitleBackground; }
            set { _startTournamentTitleBackground = value; }
        }

        [ProtoMember(72, IsRequired = false, Name = "startTournamentYouHaveTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string startTournamentYouHaveTextColor
        {
            get { return _startTournamentYouHaveTextColor; }
            set { _startTournamentYouHaveTextColor = value; }
        }

        [ProtoMember(73, IsRequired = false, Name = "playMatchNbItemsTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string playMatchNbItemsTextColor
        {
            get { return _playMatchNbItemsTextColor; }
            set { _playMatchNbItemsTextColor = value; }
        }

        [ProtoMember(74, IsRequired = false, Name = "nextMatchTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string nextMatchTitleBackground
        {
            get { return _nextMatchTitleBackground; }
            set { _nextMatchTitleBackground = value; }
        }

        [ProtoMember(75, IsRequired = false, Name = "nextMatchTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string nextMatchTitleTextColor
        {
            get { return _nextMatchTitleTextColor; }
            set { _nextMatchTitleTextColor = value; }
        }

        [ProtoMember(76, IsRequired = false, Name = "ratingTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string ratingTitleBackground
        {
            get { return _ratingTitleBackground; }
            set { _ratingTitleBackground = value; }
        }

        [ProtoMember(77, IsRequired = false, Name = "ratingTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string ratingTitleTextColor
        {
            get { return _ratingTitleTextColor; }
            set { _ratingTitleTextColor = value; }
        }

        [ProtoMember(78, IsRequired = false, Name = "tournamentBracketHeaderAsset", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string tournamentBracketHeaderAsset
        {
            get { return _tournamentBracketHeaderAsset; }
            set { _tournamentBracketHeaderAsset = value; }
        }

        [ProtoMember(79, IsRequired = false, Name = "preMatchFX", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string preMatchFX
        {
            get { return _preMatchFX; }
            set { _preMatchFX = value; }
        }

        [ProtoMember(80, IsRequired = false, Name = "matchSpeedTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string matchSpeedTextColor
        {
            get { return _matchSpeedTextColor; }
            set { _matchSpeedTextColor = value; }
        }

        [ProtoMember(81, IsRequired = false, Name = "matchTennisCourt", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string matchTennisCourt
        {
            get { return _matchTennisCourt; }
            set { _matchTennisCourt = value; }
        }

        [ProtoMember(82, IsRequired = false, Name = "postMatchAssetAbovePlayerVictory", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string postMatchAssetAbovePlayerVictory
        {
            get { return _postMatchAssetAbovePlayerVictory; }
            set { _postMatchAssetAbovePlayerVictory = value; }
        }

        [ProtoMember(83, IsRequired = false, Name = "postMatchAssetAbovePlayerDefeat", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string postMatchAssetAbovePlayerDefeat
        {
            get { return _postMatchAssetAbovePlayerDefeat; }
            set { _postMatchAssetAbovePlayerDefeat = value; }
        }

        [ProtoMember(84, IsRequired = false, Name = "eOTTapToOpenTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTTapToOpenTextColor
        {
            get { return _eOTTapToOpenTextColor; }
            set { _eOTTapToOpenTextColor = value; }
        }

        [ProtoMember(85, IsRequired = false, Name = "eOTTapToOpenTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTTapToOpenTextOutlineColor
        {
            get { return _eOTTapToOpenTextOutlineColor; }
            set { _eOTTapToOpenTextOutlineColor = value; }
        }

        [ProtoMember(86, IsRequired = false, Name = "eOTYouGotTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTYouGotTextColor
        {
            get { return _eOTYouGotTextColor; }
            set { _eOTYouGotTextColor = value; }
        }

        [ProtoMember(87, IsRequired = false, Name = "eOTYouGotBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTYouGotBackgroundColor
        {
            get { return _eOTYouGotBackgroundColor; }
            set { _eOTYouGotBackgroundColor = value; }
        }

        [ProtoMember(88, IsRequired = false, Name = "eOTAboutTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTAboutTextColor
        {
            get { return _eOTAboutTextColor; }
            set { _eOTAboutTextColor = value; }
        }

        [ProtoMember(89, IsRequired = false, Name = "eOTResultBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTResultBackground
        {
            get { return _eOTResultBackground; }
            set { _eOTResultBackground = value; }
        }

        [ProtoMember(90, IsRequired = false, Name = "eOTResultSubPart1Background", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTResultSubPart1Background
        {
            get { return _eOTResultSubPart1Background; }
            set { _eOTResultSubPart1Background = value; }
        }

        [ProtoMember(91, IsRequired = false, Name = "eOTResultSubPart1TextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTResultSubPart1TextColor
        {
            get { return _eOTResultSubPart1TextColor; }
            set { _eOTResultSubPart1TextColor = value; }
        }

        [ProtoMember(92, IsRequired = false, Name = "eOTResultSubPart2Background", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTResultSubPart2Background
        {
            get { return _eOTResultSubPart2Background; }
            set { _eOTResultSubPart2Background = value; }
        }

        [ProtoMember(93, IsRequired = false, Name = "eOTResultSubPart2TextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string eOTResultSubPart2TextColor
        {
            get { return _eOTResultSubPart2TextColor; }
            set { _eOTResultSubPart2TextColor = value; }
        }

        [ProtoMember(94, IsRequired = false, Name = "newItemOwnedBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string newItemOwnedBackground
        {
            get { return _newItemOwnedBackground; }
            set { _newItemOwnedBackground = value; }
        }

        [ProtoMember(95, IsRequired = false, Name = "chestOpeningBackground", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string chestOpeningBackground
        {
            get { return _chestOpeningBackground; }
            set { _chestOpeningBackground = value; }
        }

        [ProtoMember(96, IsRequired = false, Name = "statsTitleTextColorValue", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string statsTitleTextColorValue
        {
            get { return _statsTitleTextColorValue; }
            set { _statsTitleTextColorValue = value; }
        }

        [ProtoMember(97, IsRequired = false, Name = "statsTitleTextOutlineColorValue", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string statsTitleTextOutlineColorValue
        {
            get { return _statsTitleTextOutlineColorValue; }
            set { _statsTitleTextOutlineColorValue = value; }
        }

        [ProtoMember(98, IsRequired = false, Name = "ratingTitleTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string ratingTitleTextOutlineColor
        {
            get { return _ratingTitleTextOutlineColor; }
            set { _ratingTitleTextOutlineColor = value; }
        }

        [ProtoMember(99, IsRequired = false, Name = "nextMatchCountryNamesColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string nextMatchCountryNamesColor
        {
            get { return _nextMatchCountryNamesColor; }
            set { _nextMatchCountryNamesColor = value; }
        }

        [ProtoMember(100, IsRequired = false, Name = "nextMatchPlayersNamesColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string nextMatchPlayersNamesColor
        {
            get { return _nextMatchPlayersNamesColor; }
            set { _nextMatchPlayersNamesColor = value; }
        }

        [ProtoMember(101, IsRequired = false, Name = "rewardLockedBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardLockedBottomTextColor
        {
            get { return _rewardLockedBottomTextColor; }
            set { _rewardLockedBottomTextColor = value; }
        }

        [ProtoMember(102, IsRequired = false, Name = "rewardLockedBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardLockedBottomTextOutlineColor
        {
            get { return _rewardLockedBottomTextOutlineColor; }
            set { _rewardLockedBottomTextOutlineColor = value; }
        }

        /// <summary>
        /// The edition text and outline colors belong with the main header group by name, but use
        /// tags 103 and 104 rather than numbers next to 34 to 38. Only these tags matter for
        /// compatibility.
        /// </summary>
        [ProtoMember(103, IsRequired = false, Name = "mainHeaderEditionTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string mainHeaderEditionTextColor
        {
            get { return _mainHeaderEditionTextColor; }
            set { _mainHeaderEditionTextColor = value; }
        }

        [ProtoMember(104, IsRequired = false, Name = "mainHeaderEditionOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string mainHeaderEditionOutlineColor
        {
            get { return _mainHeaderEditionOutlineColor; }
            set { _mainHeaderEditionOutlineColor = value; }
        }

        [ProtoMember(105, IsRequired = false, Name = "rewardLockedAboveBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardLockedAboveBottomTextColor
        {
            get { return _rewardLockedAboveBottomTextColor; }
            set { _rewardLockedAboveBottomTextColor = value; }
        }

        [ProtoMember(106, IsRequired = false, Name = "rewardLockedAboveBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardLockedAboveBottomTextOutlineColor
        {
            get { return _rewardLockedAboveBottomTextOutlineColor; }
            set { _rewardLockedAboveBottomTextOutlineColor = value; }
        }

        [ProtoMember(107, IsRequired = false, Name = "nextMatchRoundTextColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string nextMatchRoundTextColor
        {
            get { return _nextMatchRoundTextColor; }
            set { _nextMatchRoundTextColor = value; }
        }

        [ProtoMember(108, IsRequired = false, Name = "tournamentBracketFilterColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string tournamentBracketFilterColor
        {
            get { return _tournamentBracketFilterColor; }
            set { _tournamentBracketFilterColor = value; }
        }

        /// <summary>
        /// Last member in tag order. A message from a sender that also knows tags above 109 still
        /// reads here: those values go into the extension object instead of failing the read.
        /// </summary>
        [ProtoMember(109, IsRequired = false, Name = "rewardsBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rewardsBackgroundColor
        {
            get { return _rewardsBackgroundColor; }
            set { _rewardsBackgroundColor = value; }
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference, which
        /// is how protobuf-net calls it, and does not show on the class's public members.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject works on the field by reference. When createIfMissing
            // is true and the field is null, it creates the storage and assigns it to
            // extensionObject. When createIfMissing is false, it returns the current value, which
            // may be null if no unknown field was ever read.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
