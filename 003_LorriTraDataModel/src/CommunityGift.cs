using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A community gift sent by the server.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CommunityGift")]
    public class CommunityGift : IExtensible
    {
        public enum CommunityGiftType
        {
            WeekStaffHiringPrice = 0,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(CommunityGift exists) { return exists != null; }
    }
}
