/*
 * Shows the welcome-to-community popup after a first like, with the player's Facebook name and the
 * first like reward, and picks where to route when its button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra.DataModel;
using LorriTra._Router;

namespace LorriTra
{
    public class FacebookLikeSuccessPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private Text m_nameField;

        [SerializeField]
        private Text m_currencyReward;


        public void Initialize()
        {
            if (FacebookManager.Instance != null)
            {
                m_nameField.text = string.Format(I18N.GetFormat("ID_FACEBOOK_LIKE_SUCCESS_NAME_FIELD"), FacebookManager.Instance.FacebookName);
            }
            else
            {
                m_nameField.text = string.Format(I18N.GetFormat("ID_FACEBOOK_LIKE_SUCCESS_NAME_FIELD"));
            }

            m_currencyReward.text = string.Format(I18N.GetFormat("ID_FACEBOOK_LIKE_SUCCESS_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLikeReward().ToString());
        }

        public void OnClickButton()
        {
            Audio.Play("ID_FACEBOOK_LIKE_POPUP_BUTTONS");
            // Reads the second-to-last history entry, so history must hold at least two requests;
            // when that page was settings it goes back there, otherwise to /home.
            if (Router.instance.history[Router.instance.history.Count - 2].baseURL == "/home/settings")
            {
                Router.DispatchTo(new Request("/home/settings"), true);
            }
            else
            {
                Router.DispatchTo(new Request("/home"), true);
                // base.DismissView is called directly here, so the override's closing sound is not
                // played on this path.
                base.DismissView();
            }
        }

        public override void DismissView()
        {
            Audio.Play("ID_AUDIO_WELCOME_COMMUNITY_POPUP_CLOSES");
            base.DismissView();
        }
    }
}
