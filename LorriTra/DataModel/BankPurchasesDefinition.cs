/*
 * Holds one bank purchase entry as a plain data record that protobuf-net can read and write and
 * that Unity can store through its private serialized fields. Each value lives in a private field
 * marked for Unity serialization. A public property exposes it and carries the protobuf tag, wire
 * format and default, so the two serializers reach the same state through different members.
 * Properties only get and set with no checks, so any value is accepted, including negatives and
 * null strings. Tags met while reading that this class does not declare are kept in the extension
 * object and written out again on the next serialize.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
#pragma warning disable CS1591, CS0612

namespace LorriTra.DataModel
{
    /// <summary>
    /// The binary data carries only the tag numbers of members, not this contract name or the
    /// property names. Renaming does no harm to stored data, but changing or reusing a tag makes
    /// old data land in the wrong member.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"BankPurchasesDefinition")]
    public class BankPurchasesDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created lazily by GetExtensionObject below; stays null until protobuf-net either reads a
        /// tag this class does not declare or asks for the store with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// protobuf-net builds instances through this constructor before filling members. Running
        /// it applies the field initializers, which leave any member absent from the input at "" or
        /// 0.
        /// </summary>
        public BankPurchasesDefinition() {}

        /// <summary>
        /// Lets callers write if (definition) as a null test; any non-null instance is true even
        /// when every member still holds its default.
        /// </summary>
        public static implicit operator bool(BankPurchasesDefinition exists)
        {
            // No == operator is declared on this type, so this is a plain reference comparison and
            // does not call back into this conversion.
            return exists != null;
        }
        
        /// <summary>
        /// Unity serializes this private field, not the property, so assets and the inspector read
        /// and write the value directly without going through the setter.
        /// </summary>
        [SerializeField]
        private string _productId = "";
        /// <summary>
        /// With IsRequired false, a value equal to DefaultValue is not written, so an empty id
        /// costs no bytes. A null assigned through the setter is also skipped and reads back as ""
        /// from the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string productId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        
        [SerializeField]
        private int _productType = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint: a small non-negative type such as 3 takes one
        /// byte, while any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"productType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int productType
        {
            get { return _productType; }
            set { _productType = value; }
        }
        
        [SerializeField]
        private int _productPrice = default(int);
        /// <summary>
        /// Tag 11 is declared between tags 2 and 3. protobuf-net matches members by tag, not by
        /// position, so the order of members in the class can change without affecting stored data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"productPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int productPrice
        {
            get { return _productPrice; }
            set { _productPrice = value; }
        }
        
        [SerializeField]
        private float _productStorePrice = default(float);
        /// <summary>
        /// FixedSize stores the float as four bytes on every write except the skipped 0; unlike the
        /// varint ints it never shrinks for small values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"productStorePrice", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float productStorePrice
        {
            get { return _productStorePrice; }
            set { _productStorePrice = value; }
        }
        
        /// <summary>
        /// The iOS and Android store ids are independent strings; nothing here checks that either
        /// one is set or that they agree.
        /// </summary>
        [SerializeField]
        private string _storeIdIOS = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"storeIdIOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string storeIdIOS
        {
            get { return _storeIdIOS; }
            set { _storeIdIOS = value; }
        }
        
        [SerializeField]
        private string _storeIdANDROID = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"storeIdANDROID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string storeIdANDROID
        {
            get { return _storeIdANDROID; }
            set { _storeIdANDROID = value; }
        }
        
        /// <summary>
        /// The initializer and DefaultValue must both stay EffectTypes.HC. HC is skipped on write,
        /// so if only the initializer changed, a saved HC would read back as the new initializer
        /// value.
        /// </summary>
        [SerializeField]
        private EffectTypes _effectType = EffectTypes.HC;
        /// <summary>
        /// The enum goes on the wire as its underlying int, so renumbering EffectTypes members
        /// changes what already stored data means.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"effectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(EffectTypes.HC)]
        public EffectTypes effectType
        {
            get { return _effectType; }
            set { _effectType = value; }
        }
        
        [SerializeField]
        private int _effectValue1 = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"effectValue1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int effectValue1
        {
            get { return _effectValue1; }
            set { _effectValue1 = value; }
        }
        
        [SerializeField]
        private int _effectValue2 = default(int);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"effectValue2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int effectValue2
        {
            get { return _effectValue2; }
            set { _effectValue2 = value; }
        }
        
        [SerializeField]
        private string _effectStringValue1 = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"effectStringValue1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string effectStringValue1
        {
            get { return _effectStringValue1; }
            set { _effectStringValue1 = value; }
        }
        
        [SerializeField]
        private int _bankCategory = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bankCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bankCategory
        {
            get { return _bankCategory; }
            set { _bankCategory = value; }
        }
        
        [SerializeField]
        private int _bankIndex = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bankIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bankIndex
        {
            get { return _bankIndex; }
            set { _bankIndex = value; }
        }
        
        [SerializeField]
        private string _titleId = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string titleId
        {
            get { return _titleId; }
            set { _titleId = value; }
        }
        
        [SerializeField]
        private string _descriptionId = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"descriptionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string descriptionId
        {
            get { return _descriptionId; }
            set { _descriptionId = value; }
        }
        
        [SerializeField]
        private string _confirmLocaId = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"confirmLocaId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string confirmLocaId
        {
            get { return _confirmLocaId; }
            set { _confirmLocaId = value; }
        }
        
        [SerializeField]
        private string _confirmLocaBoughtId = "";
        /// <summary>
        /// The 24 members use every tag from 1 to 24 exactly once, so a new member needs tag 25 or
        /// above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"confirmLocaBoughtId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string confirmLocaBoughtId
        {
            get { return _confirmLocaBoughtId; }
            set { _confirmLocaBoughtId = value; }
        }
        
        [SerializeField]
        private string _spriteId = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"spriteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string spriteId
        {
            get { return _spriteId; }
            set { _spriteId = value; }
        }
        
        [SerializeField]
        private int _bestDeal = default(int);
        /// <summary>
        /// bestDeal, confirmPopup, sendToAnalytics and bestDealColor are ints, not bools. Nothing
        /// here limits them to 0 or 1, and a 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bestDeal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bestDeal
        {
            get { return _bestDeal; }
            set { _bestDeal = value; }
        }
        
        [SerializeField]
        private int _confirmPopup = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"confirmPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int confirmPopup
        {
            get { return _confirmPopup; }
            set { _confirmPopup = value; }
        }
        
        [SerializeField]
        private int _sendToAnalytics = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"sendToAnalytics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sendToAnalytics
        {
            get { return _sendToAnalytics; }
            set { _sendToAnalytics = value; }
        }
        
        [SerializeField]
        private int _bestDealColor = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"bestDealColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bestDealColor
        {
            get { return _bestDealColor; }
            set { _bestDealColor = value; }
        }
        
        [SerializeField]
        private string _bestDealLocalization = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"bestDealLocalization", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string bestDealLocalization
        {
            get { return _bestDealLocalization; }
            set { _bestDealLocalization = value; }
        }
        
        [SerializeField]
        private string _tierAndroid = "";
        /// <summary>
        /// Tier values are per-platform free-text strings like the store ids. Their default "" is
        /// omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"tierAndroid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string tierAndroid
        {
            get { return _tierAndroid; }
            set { _tierAndroid = value; }
        }
        
        [SerializeField]
        private string _tierIOS = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"tierIOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string tierIOS
        {
            get { return _tierIOS; }
            set { _tierIOS = value; }
        }
        
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls while reading and writing. The ref
        /// lets the shared helper create the extension object and store it in the field when
        /// createIfMissing is true; later calls reuse it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
