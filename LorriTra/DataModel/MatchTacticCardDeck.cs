/*
 * Declares no card list: it only keeps a deck's unknown protobuf fields so they survive
 * write-back, and converts to bool as a null test.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A deck of match tactic cards.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MatchTacticCardDeck")]
    public class MatchTacticCardDeck : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(MatchTacticCardDeck exists) { return exists != null; }
    }
}
