using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The player's Facebook account as the game sees it, on one object of the scene.
    /// </summary>
    public class FacebookManager : MonoBehaviour
    {
        private static FacebookManager m_Instance = null;

        /// <summary>
        /// The popup telling that the connection to the server was lost.
        /// </summary>
        [SerializeField]
        private GameObject m_ConnectionLostPopUp;

        /// <summary>
        /// The scene's instance; null when the scene has none.
        /// </summary>
        public static FacebookManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(FacebookManager)) as FacebookManager;
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// The Facebook ids of the signed-in player's friends; null while signed out.
        /// </summary>
        public List<string> AllFacebookFriendsIds
        {
            get
            {
                if (!FB.IsLoggedIn)
                {
                    return null;
                }
                return new List<string>(FB.CurrentUser.friendIds);
            }
        }

        public void DisplayConnectionLostPopUp()
        {
            m_ConnectionLostPopUp.SetActive(true);
        }
    }
}
