/*
 * Fills the energy popup texts from localization keys chosen by the player's energy step, and
 * shows the yes/no buttons for every step except the first. Setting playerProfile schedules the
 * first update. Each update then reschedules itself after the energy recovery tick delay, so the
 * texts follow energy as it recovers. An update that finds the view inactive does not reschedule,
 * which ends the loop until the profile is set again.
 */
namespace LorriTra.Tennis
{
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;
	using LorriTra.DataModel;
	using LorriTra._Scheduler;

	public class EnergyPopupView : UIBehaviour, IUpdatable
	{
		// Localization
		[SerializeField]
		private string[] m_TitleTextFormats = new string[]{};
		[SerializeField]
		private string[] m_MainTextFormats = new string[]{};
		[SerializeField]
		private string[] m_HighlightedTextFormats = new string[]{};
		
		// Links
		[SerializeField]
		private Text m_TitleText = null;
		[SerializeField]
		private Text m_MainText = null;
		[SerializeField]
		private Text m_HighlightedText = null;
		[SerializeField]
		private Animator m_ButtonsAnimator = null;
		private PlayerProfile m_PlayerProfile = null;
		
		
		[SerializeField]
		private string m_ButtonsAnimatorPropertyName = "ShowYesOrNo";
		
		
		public PlayerProfile playerProfile
		{
			get
			{
				return m_PlayerProfile;
			}
			set
			{
				m_PlayerProfile = value;
				// Every assignment schedules an update, even when the same profile is set again.
				Scheduler.Schedule(this);
			}
		}
		
		/// <summary>
		/// Each of the three format arrays must have one entry per step of the visual impact curve.
		/// Otherwise the view counts as inactive and never updates.
		/// </summary>
		public override bool IsActive()
		{
			return base.IsActive() && m_PlayerProfile && m_TitleText && m_MainText && m_HighlightedText && m_ButtonsAnimator && m_TitleTextFormats.Length == GameConfiguration.energyConfiguration.visualImpactCurve.steps.Length && m_MainTextFormats.Length == m_TitleTextFormats.Length && m_HighlightedTextFormats.Length == m_TitleTextFormats.Length;
		}
		
		public void PerformUpdate()
		{
			if(!IsActive())
			{
				return;
			}
			
			string titleText = string.Empty;
			string mainText = string.Empty;
			string highlightedText = string.Empty;
			bool displayButtons = true;
			
			// Get energy configuration steps corresponding
			int stepIndex = GameConfiguration.energyConfiguration.visualImpactCurve.EvaluateStepIndex(m_PlayerProfile.gameplay.energy);
			// Step 0 hides the buttons. For example, a step index of 2 selects the third key from
			// each array and shows the buttons.
			displayButtons = stepIndex != 0;
			
			// Build the texts corresponding to this player profile's energy parameter
			titleText = I18N.GetFormat(m_TitleTextFormats[stepIndex]);
			mainText = I18N.GetFormat(m_MainTextFormats[stepIndex]);
			highlightedText = I18N.GetFormat(m_HighlightedTextFormats[stepIndex]);
			
			// Update title text UI
			m_TitleText.text = titleText;
			
			// Update main text UI
			m_MainText.text = mainText;
			
			// Update highlighted text UI
			m_HighlightedText.text = highlightedText;
			
			// Update buttons (show / hide)
			m_ButtonsAnimator.SetBool(m_ButtonsAnimatorPropertyName, displayButtons);
			
			// Schedule for next update (visual tics)
			Scheduler.ScheduleAfter(this, GameConfiguration.energyRecoveryConfiguration.delayBetweenRecoveryTics);
		}
	}
}
