/*
 * Drives one entry of a language picker. SetThisLanguage fills the paired LanguageDisplayView,
 * stores the click callback and language id, and picks a striped background from the row index
 * through Animator triggers. OnClick reports the id and switches to the Selected state, and
 * Deselect restores the striped colour. The object also needs an Animator, which the
 * RequireComponent attribute does not list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace LorriTra
{
    [RequireComponent(typeof(LanguageDisplayView))]
    public class SelectableLanguage : MonoBehaviour
    {
        public string m_ThisLanguageDorrobexID = string.Empty;
        private DataModel.TranslateSystemObject m_ThisLanguageTranslate;

        private UnityAction<string> m_OnClick;

        /// <summary>
        /// Stays -1 until SetThisLanguage stores the row index used for the alternating colour.
        /// </summary>
        private int m_NormalBackgroundColorIndex = -1;

        public DataModel.TranslateSystemObject thisLanguageTranslate
        {
            get { return m_ThisLanguageTranslate; }
            set { m_ThisLanguageTranslate = value; }
        }

        public void SetThisLanguage(int index, string name, string flag, string dorrobexID, UnityAction<string> onClick, DataModel.TranslateSystemObject translate)
        {
            GetComponent<LanguageDisplayView>().SetFlagAndTraducedName(name, flag);

            m_OnClick = onClick;
            m_ThisLanguageDorrobexID = dorrobexID;

            m_NormalBackgroundColorIndex = index;
            SetColorBackground();

            m_ThisLanguageTranslate = translate;
        }

        private void SetColorBackground()
        {
            // All three triggers are reset first so that one set earlier and not yet consumed
            // cannot fire after the new one.
            GetComponent<Animator>().ResetTrigger("Color1");
            GetComponent<Animator>().ResetTrigger("Color2");
            GetComponent<Animator>().ResetTrigger("Selected");

            // Even indexes get Color1 and odd ones get Color2, so rows 0, 2 and 4 share a colour.
            // The default -1 gives -1 % 2 == -1 in C#, so it takes Color2.
            if (m_NormalBackgroundColorIndex % 2 == 0)
            {
                GetComponent<Animator>().SetTrigger("Color1");
            }
            else
            {
                GetComponent<Animator>().SetTrigger("Color2");
            }

        }

        public void Deselect()
        {
            SetColorBackground();
        }

        public void OnClick()
        {
            // The callback is invoked before the animation changes. SetThisLanguage must have run
            // first, since m_OnClick is otherwise null.
            m_OnClick.Invoke(m_ThisLanguageDorrobexID);
            GetComponent<Animator>().ResetTrigger("Color1");
            GetComponent<Animator>().ResetTrigger("Color2");

            GetComponent<Animator>().SetTrigger("Selected");
        }
    }
}
