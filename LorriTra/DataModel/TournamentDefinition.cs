/*
 * Holds one tournament's configuration as a Unity-serializable protobuf-net contract. Each private
 * serialized field is exposed through a property tagged with a protobuf field number, so the same
 * data can be edited in Unity and read from protobuf streams. Most members are plain get/set
 * pairs. The exception is the participant distribution: it is stored as a flat float list and
 * turned into an array of ParticipantDistributionRange structs by OnAfterDeserialize. That array
 * is derived state. It is rebuilt after a load and whenever UpdateDistributionRanges swaps the
 * list, and ResetDistributionRanges clears it together with the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentDefinition")]
    public class TournamentDefinition : IExtensible, ISerializationCallbackReceiver
    {
        /// <summary>
        /// Field initializers are the values a field keeps when the protobuf stream does not
        /// contain it, so each one matches the DefaultValue on its property. protobuf-net also
        /// skips writing any value equal to that DefaultValue.
        /// </summary>
        [UnityEngine.SerializeField] private string _tournamentDefinitionId = "";

        [UnityEngine.SerializeField] private OperationStatus _operationStatus = default(OperationStatus);

        [UnityEngine.SerializeField] private int _seasonNumber = default(int);

        [UnityEngine.SerializeField] private int _weekNumber = default(int);

        [UnityEngine.SerializeField] private string _nameId = "";

        [UnityEngine.SerializeField] private string _descriptionId = "";

        [UnityEngine.SerializeField] private string _iconId = "";

        [UnityEngine.SerializeField] private string _cityId = "";

        [UnityEngine.SerializeField] private string _surfaceId = "";

        [UnityEngine.SerializeField] private int _minimumRankRequired = default(int);

        [UnityEngine.SerializeField] private int _turnCount = default(int);

        [UnityEngine.SerializeField] private string _categoryId = "";

        [UnityEngine.SerializeField] private int _seedCount = default(int);

        [UnityEngine.SerializeField] private int _playerInitialPosition = default(int);

        /// <summary>
        /// Flat list read in groups of four floats per range, in this order: minRank, minPercent,
        /// maxRank, maxPercent.
        /// </summary>
        [UnityEngine.SerializeField] private List<float> _participantDistribution = new List<float>();

        [UnityEngine.SerializeField] private int _starCount = default(int);

        [UnityEngine.SerializeField] private int _participationFeeSC = default(int);

        [UnityEngine.SerializeField] private int _weekDuration = default(int);

        /// <summary>
        /// Starts at -1 rather than 0 to match DefaultValue(-1) on the property. If the two
        /// differed, a -1 set here would be omitted on write and read back as the initializer.
        /// </summary>
        [UnityEngine.SerializeField] private int _overridenQuadrant = -1;

        [UnityEngine.SerializeField] private int _setsGagnants = default(int);

        [UnityEngine.SerializeField] private string _stadiumSprideID = "";

        [UnityEngine.SerializeField] private int _weekPlayable = default(int);

        [UnityEngine.SerializeField] private float _LogoXPosition = default(float);

        [UnityEngine.SerializeField] private float _LogoYPosition = default(float);

        [UnityEngine.SerializeField] private int _groupCount = default(int);

        [UnityEngine.SerializeField] private int _totalGroupParticipants = default(int);

        [UnityEngine.SerializeField] private string _categoryConfigurationID = "";

        [UnityEngine.SerializeField] private string _dynamicDifficultyConfigurationID = "";

        /// <summary>
        /// Starts at true to match DefaultValue(true), for the same round-trip reason as
        /// _overridenQuadrant.
        /// </summary>
        [UnityEngine.SerializeField] private bool _tieBreakEnabledInLastSet = true;
        
        [UnityEngine.SerializeField] private string _idLayoutTournament = "";

        [UnityEngine.SerializeField] private string _matchSCConfigurationID = "";

        [UnityEngine.SerializeField] private string _campaignID = "";
        /// <summary>
        /// Derived from _participantDistribution and never serialized, since it has neither
        /// SerializeField nor ProtoMember. It starts as an empty array, and every later assignment
        /// also creates an array, so participantDistributionRanges never returns null.
        /// </summary>
        private ParticipantDistributionRange[] m_ParticipantRanges = new ParticipantDistributionRange[0];

        /// <summary>
        /// Holds protobuf fields with no matching member; it is handed to protobuf-net through
        /// IExtensible.GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"tournamentDefinitionId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tournamentDefinitionId
        {
            get { return _tournamentDefinitionId; }
            set { _tournamentDefinitionId = value; }
        }

        [DefaultValue(default(OperationStatus)), ProtoMember(2, IsRequired = false, Name = @"operationStatus", DataFormat = DataFormat.Default)]
        public OperationStatus operationStatus
        {
            get { return _operationStatus; }
            set { _operationStatus = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"seasonNumber", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }

        [DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name = @"weekNumber", DataFormat = DataFormat.TwosComplement)]
        public int weekNumber
        {
            get { return _weekNumber; }
            set { _weekNumber = value; }
        }

        [DefaultValue(""), ProtoMember(5, IsRequired = false, Name = @"nameId", DataFormat = DataFormat.Default)]
        public string nameId
        {
            get { return _nameId; }
            set { _nameId = value; }
        }

        [DefaultValue(""), ProtoMember(6, IsRequired = false, Name = @"descriptionId", DataFormat = DataFormat.Default)]
        public string descriptionId
        {
            get { return _descriptionId; }
            set { _descriptionId = value; }
        }

        [DefaultValue(""), ProtoMember(7, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.Default)]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        [DefaultValue(""), ProtoMember(8, IsRequired = false, Name = @"cityId", DataFormat = DataFormat.Default)]
        public string cityId
        {
            get { return _cityId; }
            set { _cityId = value; }
        }

        [DefaultValue(""), ProtoMember(9, IsRequired = false, Name = @"surfaceId", DataFormat = DataFormat.Default)]
        public string surfaceId
        {
            get { return _surfaceId; }
            set { _surfaceId = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"minimumRankRequired", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int minimumRankRequired
        {
            get { return _minimumRankRequired; }
            set { _minimumRankRequired = value; }
        }

        [DefaultValue(default(int)), ProtoMember(11, IsRequired = false, Name = @"turnCount", DataFormat = DataFormat.TwosComplement)]
        public int turnCount
        {
            get { return _turnCount; }
            set { _turnCount = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"categoryId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string categoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        [DefaultValue(default(int)), ProtoMember(13, IsRequired = false, Name = @"seedCount", DataFormat = DataFormat.TwosComplement)]
        public int seedCount
        {
            get { return _seedCount; }
            set { _seedCount = value; }
        }

        /// <summary>
        /// ZigZag keeps negative positions short on the wire, whereas a TwosComplement varint
        /// spends ten bytes on any negative value.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"playerInitialPosition", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int playerInitialPosition
        {
            get { return _playerInitialPosition; }
            set { _playerInitialPosition = value; }
        }
        /// <summary>
        /// No setter: only UpdateDistributionRanges and ResetDistributionRanges replace this list.
        /// FixedSize writes each float as four bytes. Editing the returned list in place does not
        /// refresh participantDistributionRanges until OnAfterDeserialize runs again.
        /// </summary>
        [ProtoMember(15, Name = @"participantDistribution", DataFormat = DataFormat.FixedSize)]
        public List<float> participantDistribution
        {
            get { return _participantDistribution; }
        }

        [DefaultValue(default(int)), ProtoMember(16, IsRequired = false, Name = @"starCount", DataFormat = DataFormat.TwosComplement)]
        public int starCount
        {
            get { return _starCount; }
            set { _starCount = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = @"participationFeeSC", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int participationFeeSC
        {
            get { return _participationFeeSC; }
            set { _participationFeeSC = value; }
        }

        [DefaultValue(default(int)), ProtoMember(18, IsRequired = false, Name = @"weekDuration", DataFormat = DataFormat.TwosComplement)]
        public int weekDuration
        {
            get { return _weekDuration; }
            set { _weekDuration = value; }
        }

        /// <summary>
        /// ZigZag suits this field because its default is -1, which would cost ten bytes as a
        /// TwosComplement varint.
        /// </summary>
        [DefaultValue(-1), ProtoMember(19, IsRequired = false, Name = @"overridenQuadrant", DataFormat = DataFormat.ZigZag)]
        public int overridenQuadrant
        {
            get { return _overridenQuadrant; }
            set { _overridenQuadrant = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = @"setsGagnants", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int setsGagnants
        {
            get { return _setsGagnants; }
            set { _setsGagnants = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"stadiumSprideID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string stadiumSprideID
        {
            get { return _stadiumSprideID; }
            set { _stadiumSprideID = value; }
        }

        [DefaultValue(default(int)), ProtoMember(22, IsRequired = false, Name = @"weekPlayable", DataFormat = DataFormat.TwosComplement)]
        public int weekPlayable
        {
            get { return _weekPlayable; }
            set { _weekPlayable = value; }
        }

        /// <summary>
        /// FixedSize stores each float as four raw bytes; the same applies to LogoYPosition.
        /// </summary>
        [DefaultValue(default(float)), ProtoMember(23, IsRequired = false, Name = @"LogoXPosition", DataFormat = DataFormat.FixedSize)]
        public float LogoXPosition
        {
            get { return _LogoXPosition; }
            set { _LogoXPosition = value; }
        }

        [DefaultValue(default(float)), ProtoMember(24, IsRequired = false, Name = @"LogoYPosition", DataFormat = DataFormat.FixedSize)]
        public float LogoYPosition
        {
            get { return _LogoYPosition; }
            set { _LogoYPosition = value; }
        }

        [DefaultValue(default(int)), ProtoMember(25, IsRequired = false, Name = @"groupCount", DataFormat = DataFormat.TwosComplement)]
        public int groupCount
        {
            get { return _groupCount; }
            set { _groupCount = value; }
        }

        [ProtoMember(26, IsRequired = false, Name = @"totalGroupParticipants", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int totalGroupParticipants
        {
            get { return _totalGroupParticipants; }
            set { _totalGroupParticipants = value; }
        }

        [ProtoMember(27, IsRequired = false, Name = @"categoryConfigurationID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string categoryConfigurationID
        {
            get { return _categoryConfigurationID; }
            set { _categoryConfigurationID = value; }
        }

        [ProtoMember(28, IsRequired = false, Name = @"dynamicDifficultyConfigurationID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string dynamicDifficultyConfigurationID
        {
            get { return _dynamicDifficultyConfigurationID; }
            set { _dynamicDifficultyConfigurationID = value; }
        }

        [DefaultValue((true)), ProtoMember(29, IsRequired = false, Name = @"tieBreakEnabledInLastSet", DataFormat = DataFormat.Default)]
        public bool tieBreakEnabledInLastSet
        {
            get { return _tieBreakEnabledInLastSet; }
            set { _tieBreakEnabledInLastSet = value; }
        }

        [ProtoMember(30, IsRequired = false, Name = @"idLayoutTournament", DataFormat = DataFormat.Default), DefaultValue("")]
        public string idLayoutTournament
        {
            get { return _idLayoutTournament; }
            set { _idLayoutTournament = value; }
        }

        [ProtoMember(31, IsRequired = false, Name = @"matchSCConfigurationID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string matchSCConfigurationID
        {
            get { return _matchSCConfigurationID; }
            set { _matchSCConfigurationID = value; }
        }

        [ProtoMember(32, IsRequired = false, Name = @"campaignID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string campaignID
        {
            get { return _campaignID; }
            set { _campaignID = value; }
        }
        /// <summary>
        /// Returns the stored extension object, which stays null until a call passes
        /// createIfMissing as true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets callers write if (definition) as a null check. Any non-null instance converts to
        /// true, whatever its contents.
        /// </summary>
        public static implicit operator bool(TournamentDefinition exists) => exists != null;

        /// <summary>
        /// Returns the cached array itself, not a copy, so a caller's changes to its elements last
        /// until the next rebuild or reset.
        /// </summary>
        public ParticipantDistributionRange[] participantDistributionRanges => m_ParticipantRanges;

        /// <summary>
        /// One decoded range. The ranks come from floats cast to int, which truncates toward zero,
        /// so 2.9 in the list becomes rank 2.
        /// </summary>
        public struct ParticipantDistributionRange
        {
            public int minRank;
            public float minPercent;
            public int maxRank;
            public float maxPercent;
        }
        /// <summary>
        /// Rebuilds the range array from the flat float list. Unity and protobuf-net call this after
        /// loading serialized fields, and UpdateDistributionRanges calls it directly.
        /// </summary>
        [ProtoAfterDeserialization]
        public void OnAfterDeserialize()
        {
            // Integer division drops a trailing partial group: 9 floats give 2 ranges and the
            // ninth is ignored, and fewer than 4 floats give an empty array. For example, [1, 10,
            // 5, 40, 6, 40, 20, 100] yields the ranges {1, 10, 5, 40} and {6, 40, 20, 100}.
            int nbRanges = participantDistribution.Count / 4;
            // A new array replaces the old one on each call, so references callers already hold
            // keep the previous ranges.
            m_ParticipantRanges = new ParticipantDistributionRange[nbRanges];

            for (int i = 0; i < nbRanges; ++i)
            {
                var range = new ParticipantDistributionRange()
                {
                    minRank = (int)participantDistribution[4 * i],
                    minPercent = participantDistribution[4 * i + 1],
                    maxRank = (int)participantDistribution[4 * i + 2],
                    maxPercent = participantDistribution[4 * i + 3]
                };

                m_ParticipantRanges[i] = range;
            }
        }
        /// <summary>
        /// Nothing needs preparing here: the flat list is already the serialized form, and the
        /// range array is only ever read from it.
        /// </summary>
        public void OnBeforeSerialize()
        {

        }

        /// <summary>
        /// Keeps the caller's list object rather than a copy, so later edits the caller makes show
        /// up in participantDistribution but not in the ranges until they are rebuilt. A null
        /// argument makes the rebuild throw when it reads Count.
        /// </summary>
        public void UpdateDistributionRanges(List<float> newRanges)
        {
            _participantDistribution = newRanges;
            // The rebuild must come after the assignment so that the ranges are decoded from the
            // new list.
            OnAfterDeserialize();
        }

        public void ResetDistributionRanges()
        {
            // Both are replaced together because nothing else re-derives the array, which keeps
            // list and array in step without a rebuild.
            _participantDistribution = new List<float>();
            m_ParticipantRanges = new ParticipantDistributionRange[0];
        }

    }
}
