/*
 * Stores one effort-level row for practice matches as a protobuf message: an int type key and
 * three factors, each behind a Unity-serialized private field. The factors are written as fixed
 * 32-bit floats.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Effort level of a practice match (config row): grindingType 0 is a normal match, any other value a special one-match deal; the factors scale energy loss and rewards.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GrindingEnergyUsageDefinition")]
    public class GrindingEnergyUsageDefinition : IExtensible
    {
        /// <summary>
        /// Varint-encoded. It reads 0 both when set to 0 and when the tag is absent, so a row that
        /// omits its type counts as the normal match.
        /// </summary>
        [UnityEngine.SerializeField] private int _grindingType = default(int);

        /// <summary>
        /// All three factors read 0, not 1, when a row omits them. A factor that is left out zeroes
        /// what it scales instead of leaving it unchanged.
        /// </summary>
        [UnityEngine.SerializeField] private float _grindingEnergyLossFactor = default(float);

        [UnityEngine.SerializeField] private float _grindingSCRewardFactor = default(float);

        [UnityEngine.SerializeField] private float _grindingXPRewardFactor = default(float);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"grindingType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int grindingType
        {
            get { return _grindingType; }
            set { _grindingType = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"grindingEnergyLossFactor", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float grindingEnergyLossFactor
        {
            get { return _grindingEnergyLossFactor; }
            set { _grindingEnergyLossFactor = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"grindingSCRewardFactor", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float grindingSCRewardFactor
        {
            get { return _grindingSCRewardFactor; }
            set { _grindingSCRewardFactor = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"grindingXPRewardFactor", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float grindingXPRewardFactor
        {
            get { return _grindingXPRewardFactor; }
            set { _grindingXPRewardFactor = value; }
        }

        /// <summary>
        /// Keeps unmapped tags for a later save; the bool conversion below only tests for null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(GrindingEnergyUsageDefinition exists) { return exists != null; }
    }
}
