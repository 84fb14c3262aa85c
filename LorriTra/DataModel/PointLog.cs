using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// One point of a match.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PointLog")]
    public class PointLog : IExtensible
    {
        [Flags]
        public enum PointType
        {
            NONE = 0,
            SERVICE = 1,
            FAULT = 2,
            LET = 4,
            /// <summary>The serve was not returned.</summary>
            ACE = 8,
            /// <summary>Both serves were faults (FAULT is set too).</summary>
            DOUBLE_FAULT = 16,
            /// <summary>The winner of the point hit a shot the other could not reach.</summary>
            WINNER = 32,
            /// <summary>The loser of the point missed a playable ball.</summary>
            UNFORCED_ERROR = 64,
        }

        [UnityEngine.SerializeField] private PointLog.PointType _pointType = PointLog.PointType.NONE;

        [UnityEngine.SerializeField] private int _servingPlayerIndex = -1;

        [UnityEngine.SerializeField] private int _winningPlayerIndex = -1;

        [UnityEngine.SerializeField] private float _firstServeSpeed = default(float);

        [UnityEngine.SerializeField] private float _secondServeSpeed = default(float);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"pointType", DataFormat = DataFormat.TwosComplement), DefaultValue(PointLog.PointType.NONE)]
        public PointLog.PointType pointType
        {
            get { return _pointType; }
            set { _pointType = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"servingPlayerIndex", DataFormat = DataFormat.ZigZag), DefaultValue(-1)]
        public int servingPlayerIndex
        {
            get { return _servingPlayerIndex; }
            set { _servingPlayerIndex = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"winningPlayerIndex", DataFormat = DataFormat.ZigZag), DefaultValue(-1)]
        public int winningPlayerIndex
        {
            get { return _winningPlayerIndex; }
            set { _winningPlayerIndex = value; }
        }

        /// <summary>
        /// In km/h; 0 when the point had no serve.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"firstServeSpeed", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float firstServeSpeed
        {
            get { return _firstServeSpeed; }
            set { _firstServeSpeed = value; }
        }

        /// <summary>
        /// In km/h; 0 unless the first serve was a FAULT.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"secondServeSpeed", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float secondServeSpeed
        {
            get { return _secondServeSpeed; }
            set { _secondServeSpeed = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(PointLog exists) { return exists != null; }
    }
}
