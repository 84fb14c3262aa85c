using GooglePlayGames;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Shows whether the player is signed in to Google Play Games, on the animators of the buttons
    /// that need it.
    /// </summary>
    public class GooglePlayLoginView : MonoBehaviour
    {
        [SerializeField]
        private Animator[] m_Animators = new Animator[0];

        [SerializeField]
        private string m_AnimatorBoolProperty = "IsLogged";

        private void OnEnable()
        {
            UpdateAnimators();
        }

        public void UpdateAnimators()
        {
            foreach (Animator animator in m_Animators)
            {
                if (animator != null)
                {
                    animator.SetBool(m_AnimatorBoolProperty, PlayGames.isAuthenticated);
                }
            }
        }
    }
}
