/*
 * Sets up the settings entry for following the configured Instagram account. Start makes sure the
 * saved social info and its Instagram popup status exist. OnEnable loads the account image from
 * the first layout definition and, while the account is not yet followed, shows the first-follow
 * reward. The follow button either opens Instagram directly or routes to the follow popup,
 * depending on a flag in the first definition.
 */
namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.UI;
	using LorriTra.UI;
	using static LorriTra.DataModel.GameState;

	public class SocialInstagramSettings : ValueViewBase<bool>
	{
		[Header("Animator")]
		[SerializeField]
		private Animator m_InstagramSettingsAnimator = null;

		[Header("Top Seed IG Account")]
		[SerializeField]
		private Image m_TSAccountImage = null;

		[Header("Currency")]
		[SerializeField]
		private Text m_CurrencyReward = null;
		
		/// <summary>
		/// On Start
		/// </summary>
		protected override void Start()
		{
			base.Start();

			// Creates any missing social info objects, so later reads of instagramPopupStatus find
			// an object.
			if( Game.isAvailable && Game.currentGameState != null )
			{
				if(Game.currentGameState.socialInfo == null)
				{
					Game.currentGameState.socialInfo = new SocialInfo();
				}
				
				if(Game.currentGameState.socialInfo.instagramPopupStatus == null)
				{
					Game.currentGameState.socialInfo.instagramPopupStatus = new InstagramPopupStatus();
				}
			}
		}

		/// <summary>
		/// On Enable
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();

			// Stops on a missing or empty layout, because both the image and the reward read
			// definitions[0].
			if (GameConfiguration.fuoiLayoutObject == null || GameConfiguration.fuoiLayoutObject.definitions.Length == 0)
			{
				Debug.LogError("fuoiLayoutObject has not been instantiated");
				return;
			}

			if (m_TSAccountImage != null)
			{
				m_TSAccountImage.sprite = Sprites.GetSprite(GameConfiguration.fuoiLayoutObject.definitions[0].instagramTSAccountImagePath);				
			}

			// On the first enable, which Unity runs before Start, a status that has not been
			// created yet makes this check skip the reward display.
			if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.socialInfo != null && Game.currentGameState.socialInfo.instagramPopupStatus != null && !Game.currentGameState.socialInfo.instagramPopupStatus.instagramFollowed)
			{
				m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_INSTAGRAM_SETTING_FIRST_FOLLOW_BUTTON"), GameConfiguration.fuoiLayoutObject.GetFirstFollowHCAmount().ToString());
				m_InstagramSettingsAnimator.SetTrigger("InstagramDisplayReward");
			}
		}

		/// <summary>
		/// On Instagram follow button Pressed
		/// </summary>
		public void OnInstagramFollowButtonPressed()
		{
			// Opens Instagram directly only when a definition exists and its flag does not ask for
			// the popup. Otherwise, including when no layout is loaded, routes to the popup.
			if (GameConfiguration.fuoiLayoutObject != null && GameConfiguration.fuoiLayoutObject.definitions.Length > 0 && !GameConfiguration.fuoiLayoutObject.definitions[0].settingsDisplayThePopup)
			{
				FUOIPopupAppFlowView.OpenInstagram(GameConfiguration.fuoiLayoutObject.definitions[0].instagramAccountID);
			}
			else
			{
				Router.DispatchTo(new _Router.Request("/home/FUOIPopup"), true);
			}
		}

		/// <summary>
		/// Do perform update
		/// </summary>
		override public void DoPerformUpdate ()
		{
			// Nothing to do on the fly
		}
	}

}
