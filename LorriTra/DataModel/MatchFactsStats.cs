/*
 * Records one match's context and a mirrored pair of statistics, player and opponent, as 29
 * protobuf fields with tags 1 to 29, each backed by a Unity-serialized private field. The context
 * comes first (surface, week, season, round reached, grinding flag), then each statistic as a
 * Player/Opponent pair on consecutive tags. Counts and speeds are ints written as varints, and
 * rate values are floats written as 4 fixed bytes. Every property is a plain get and set with no
 * checks, so ranges and consistency between fields rest on the code that fills the row.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Facts of one played match: where and when it was played, and the statistics of the player
    /// and of the opponent (percentages from 0 to 100, serve speeds in km/h).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MatchFactsStats")]
    public class MatchFactsStats : IExtensible
    {
        /// <summary>
        /// The empty string is both the initializer and the DefaultValue, so an empty surface id is
        /// never written and reads back as empty.
        /// </summary>
        [UnityEngine.SerializeField] private string _surfaceId = "";
        /// <summary>
        /// Week and season stay 0 when absent; nothing here says whether 0 is a valid week.
        /// </summary>
        [UnityEngine.SerializeField] private int _week = default(int);
        [UnityEngine.SerializeField] private int _season = default(int);
        /// <summary>
        /// Round reached is a bare int with no link to any round table in this class, and it reads
        /// as 0 when the field is missing.
        /// </summary>
        [UnityEngine.SerializeField] private int _roundReached = default(int);
        /// <summary>
        /// Only true is written, since false equals the declared default.
        /// </summary>
        [UnityEngine.SerializeField] private bool _grinding = default(bool);
        /// <summary>
        /// Player and opponent counts sit side by side; each pair uses consecutive tags, player
        /// first.
        /// </summary>
        [UnityEngine.SerializeField] private int _acesPlayer = default(int);
        [UnityEngine.SerializeField] private int _acesOpponent = default(int);
        [UnityEngine.SerializeField] private int _doubleFaultsPlayer = default(int);
        [UnityEngine.SerializeField] private int _doubleFaultsOpponent = default(int);
        /// <summary>
        /// Float rates use FixedSize, so each non-zero value takes 4 bytes whatever it is, for
        /// example 62.5 for 62.5 percent.
        /// </summary>
        [UnityEngine.SerializeField] private float _firstServePercentPlayer = default(float);
        [UnityEngine.SerializeField] private float _firstServePercentOpponent = default(float);
        /// <summary>
        /// First-serve and second-serve points won are separate rates. Nothing here combines them,
        /// so an overall figure must be computed by the reader.
        /// </summary>
        [UnityEngine.SerializeField] private float _firstServePointsWonPlayer = default(float);
        [UnityEngine.SerializeField] private float _firstServePointsWonOpponent = default(float);
        [UnityEngine.SerializeField] private float _secondServePointsWonPlayer = default(float);
        [UnityEngine.SerializeField] private float _secondServePointsWonOpponent = default(float);
        /// <summary>
        /// Counts are TwosComplement varints: small non-negative values take one or two bytes,
        /// while a negative value would take ten.
        /// </summary>
        [UnityEngine.SerializeField] private int _winnersPlayer = default(int);
        [UnityEngine.SerializeField] private int _winnersOpponent = default(int);
        [UnityEngine.SerializeField] private int _unforcedErrorsPlayer = default(int);
        [UnityEngine.SerializeField] private int _unforcedErrorsOpponent = default(int);
        /// <summary>
        /// Break points won and total are stored apart and never checked against each other. For
        /// example, 3 won of 7 total gives a conversion of 3/7, about 43 percent, computed outside
        /// this class.
        /// </summary>
        [UnityEngine.SerializeField] private int _breakPointsBallsWonPlayer = default(int);
        [UnityEngine.SerializeField] private int _breakPointsBallsWonOpponent = default(int);
        [UnityEngine.SerializeField] private int _breakPointsBallsTotalPlayer = default(int);
        [UnityEngine.SerializeField] private int _breakPointsBallsTotalOpponent = default(int);
        /// <summary>
        /// Serve speeds hold whole numbers only, so any fraction has to be dropped before storing.
        /// </summary>
        [UnityEngine.SerializeField] private int _fastestServePlayer = default(int);
        [UnityEngine.SerializeField] private int _fastestServeOpponent = default(int);
        /// <summary>
        /// Average first-serve and second-serve speeds are separate ints, and the fastest serve is
        /// kept on its own rather than derived from them.
        /// </summary>
        [UnityEngine.SerializeField] private int _averageFirstServePlayer = default(int);
        [UnityEngine.SerializeField] private int _averageFirstServeOpponent = default(int);
        [UnityEngine.SerializeField] private int _averageSecondServePlayer = default(int);
        /// <summary>
        /// Each backing field is Unity-serialized too, so the same values also persist in Unity
        /// assets independently of protobuf.
        /// </summary>
        [UnityEngine.SerializeField] private int _averageSecondServeOpponent = default(int);

        /// <summary>
        /// Keeps unknown tags, for example any tag above 29, so they survive a read and a write.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The tag numbers, not the property names, identify each value in stored data, so changing
        /// a number makes existing data read into the wrong property.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"surfaceId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string surfaceId
        {
            get { return _surfaceId; }
            set { _surfaceId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"week", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int week
        {
            get { return _week; }
            set { _week = value; }
        }

        /// <summary>
        /// Season is independent of week, and no code here combines them into one time value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"season", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int season
        {
            get { return _season; }
            set { _season = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"roundReached", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roundReached
        {
            get { return _roundReached; }
            set { _roundReached = value; }
        }

        /// <summary>
        /// DataFormat.Default for a bool writes a varint of 0 or 1.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"grinding", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool grinding
        {
            get { return _grinding; }
            set { _grinding = value; }
        }

        /// <summary>
        /// Tag 6 starts the player/opponent pairs; a new statistic needs an unused tag, 30 or
        /// above.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"acesPlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int acesPlayer
        {
            get { return _acesPlayer; }
            set { _acesPlayer = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"acesOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int acesOpponent
        {
            get { return _acesOpponent; }
            set { _acesOpponent = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"doubleFaultsPlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int doubleFaultsPlayer
        {
            get { return _doubleFaultsPlayer; }
            set { _doubleFaultsPlayer = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"doubleFaultsOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int doubleFaultsOpponent
        {
            get { return _doubleFaultsOpponent; }
            set { _doubleFaultsOpponent = value; }
        }

        /// <summary>
        /// Written as field 10, a 4-byte float. A stored 0 and a missing field read back the same.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"firstServePercentPlayer", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float firstServePercentPlayer
        {
            get { return _firstServePercentPlayer; }
            set { _firstServePercentPlayer = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"firstServePercentOpponent", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float firstServePercentOpponent
        {
            get { return _firstServePercentOpponent; }
            set { _firstServePercentOpponent = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"firstServePointsWonPlayer", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float firstServePointsWonPlayer
        {
            get { return _firstServePointsWonPlayer; }
            set { _firstServePointsWonPlayer = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"firstServePointsWonOpponent", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float firstServePointsWonOpponent
        {
            get { return _firstServePointsWonOpponent; }
            set { _firstServePointsWonOpponent = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"secondServePointsWonPlayer", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float secondServePointsWonPlayer
        {
            get { return _secondServePointsWonPlayer; }
            set { _secondServePointsWonPlayer = value; }
        }

        /// <summary>
        /// The last float, tag 15; tags 16 onward go back to varint ints.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = @"secondServePointsWonOpponent", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float secondServePointsWonOpponent
        {
            get { return _secondServePointsWonOpponent; }
            set { _secondServePointsWonOpponent = value; }
        }

        [ProtoMember(16, IsRequired = false, Name = @"winnersPlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int winnersPlayer
        {
            get { return _winnersPlayer; }
            set { _winnersPlayer = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = @"winnersOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int winnersOpponent
        {
            get { return _winnersOpponent; }
            set { _winnersOpponent = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = @"unforcedErrorsPlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int unforcedErrorsPlayer
        {
            get { return _unforcedErrorsPlayer; }
            set { _unforcedErrorsPlayer = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"unforcedErrorsOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int unforcedErrorsOpponent
        {
            get { return _unforcedErrorsOpponent; }
            set { _unforcedErrorsOpponent = value; }
        }

        /// <summary>
        /// Won counts use tags 20 and 21 and totals use 22 and 23, each keeping the
        /// player-then-opponent order.
        /// </summary>
        [ProtoMember(20, IsRequired = false, Name = @"breakPointsBallsWonPlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int breakPointsBallsWonPlayer
        {
            get { return _breakPointsBallsWonPlayer; }
            set { _breakPointsBallsWonPlayer = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"breakPointsBallsWonOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int breakPointsBallsWonOpponent
        {
            get { return _breakPointsBallsWonOpponent; }
            set { _breakPointsBallsWonOpponent = value; }
        }

        [ProtoMember(22, IsRequired = false, Name = @"breakPointsBallsTotalPlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int breakPointsBallsTotalPlayer
        {
            get { return _breakPointsBallsTotalPlayer; }
            set { _breakPointsBallsTotalPlayer = value; }
        }

        [ProtoMember(23, IsRequired = false, Name = @"breakPointsBallsTotalOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int breakPointsBallsTotalOpponent
        {
            get { return _breakPointsBallsTotalOpponent; }
            set { _breakPointsBallsTotalOpponent = value; }
        }

        /// <summary>
        /// A getter and setter with no clamp, so a negative or very large speed is stored as given.
        /// </summary>
        [ProtoMember(24, IsRequired = false, Name = @"fastestServePlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int fastestServePlayer
        {
            get { return _fastestServePlayer; }
            set { _fastestServePlayer = value; }
        }

        [ProtoMember(25, IsRequired = false, Name = @"fastestServeOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int fastestServeOpponent
        {
            get { return _fastestServeOpponent; }
            set { _fastestServeOpponent = value; }
        }

        [ProtoMember(26, IsRequired = false, Name = @"averageFirstServePlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int averageFirstServePlayer
        {
            get { return _averageFirstServePlayer; }
            set { _averageFirstServePlayer = value; }
        }

        [ProtoMember(27, IsRequired = false, Name = @"averageFirstServeOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int averageFirstServeOpponent
        {
            get { return _averageFirstServeOpponent; }
            set { _averageFirstServeOpponent = value; }
        }

        /// <summary>
        /// Tag 28 holds the player's average second-serve speed; the opponent's is 29, the highest
        /// tag here.
        /// </summary>
        [ProtoMember(28, IsRequired = false, Name = @"averageSecondServePlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int averageSecondServePlayer
        {
            get { return _averageSecondServePlayer; }
            set { _averageSecondServePlayer = value; }
        }

        [ProtoMember(29, IsRequired = false, Name = @"averageSecondServeOpponent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int averageSecondServeOpponent
        {
            get { return _averageSecondServeOpponent; }
            set { _averageSecondServeOpponent = value; }
        }

        /// <summary>
        /// Used by protobuf-net. With createIfMissing false it returns the stored object, which
        /// stays null when nothing unknown was read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Lets a stats row be tested as a bool, true when it is not null.
        /// </summary>
        public static implicit operator bool(MatchFactsStats exists) { return exists != null; }
    }
}
