/*
 * Holds one content record: a string ID, a single string and a list of strings. protobuf-net
 * serializes it through tags 1 to 3 and Unity through the marked backing fields, with the same
 * null test and unknown-field handling as the classes around it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LorriTra.DataModel
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventContentConfiguration")]
    public class InGameEventContentConfiguration : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        [global::UnityEngine.SerializeField]
        private string _eventContentConfigID = "";
        [global::UnityEngine.SerializeField]
        private string _finalBossID = "";
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _opponentsID = new global::System.Collections.Generic.List<string>();

        public static implicit operator bool(InGameEventContentConfiguration exists)
        {
            // Yields false only for a null reference.
            return exists != null;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventContentConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventContentConfigID
        {
            get { return _eventContentConfigID; }
            set { 
                _eventContentConfigID = value;
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finalBossID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string finalBossID
        {
            get { return _finalBossID; }
            set { 
                _finalBossID = value;
            }
        }

        /// <summary>
        /// Tag 3 is a get-only repeated string. Decoding appends to the existing list, and an empty
        /// list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"opponentsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> opponentsID {
            get { return _opponentsID; }
        }

        /// <summary>
        /// Returns the stored unknown-field holder, creating it first only when createIfMissing is
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
