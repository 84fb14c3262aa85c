/*
 * Declares the translation service's contract: formatting text by key with values, choosing the
 * current language by name or by language object, loading and unloading per-language dictionaries,
 * and querying the current and device languages.
 */
namespace LorriTra._I18N
{
    /// <summary>
    /// Translation service behind the static I18N facade. I18NImpl fulfils it and UnityI18N registers it.
    /// </summary>
    public interface II18N
    {
        string Format(string key, params object[] values);

        string GetFormat(string key);

        void SetCurrentLanguage(string language, UnityEngine.AssetBundle bundle, bool canLoadBundles);

        string GetCurrentLanguageDorrobexSystemID();

        /// <summary>
        /// Takes the language as a translate-system object plus whether the device language was
        /// picked, alongside the same bundle and canLoadBundles pair as SetCurrentLanguage.
        /// </summary>
        void SetLanguage(LorriTra.DataModel.TranslateSystemObject translate, UnityEngine.AssetBundle bundle, bool canLoadBundles, bool isDeviceLanguageSelected);

        void SetLanguageFromSaveOrSystem(UnityEngine.AssetBundle bundle, bool canLoadBundles);

        /// <summary>
        /// Dictionaries are keyed by language, matching UnloadDictionaries.
        /// </summary>
        void LoadDictionary(string language, I18NDictionary dictionary);

        void UnloadDictionaries(string language);

        void LoadBundle(UnityEngine.AssetBundle bundle, bool canLoadBundle);

        void LoadDictionariesFromBundle(UnityEngine.AssetBundle bundle, bool canLoadBundles);

        string GetIDDeviceLanguage();

        string GetCurrentLanguage();

        LorriTra.DataModel.TranslateSystemObject GetCurrentLanguageObject();

        LorriTra.DataModel.TranslateSystemObject GetLanguageObject(string id);

        string GetCurrentCultureInfo();
    }
}
