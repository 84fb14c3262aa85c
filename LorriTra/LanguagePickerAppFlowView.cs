using LorriTra._I18N;
using LorriTra._Router;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The language picker, opened from the settings screen (a route button of its prefab): on show
    /// it makes one SelectableLanguage row per language of the language table, in position order. A
    /// picked language is applied (and kept in PlayerPrefs by I18N), the other rows are deselected,
    /// GEVENT_LANGUAGE_CHANGED is raised with the language id, and the settings screen under the
    /// picker is shown again, so it reads the new current language and its texts in it.
    /// </summary>
    public class LanguagePickerAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private UILimitedListNoData m_Languages;

        public override void Show()
        {
            base.Show();
            DataModel.TranslateSystemObject[] languages = ((I18NImpl)I18N.instance).GetAvailableLanguages();
            m_Languages.itemCapacity = languages.Length;
            for (int i = 0; i < languages.Length; i++)
            {
                SelectableLanguage row = m_Languages.GetInstanceAtDataIndex(i).GetComponent<SelectableLanguage>();
                row.SetThisLanguage(i, languages[i].Translation, languages[i].IDFlag, languages[i].DorrobexIDSystem, OnLanguagePicked, languages[i]);
            }
        }

        private void OnLanguagePicked(string languageId)
        {
            I18N.SetLanguage(I18N.GetLanguageObject(languageId), null, false);
            foreach (SelectableLanguage row in m_Languages.GetComponentsInChildren<SelectableLanguage>())
            {
                if (row.m_ThisLanguageDorrobexID != languageId)
                {
                    row.Deselect();
                }
            }
            GlobalEvents.PushEvent<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, languageId);
            Router.ForwardTo(new Request("/home/settings"));
        }
    }
}
