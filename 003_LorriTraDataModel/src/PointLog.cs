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
        }

        [UnityEngine.SerializeField] private PointLog.PointType _pointType = PointLog.PointType.NONE;

        [UnityEngine.SerializeField] private int _servingPlayerIndex = -1;

        [UnityEngine.SerializeField] private int _winningPlayerIndex = -1;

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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(PointLog exists) { return exists != null; }
    }
}
