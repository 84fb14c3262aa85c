/*
 * At Start, fills a boot text with the ID_LOADING string from one of eight serialized
 * dictionaries, picked by the application language. All eight dictionaries must be assigned; if
 * any is missing, an error is logged and the text stays as it was. Languages outside the eight use
 * the English dictionary.
 */
namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using LorriTra._I18N;

	public class BootLocalization : MonoBehaviour
	{

		/// <summary>
		/// If this text is not assigned, Start does nothing and logs nothing.
		/// </summary>
		[SerializeField] private Text m_LocalizedText = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationEnglish = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationFrench = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationGerman = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationSpanish = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationItalian = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationPortuguese = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationJapanese = null;
		[SerializeField] private I18NDictionaryObject m_LocalizationKorean = null;

		void Start ()
		{
			if (m_LocalizedText != null)
			{
				// Every dictionary is required, not just the one for the current language, so one
				// missing asset stops the loading text for every language.
				if (m_LocalizationEnglish != null && m_LocalizationFrench != null && m_LocalizationGerman != null && m_LocalizationSpanish != null && m_LocalizationItalian != null && m_LocalizationPortuguese != null && m_LocalizationKorean != null && m_LocalizationJapanese != null)
				{
					// Each case reads the same ID_LOADING key from the matching dictionary, so
					// every dictionary must contain that key.
					switch (TranslateToDevice.GetApplicationLanguageSystem())
					{
					case SystemLanguage.English:
						m_LocalizedText.text = m_LocalizationEnglish.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.French:
						m_LocalizedText.text = m_LocalizationFrench.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.German:
						m_LocalizedText.text = m_LocalizationGerman.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Spanish:
						m_LocalizedText.text = m_LocalizationSpanish.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Italian:
						m_LocalizedText.text = m_LocalizationItalian.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Portuguese:
						m_LocalizedText.text = m_LocalizationPortuguese.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Japanese:
						m_LocalizedText.text = m_LocalizationJapanese.dictionary["ID_LOADING"];
						break;
					case SystemLanguage.Korean:
						m_LocalizedText.text = m_LocalizationKorean.dictionary["ID_LOADING"];
						break;
					// For example, a device set to Chinese reaches this case and shows the English
					// loading text.
					default:
						m_LocalizedText.text = m_LocalizationEnglish.dictionary["ID_LOADING"];
						break;
					}
				}
				else
				{
					Debug.LogError("Null dictionnary for boot I18N");
				}
			}
		}
	}
}
