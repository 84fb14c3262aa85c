/*
 * Holds the thresholds and base chance for one rating prompt as five int settings. protobuf-net
 * reads them through the public properties and Unity through the private serialized fields. The
 * class only stores values and applies no units, ranges or combining rule. A 0 is also the
 * unwritten default, so on the wire it cannot be told apart from an absent value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
#pragma warning disable CS1591, CS0612

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name=@"BaseAppRatingProbability")]
    public class BaseAppRatingProbability : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public BaseAppRatingProbability() {}

        /// <summary>
        /// Converts to true for any non-null instance, so if (settings) guards against a missing
        /// object, not against all-zero settings.
        /// </summary>
        public static implicit operator bool(BaseAppRatingProbability exists)
        {
            return exists != null;
        }
        
        [SerializeField]
        private int _minimumCumulativeTimePlayed = default(int);
        /// <summary>
        /// Each member is an optional TwosComplement varint with default 0. A zero is not written
        /// and reads back as 0 from the initializer, so callers cannot tell a configured zero from
        /// a missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minimumCumulativeTimePlayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumCumulativeTimePlayed
        {
            get { return _minimumCumulativeTimePlayed; }
            set { _minimumCumulativeTimePlayed = value; }
        }
        
        [SerializeField]
        private int _minimumNumberOfMatches = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minimumNumberOfMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumNumberOfMatches
        {
            get { return _minimumNumberOfMatches; }
            set { _minimumNumberOfMatches = value; }
        }
        
        [SerializeField]
        private int _minimumTimeBetweenTwoDisplays = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minimumTimeBetweenTwoDisplays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumTimeBetweenTwoDisplays
        {
            get { return _minimumTimeBetweenTwoDisplays; }
            set { _minimumTimeBetweenTwoDisplays = value; }
        }
        
        [SerializeField]
        private int _minimumNumberOfMatchesBetweenTwoDisplays = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"minimumNumberOfMatchesBetweenTwoDisplays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minimumNumberOfMatchesBetweenTwoDisplays
        {
            get { return _minimumNumberOfMatchesBetweenTwoDisplays; }
            set { _minimumNumberOfMatchesBetweenTwoDisplays = value; }
        }
        
        [SerializeField]
        private int _baseProbabilityToDisplay = default(int);
        /// <summary>
        /// Stored as an int with no bound check; a negative value is accepted and costs ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"baseProbabilityToDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int baseProbabilityToDisplay
        {
            get { return _baseProbabilityToDisplay; }
            set { _baseProbabilityToDisplay = value; }
        }
        
        /// <summary>
        /// Keeps tags outside 1 to 5 found in incoming data, so writing this object again does not
        /// drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
