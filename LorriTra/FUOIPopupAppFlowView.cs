using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The Instagram follow popup (route /home/FUOIPopup).
    /// </summary>
    public class FUOIPopupAppFlowView : BaseAnimatorAppFlowView
    {
        private const string InstagramURL = "https://www.instagram.com/";

        /// <summary>
        /// Opens the Instagram account's page.
        /// </summary>
        public static void OpenInstagram(string accountID)
        {
            Application.OpenURL(InstagramURL + accountID);
        }
    }
}
