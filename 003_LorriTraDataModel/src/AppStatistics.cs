using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Statistics about the app's use.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AppStatistics")]
    public class AppStatistics : IExtensible
    {
        /// <summary>
        /// First-time user experience steps.
        /// </summary>
        [Serializable, ProtoContract(Name = @"FTUE")]
        public class FTUE : IExtensible
        {
            public enum FTUEType
            {
                FullTimeForecast_1 = 0,
                FullTimeForecast_1_WithPetit = 1,
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            public static implicit operator bool(FTUE exists) { return exists != null; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public static implicit operator bool(AppStatistics exists) { return exists != null; }
    }
}
