/*
 * Holds one currency record as ints keyed by a string ID: eight min and max values split by
 * official and training and by victory and defeat, four percentage ints under the same split, a
 * list of costs, an initial amount and a kept-on-reset percentage. protobuf-net reads and writes
 * them through tags 1 to 16, and Unity through the marked backing fields. Every setter stores the
 * value as given, so no range, sign or min-not-above-max rule is enforced here.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LorriTra.DataModel
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventCurrencyConfiguration")]
    public class InGameEventCurrencyConfiguration : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Keeps fields with tags other than 1 to 16 from decoded data so a re-encode writes them
        /// back; null until first requested.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        [global::UnityEngine.SerializeField]
        private string _eventCurrencyConfigID = "";
        /// <summary>
        /// Int fields start at 0 to match DefaultValue(default(int)), so a 0 is never written and a
        /// missing tag also decodes to 0.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _officialMinVictory = default;
        [global::UnityEngine.SerializeField]
        private int _officialMaxVictory = default;
        [global::UnityEngine.SerializeField]
        private int _officialMinDefeat = default;
        [global::UnityEngine.SerializeField]
        private int _officialMaxDefeat = default;
        [global::UnityEngine.SerializeField]
        private int _trainingMinVictory = default;
        [global::UnityEngine.SerializeField]
        private int _trainingMaxVictory = default;
        [global::UnityEngine.SerializeField]
        private int _trainingMinDefeat = default;
        [global::UnityEngine.SerializeField]
        private int _trainingMaxDefeat = default;
        /// <summary>
        /// Created once and reused; protobuf-net fills it in place on decode, appending to any
        /// values already present.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _participationCost = new global::System.Collections.Generic.List<int>();
        [global::UnityEngine.SerializeField]
        private int _initialAmount = default;
        [global::UnityEngine.SerializeField]
        private int _excessPercentageKeptOnReset = default;
        [global::UnityEngine.SerializeField]
        private int _officialPercentageVictory = default;
        [global::UnityEngine.SerializeField]
        private int _officialPercentageDefeat = default;
        [global::UnityEngine.SerializeField]
        private int _trainingPercentageVictory = default;
        [global::UnityEngine.SerializeField]
        private int _trainingPercentageDefeat = default;

        /// <summary>
        /// if (currencyConfig) is false only for a null reference; an instance with every value at
        /// 0 still tests true.
        /// </summary>
        public static implicit operator bool(InGameEventCurrencyConfiguration exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Tag 1 uses key byte 0x0A for a length-delimited string; a null or "" ID is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventCurrencyConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventCurrencyConfigID
        {
            get { return _eventCurrencyConfigID; }
            set { 
                _eventCurrencyConfigID = value;
            }
        }

        /// <summary>
        /// Min and max are separate tags with no link between them. For example, setting
        /// officialMinVictory to 10 and officialMaxVictory to 5 is stored unchanged.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"officialMinVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int officialMinVictory
        {
            get { return _officialMinVictory; }
            set { 
                _officialMinVictory = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"officialMaxVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int officialMaxVictory
        {
            get { return _officialMaxVictory; }
            set { 
                _officialMaxVictory = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"officialMinDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int officialMinDefeat
        {
            get { return _officialMinDefeat; }
            set { 
                _officialMinDefeat = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"officialMaxDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int officialMaxDefeat
        {
            get { return _officialMaxDefeat; }
            set { 
                _officialMaxDefeat = value;
            }
        }

        /// <summary>
        /// The training values use tags 6 to 9, in the same order as the official ones at tags 2 to
        /// 5.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"trainingMinVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int trainingMinVictory
        {
            get { return _trainingMinVictory; }
            set { 
                _trainingMinVictory = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trainingMaxVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int trainingMaxVictory
        {
            get { return _trainingMaxVictory; }
            set { 
                _trainingMaxVictory = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"trainingMinDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int trainingMinDefeat
        {
            get { return _trainingMinDefeat; }
            set { 
                _trainingMinDefeat = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"trainingMaxDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int trainingMaxDefeat
        {
            get { return _trainingMaxDefeat; }
            set { 
                _trainingMaxDefeat = value;
            }
        }

        /// <summary>
        /// A repeated int written unpacked: each element gets its own key, (10 &lt;&lt; 3) | 0 =
        /// 0x50, so [5, 10] encodes as 50 05 50 0A. A negative cost takes ten bytes after the key,
        /// and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"participationCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> participationCost {
            // No setter, so callers clear or add to this list rather than replace it; duplicates
            // and order are kept.
            get { return _participationCost; }
        }

        /// <summary>
        /// A single int at tag 11. A value of 0 is omitted, and a value like 300 takes two varint
        /// bytes, AC 02.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"initialAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int initialAmount
        {
            get { return _initialAmount; }
            set { 
                _initialAmount = value;
            }
        }

        /// <summary>
        /// Stored as a whole int with no scaling to a fraction here, so 25 stays 25; any meaning as
        /// a percentage belongs to the code that reads it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"excessPercentageKeptOnReset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int excessPercentageKeptOnReset
        {
            get { return _excessPercentageKeptOnReset; }
            set { 
                _excessPercentageKeptOnReset = value;
            }
        }

        /// <summary>
        /// The four percentage fields at tags 13 to 16 follow the same official/training and
        /// victory/defeat order as the min and max fields.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"officialPercentageVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int officialPercentageVictory
        {
            get { return _officialPercentageVictory; }
            set { 
                _officialPercentageVictory = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"officialPercentageDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int officialPercentageDefeat
        {
            get { return _officialPercentageDefeat; }
            set { 
                _officialPercentageDefeat = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"trainingPercentageVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int trainingPercentageVictory
        {
            get { return _trainingPercentageVictory; }
            set { 
                _trainingPercentageVictory = value;
            }
        }

        /// <summary>
        /// Tag 16 is the first tag here that needs a two-byte key: (16 &lt;&lt; 3) | 0 = 128,
        /// encoded 80 01.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"trainingPercentageDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int trainingPercentageDefeat
        {
            get { return _trainingPercentageDefeat; }
            set { 
                _trainingPercentageDefeat = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible member, reachable only through the interface. It passes the field
        /// by ref, so a newly created extension object is stored here when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
