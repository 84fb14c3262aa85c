/*
 * Stores app-usage statistics as a protobuf message and in Unity-serialized private fields. Each
 * public property reads and writes its backing field, and protobuf-net reaches the data through
 * those properties by tag number. The nested FTUE message records one step and is kept in the
 * ftues list, next to the play-time counter and the first-launch stamp. Both classes keep any tags
 * they do not map in an extension object, so extra data survives a load and a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Statistics about the app's use.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AppStatistics")]
    public class AppStatistics : IExtensible
    {
        /// <summary>
        /// One first-time user experience step: whether the player went through it or skipped it.
        /// </summary>
        [Serializable, ProtoContract(Name = @"FTUE")]
        public class FTUE : IExtensible
        {
            /// <summary>
            /// Serialized as its number, so a member can be renamed freely, but renumbering one
            /// changes what saved steps read back as.
            /// </summary>
            public enum FTUEType
            {
                FullTimeForecast_1 = 0,
                FullTimeForecast_1_WithPetit = 1,
            }

            [UnityEngine.SerializeField] private FTUEType _type = FTUEType.FullTimeForecast_1;

            [UnityEngine.SerializeField] private bool _performed = default(bool);

            [UnityEngine.SerializeField] private bool _skipped = default(bool);

            private IExtension extensionObject;

            /// <summary>
            /// The DefaultValue matches the field initializer, so protobuf-net leaves the tag out
            /// when the value equals it. A FullTimeForecast_1 step that is neither performed nor
            /// skipped is written as an empty message and reads back the same.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(FTUEType.FullTimeForecast_1)]
            public FTUEType type
            {
                get { return _type; }
                set { _type = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"performed", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
            public bool performed
            {
                get { return _performed; }
                set { _performed = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"skipped", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
            public bool skipped
            {
                get { return _skipped; }
                set { _skipped = value; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            /// <summary>
            /// Lets callers write if (step), which is true for any non-null step whatever its
            /// flags.
            /// </summary>
            public static implicit operator bool(FTUE exists) { return exists != null; }
        }

        /// <summary>
        /// There is no setter, so this initializer is what keeps the list non-null. protobuf-net
        /// adds deserialized entries into this same list, so merging into an object that already
        /// holds steps appends to them.
        /// </summary>
        [UnityEngine.SerializeField] private List<FTUE> _ftues = new List<FTUE>();

        /// <summary>
        /// A long is used because an int would top out at 2,147,483,647 seconds, about 68 years.
        /// Reads 0 when the tag is absent.
        /// </summary>
        [UnityEngine.SerializeField] private long _totalTimePlayedInSeconds = default(long);

        [UnityEngine.SerializeField] private double _firstLaunchDate = default(double);

        private IExtension extensionObject;

        /// <summary>
        /// The steps met so far, one entry a type.
        /// </summary>
        [ProtoMember(1, Name = @"ftues", DataFormat = DataFormat.Default)]
        public List<FTUE> ftues
        {
            get { return _ftues; }
        }

        /// <summary>
        /// Time played over all sessions, in seconds.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"totalTimePlayedInSeconds", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
        public long totalTimePlayedInSeconds
        {
            get { return _totalTimePlayedInSeconds; }
            set { _totalTimePlayedInSeconds = value; }
        }

        /// <summary>
        /// When the game was first launched, a UTC OLE date; 0 when unknown.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"firstLaunchDate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
        public double firstLaunchDate
        {
            // The fractional part is the time of day, so a value ending in .5 is noon of that day.
            // An absent tag reads 0, the unknown case.
            get { return _firstLaunchDate; }
            set { _firstLaunchDate = value; }
        }

        /// <summary>
        /// Returns the holder of tags this class does not map. With createIfMissing false it stays
        /// null until such data has been read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(AppStatistics exists) { return exists != null; }
    }
}
