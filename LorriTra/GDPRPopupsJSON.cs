namespace LorriTra
{
    /// <summary>
    /// The consent popups of the table, as the code names them.
    /// </summary>
    public class GDPRPopupsJSON
    {
        /// <summary>
        /// Row indexes of GDPRPopupsObject for the ad SDK's consents: AdInCUBE is asked at launch,
        /// MPAI before the first video.
        /// </summary>
        public static class Accept_type
        {
            public const int AdInCUBE = GDPRPopupsObject.ID_POPUP_ADINCUBE_LAUNCH;
            public const int MPAI = GDPRPopupsObject.ID_POPUP_ADINCUBE_FIRST_VIDEO;
        }
    }
}
