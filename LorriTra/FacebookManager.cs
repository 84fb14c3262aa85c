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
        /// The popup asking to confirm the logout; its confirm button calls OnLogoutConfirmed.
        /// </summary>
        [SerializeField]
        private GameObject m_LogoutPopUp;

        /// <summary>
        /// The popup shown when the first login's reward is credited.
        /// </summary>
        [SerializeField]
        private FacebookFirstLoginRewardAppFlowView m_FirstLoginRewardPopUp;

        /// <summary>
        /// The game's Facebook page: its id (for likes) and its address (to open it).
        /// </summary>
        [SerializeField]
        private string m_FacebookPageId = "LorriTra";
        [SerializeField]
        private string m_FacebookPageURL = "https://www.facebook.com/LorriTra";

        /// <summary>
        /// Whether the SDK can tell that the player likes the page; without it, coming back from
        /// the page counts as a like.
        /// </summary>
        [SerializeField]
        private bool m_CheckFacebookUserLike = true;

        /// <summary>
        /// The source of the account name on the game's server (its id is source_facebookId).
        /// </summary>
        private const string DorrobexUserSource = "FB";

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
        /// Whether the signed-in player likes the page, as read by the last RefreshUserInfos.
        /// </summary>
        public bool UserLikedPage { get; private set; }

        public bool CheckFacebookUserLike
        {
            get
            {
                return m_CheckFacebookUserLike;
            }
        }

        /// <summary>
        /// The signed-in player's name; empty while signed out.
        /// </summary>
        public string FacebookName
        {
            get
            {
                return FB.IsLoggedIn ? FB.CurrentUser.name : string.Empty;
            }
        }

        /// <summary>
        /// The signed-in player's picture; null while signed out.
        /// </summary>
        public Sprite FacebookUserPicture
        {
            get
            {
                return FB.IsLoggedIn ? FB.CurrentUser.picture : null;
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

        private void Awake()
        {
            FB.Init(RefreshUserInfos);
        }

        /// <summary>
        /// Signed in through an initialized SDK.
        /// </summary>
        public bool IsFacebookReady()
        {
            return FB.IsInitialized && FB.IsLoggedIn;
        }

        /// <summary>
        /// Gives a loaded game state the social part of the save if it has none yet.
        /// </summary>
        public void CheckSaveSocialInfo()
        {
            if (Game.isAvailable && Game.currentGameState.socialInfo == null)
            {
                Game.currentGameState.socialInfo = new DataModel.GameState.SocialInfo();
            }
        }

        /// <summary>
        /// Signs in. After a sign-in: the first login's reward once (saved, its popup shown), the
        /// account on the game's server, then the user info refreshed. A failed sign-in shows the
        /// connection-lost popup; a cancelled one does nothing.
        /// </summary>
        public void SendFacebookLogin()
        {
            FB.LogIn(OnLoginResult);
        }

        private void OnLoginResult(LoginResult result)
        {
            if (!result.success)
            {
                if (!result.cancelled)
                {
                    Debug.LogWarning("FacebookManager> Login failed: " + result.error);
                    DisplayConnectionLostPopUp();
                }
                return;
            }

            CheckSaveSocialInfo();
            if (Game.isAvailable && !Game.currentGameState.socialInfo.firstLoginHcRewardCollected)
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(PlayerHelpers.GetSocialFirstLoginReward());
                Game.currentGameState.socialInfo.firstLoginHcRewardCollected = true;
                Game.SaveGameState();
                if (m_FirstLoginRewardPopUp != null)
                {
                    m_FirstLoginRewardPopUp.Show();
                }
            }

            DorrobexServerManager.Instance.SendCreatDorrobexUser(DorrobexUserSource, result.user.id, result.user.email, result.user.name);
            RefreshUserInfos();
        }

        /// <summary>
        /// Asks the SDK to like the page.
        /// </summary>
        public void SendFacebookLike()
        {
            FB.LikePage(m_FacebookPageId);
        }

        /// <summary>
        /// Opens the page.
        /// </summary>
        public void SendFacebookOpenPage()
        {
            FB.OpenPage(m_FacebookPageURL);
        }

        /// <summary>
        /// Reads the signed-in player's like of the page again and tells the listeners
        /// (GEVENT_FACEBOOK_USER_INFO_UPDATED).
        /// </summary>
        public void RefreshUserInfos()
        {
            UserLikedPage = FB.IsLoggedIn && FB.HasLiked(m_FacebookPageId);
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, this);
        }

        public void DisplayLogoutPopup()
        {
            m_LogoutPopUp.SetActive(true);
        }

        /// <summary>
        /// The logout popup's confirm button: signs out and tells the listeners.
        /// </summary>
        public void OnLogoutConfirmed()
        {
            m_LogoutPopUp.SetActive(false);
            FB.LogOut();
            RefreshUserInfos();
        }

        public void DisplayConnectionLostPopUp()
        {
            m_ConnectionLostPopUp.SetActive(true);
        }
    }
}
