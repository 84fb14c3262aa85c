using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Facts of one played match.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MatchFactsStats")]
    public class MatchFactsStats : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(MatchFactsStats exists) { return exists != null; }
    }
}
