using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A row of the random practice-opponent table. No file reads a column of it yet, so it holds none.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GrindingOpponentsRandomDefinition")]
    public class GrindingOpponentsRandomDefinition : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(GrindingOpponentsRandomDefinition exists) { return exists != null; }
    }
}
