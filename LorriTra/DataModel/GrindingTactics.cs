/*
 * Holds the two tactics switches of a config row, kept both in Unity-serialized private fields and
 * as protobuf fields 1 and 2, with plain getters and setters and no checks on the values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Whether practice matches use tactics (config row): 1 = used, for one-match deals and for normal matches.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GrindingTactics")]
    public class GrindingTactics : IExtensible
    {
        /// <summary>
        /// The initializer matches DefaultValue(0), so protobuf-net does not write 0, and a row
        /// read without this field keeps 0 here.
        /// </summary>
        [UnityEngine.SerializeField] private int _grindingTacticsUseOneMatchDeal = default(int);

        [UnityEngine.SerializeField] private int _grindingTacticsUseNormaMatch = default(int);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"grindingTacticsUseOneMatchDeal", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int grindingTacticsUseOneMatchDeal
        {
            get { return _grindingTacticsUseOneMatchDeal; }
            set { _grindingTacticsUseOneMatchDeal = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"grindingTacticsUseNormaMatch", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int grindingTacticsUseNormaMatch
        {
            get { return _grindingTacticsUseNormaMatch; }
            set { _grindingTacticsUseNormaMatch = value; }
        }

        /// <summary>
        /// Keeps fields with unknown tags that were read from the data, so they are written back
        /// out unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(GrindingTactics exists) { return exists != null; }
    }
}
