namespace LorriTra.Tennis
{
	using System.Collections;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class EndOfSeasonView : UIBehaviour
	{
		// Configuration
		[SerializeField]
		private Text m_YearText = null;
		[SerializeField]
		private Animator m_ChangeYearAnimator = null;
		
		// Boundling
		private int m_Year = 0;
		
		// Localization
		[SerializeField]
		private string m_I18NYearFormat = string.Empty;
		
		// Animator
		[SerializeField]
		private string m_AnimatorProperty = string.Empty;
		[SerializeField]
		private float m_DelayBeforeAnimation = 1.0f;
		
		// Private
		private string m_Format = string.Empty;
		
		#region AnimationTriggers
		public void StartAnimation(int year)
		{
			// The year is stored before the check because IsActive treats 0 as not set.
			m_Year = year;
			
			if(!IsActive())
			{
				return;
			}
			
			m_Format = I18N.GetFormat(m_I18NYearFormat);
			
			StartCoroutine(UpdateYearAndStartAnimator(m_DelayBeforeAnimation));
		}
		
		public override bool IsActive()
		{
			// Requires a nonzero year plus both the text and the animator.
			return base.IsActive() && m_Year != 0 && m_YearText && m_ChangeYearAnimator;
		}
		#endregion
		
		
		#region Coroutines
		private IEnumerator UpdateYearAndStartAnimator(float delay)
		{
			// Update text to display the current year
			m_YearText.text = string.Format(m_Format, m_Year);
			
			// Wait a delay before starting the animation (letting the player grasp what's going on)
			yield return new WaitForSeconds(delay);
			
			// Update year text
			++m_Year;
			// Shows the year, waits, then shows the next one before the trigger: given 2019, the
			// text shows 2019 and then 2020, and m_Year keeps 2020.
			m_YearText.text = string.Format(m_Format, m_Year);
			
			// Start the animation
			m_ChangeYearAnimator.SetTrigger(m_AnimatorProperty);
		}
		#endregion
	}
}
