/*
 * Wraps a list of skill values so that Unity and protobuf-net can save it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A profile's skills, one value a skill type.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Skills")]
    public class Skills : IExtensible
    {
        /// <summary>
        /// Created with the instance and exposed get-only, so protobuf-net adds the entries it
        /// reads into this list rather than replacing it.
        /// </summary>
        [UnityEngine.SerializeField] private List<InitialPlayerParameters.SkillValue> _values = new List<InitialPlayerParameters.SkillValue>();

        private IExtension extensionObject;

        [ProtoMember(1, Name = @"values", DataFormat = DataFormat.Default)]
        public List<InitialPlayerParameters.SkillValue> values
        {
            get { return _values; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// True for any non-null instance, even one with an empty list.
        /// </summary>
        public static implicit operator bool(Skills exists) { return exists != null; }
    }
}
