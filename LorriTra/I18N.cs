/*
 * Keeps and looks up translated strings for the current language. The I18N facade forwards to a
 * registered II18N. I18NImpl keeps, per language string, an ordered list of I18NDictionary objects
 * built from Resources, an optional asset bundle and server-sent entries, and lookups search that
 * list from the end, so later-loaded dictionaries win. Choosing a language goes through
 * SetLanguageFromSaveOrSystem or SetLanguage, which save the choice in PlayerPrefs and set the
 * culture, and then through SetCurrentLanguage, which loads dictionaries for that culture and
 * picks the list read by GetFormat and Format. I18NDictionaryLoader and I18NDictionaryObject let
 * scene objects and assets add dictionaries.
 */
using LorriTra._I18N;

namespace LorriTra
{
    /// <summary>
    /// Static facade over the registered II18N. With no instance, the getters log a warning and
    /// return null, except GetCurrentLanguageDorrobexSystemID, which returns empty without logging.
    /// The setters do nothing.
    /// </summary>
    public class I18N
    {
        public static II18N instance { get; private set; }
        public static bool isAvailable { get { return instance != null; } }

        public static string Format(string key, params object[] values)
        {
            if (instance != null)
            {
                return instance.Format(key, values);
            }

            UnityEngine.Debug.LogWarning("Access to unavailable service: I18N");
            return null;
        }

        public static string GetFormat(string key)
        {
            if (instance != null)
            {
                return instance.GetFormat(key);
            }

            UnityEngine.Debug.LogWarning("Access to unavailable service: I18N");
            return null;
        }

        public static void SetCurrentLanguage(string language, UnityEngine.AssetBundle bundle, bool canLoadBundles)
        {
            if (instance != null)
            {
                instance.SetCurrentLanguage(language, bundle, canLoadBundles);
            }
        }

        public static string GetCurrentLanguageDorrobexSystemID()
        {
            if (instance != null)
            {
                return instance.GetCurrentLanguageDorrobexSystemID();
            }

            return string.Empty;
        }

        public static void SetLanguage(LorriTra.DataModel.TranslateSystemObject translate , UnityEngine.AssetBundle bundle, bool canLoadBundles, bool isDeviceLanguageSelected = false)
        {
            if (instance != null)
            {
                instance.SetLanguage(translate,bundle,canLoadBundles,isDeviceLanguageSelected);
            }
        }

        /// <summary>
        /// Forwards to the instance's SetLanguageFromSaveOrSystem.
        /// </summary>
        public static void SetLanguageFromSaveOrSetLanguageFromSaveOrSystem(UnityEngine.AssetBundle bundle, bool canLoadBundles)
        {
            if (instance != null)
            {
                instance.SetLanguageFromSaveOrSystem(bundle, canLoadBundles);
            }
        }

        public static void LoadDictionary(string language, I18NDictionary dictionary)
        {
            if (instance != null)
            {
                instance.LoadDictionary(language,dictionary);
            }
        }

        public static void UnloadDictionaries(string language)
        {
            if (instance != null)
            {
                instance.UnloadDictionaries(language);
            }
        }

        public static void LoadBundle(UnityEngine.AssetBundle bundle,bool canLoadBundle)
        {
            if (instance != null)
            {
                instance.LoadBundle(bundle,canLoadBundle);
            }
        }

        public static void LoadDictionariesFromBundle(UnityEngine.AssetBundle m_Bundle,bool canLoadBundles)
        {
            if (instance != null)
            {
                instance.LoadDictionariesFromBundle(m_Bundle,canLoadBundles);
            }
        }

        public static string GetIDDeviceLanguage()
        {
            if (instance != null)
            {
                return instance.GetIDDeviceLanguage();
            }
            UnityEngine.Debug.LogWarning("Access to unavailable service: I18N");
            return null;
        }

        public static string GetCurrentLanguage()
        {
            if (instance != null)
            {
                return instance.GetCurrentLanguage();
            }
            UnityEngine.Debug.LogWarning("Access to unavailable service: I18N");
            return null;
        }

        public static LorriTra.DataModel.TranslateSystemObject GetCurrentLanguageObject()
        {
            if (instance != null)
            {
                return instance.GetCurrentLanguageObject();
            }
            UnityEngine.Debug.LogWarning("Access to unavailable service: I18N");
            return null;
        }

        public static LorriTra.DataModel.TranslateSystemObject GetLanguageObject(string id)
        {
            if (instance != null)
            {
                return instance.GetLanguageObject(id);
            }
            UnityEngine.Debug.LogWarning("Access to unavailable service: I18N");
            return null;
        }

        public static string GetCurrentCultureInfo()
        {
            if (instance != null)
            {
                return instance.GetCurrentCultureInfo();
            }
            UnityEngine.Debug.LogWarning("Access to unavailable service: I18N");
            return null;
        }
        
        internal static void Register(II18N value)
        {
            instance = value;
        }

        /// <summary>
        /// Clears the registration whatever value is passed, so any Unregister call removes the
        /// current instance.
        /// </summary>
        internal static void Unregister(II18N value)
        {
            instance = null;
        }
    }
}


namespace LorriTra._I18N
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    /// <summary>
    /// Key/value entries for one language and region. Unity serializes m_Entries, and m_EntriesDict
    /// is rebuilt from it in OnAfterDeserialize for keyed lookups.
    /// </summary>
    [Serializable]
    public class I18NDictionary : ISerializationCallbackReceiver
    {
        [SerializeField]
        private string m_Language = "EN";

        [SerializeField]
        private string m_Region = "US";

        [SerializeField]
        private _Entry[] m_Entries = new _Entry[0];

        /// <summary>
        /// Not serialized. It stays empty until OnAfterDeserialize or UpdateEntries fills it, so
        /// ContainsKey and the indexer find nothing on a dictionary built in code before one of
        /// those runs.
        /// </summary>
        private Dictionary<string, _Entry> m_EntriesDict = new Dictionary<string, _Entry>();

        public I18NDictionary() { }

        public I18NDictionary(string language, string region)
        {
            m_Language = language;
            m_Region = region;
        }

        public string language { get { return m_Language; } }

        public string region { get { return m_Region; } }

        /// <summary>
        /// Lower-cases the language and upper-cases the region, e.g. "EN" and "us" give "en_US".
        /// </summary>
        public string culture { get { return language.ToLower()+'_'+ region.ToUpper(); } }
        
        /// <summary>
        /// Throws KeyNotFoundException for a missing key, so callers check ContainsKey first, as
        /// TryGetFormat does.
        /// </summary>
        public string this[string key]
        {
            get { return m_EntriesDict[key].value; }
        }

        public bool ContainsKey(string key)
        {
            return m_EntriesDict.ContainsKey(key);
        }

        public void OnBeforeSerialize()
        {
        }

        /// <summary>
        /// Rebuilds the lookup from the serialized array. A repeated key keeps the later entry's
        /// value, and a null key makes the Dictionary throw.
        /// </summary>
        public void OnAfterDeserialize()
        {
            m_EntriesDict.Clear();
            if (m_Entries != null)
            {
                for (var i = 0; i < m_Entries.Length; i++)
                {
                    m_EntriesDict[m_Entries[i].key] = m_Entries[i];
                }
            }
        }

        /// <summary>
        /// Replaces every entry with the given pairs in enumeration order, then rebuilds the
        /// lookup. A null argument throws at entries.Count.
        /// </summary>
        public void UpdateEntries(Dictionary<string, string> entries)
        {
            m_Entries = new _Entry[entries.Count];
            var i = 0;
            foreach (KeyValuePair<string, string> entry in entries)
            {
                // Calling SetEntry on the array element changes the stored struct itself, because
                // an array element is a variable. On a copy of the struct the change would be
                // lost.
                m_Entries[i].SetEntry(entry.Key,entry.Value);
                i++;
            }
            OnAfterDeserialize();
        }

        [Serializable]
        private struct _Entry
        {
            [SerializeField]
            private string m_Key;

            [SerializeField]
            private string m_Value;

            public string key { get { return m_Key; } }

            public string value { get { return m_Value; } }
            
            public void SetEntry(string key,string value)
            {
                m_Key = key;
                m_Value = value;
            }
        }
    }
    
    /// <summary>
    /// Adds the referenced dictionary asset to the service while this component is enabled.
    /// </summary>
    public class I18NDictionaryLoader : UnityEngine.MonoBehaviour
    {
        [SerializeField]
        private I18NDictionaryObject m_Dictionary;

        private void OnEnable()
        {
            // Unity's bool conversion is false when the asset is unassigned or destroyed.
            if (m_Dictionary)
            {
                I18N.LoadDictionary(m_Dictionary.dictionary.language, m_Dictionary.dictionary);
            }
        }

        private void OnDisable()
        {
            if (m_Dictionary)
            {
                // Empties every dictionary loaded for that language, not only this component's, so
                // other loaders that share the language lose theirs too.
                I18N.UnloadDictionaries(m_Dictionary.dictionary.language);
            }
        }
    }

    [UnityEngine.CreateAssetMenu(fileName = "I18NDictionary", menuName = "Dorrobex/I18N Dictionary", order = 10000)]
    public class I18NDictionaryObject : UnityEngine.ScriptableObject
    {
        [SerializeField]
        private I18NDictionary m_Dictionary = new I18NDictionary();

        public I18NDictionary dictionary { get { return m_Dictionary; } }
    }
    
    /// <summary>
    /// Default II18N implementation. The culture in m_CurrentCultureInfo picks which asset files
    /// load, the language string keys m_Dictionaries, and m_CurrentDictionaries is the list that
    /// lookups read. SetCurrentLanguage is the step that ties these together.
    /// </summary>
    [Serializable]
    [ScriptOrder(-300)]
    public class I18NImpl : II18N
    {
        [SerializeField]
        private LorriTra.DataModel.I18NTranslateSystem m_TranslateSystem;

        [SerializeField]
        private bool m_ReturnIdIfMissing = false;

        [SerializeField]
        private bool m_AlwaysReturnId = false;

        [SerializeField]
        private bool m_DebugCalls = false;

         /// <summary>
         /// PlayerPrefs key holding the saved choice: either a DorrobexIDSystem value or
         /// ID_DEVICE_LANGUAGE.
         /// </summary>
         string m_KeyInPlayerPref = "LangageChosen";

        [SerializeField]
        private string m_DefaultLanguage = "en";

        /// <summary>
        /// Language string last passed to SetCurrentLanguage. It is the key into m_Dictionaries and
        /// appears in missing-translation warnings.
        /// </summary>
        public string m_CurrentLanguage;

        /// <summary>
        /// Resources assets found by the last ReloadDictionnariesFromResources, registered
        /// afterwards by SetCurrentLanguage or FallBackBaseConfig.
        /// </summary>
        List<I18NDictionaryObject> m_DictionariesToLoad = new List<I18NDictionaryObject>();

        private HashSet<string> m_CalledIds = new HashSet<string>();

        /// <summary>
        /// The list for m_CurrentLanguage taken from m_Dictionaries, or null when that language has
        /// none, in which case every lookup misses.
        /// </summary>
        List<I18NDictionary> m_CurrentDictionaries = null;

        /// <summary>
        /// Each name is the prefix of one asset file per culture. Files load in ascending value
        /// order, so for a key present in two files the higher-valued file wins in TryGetFormat;
        /// for example, Miscellaneous overrides Tournaments.
        /// </summary>
        enum LocalizationFiles
        {
            Tournaments = 0, Cities, Tweets, GameEvents, Facebook, Surfaces, Countries, STT, Screens, Interview, match, System,
            Notifications, Achievements, InGameEvents, Miscellaneous
        }

        /// <summary>
        /// Maps a language string to its dictionaries in load order. That order is the lookup
        /// priority, with the last one checked first.
        /// </summary>
        private Dictionary<string, List<I18NDictionary>> m_Dictionaries = new Dictionary<string, List<I18NDictionary>>();

        public I18NImpl()
        {
            // Field initializers run before this body, so this copies "en".
            m_CurrentLanguage = m_DefaultLanguage;
        }

        /// <summary>
        /// Culture such as "en-US". With '-' turned into '_' it forms the middle of every
        /// dictionary asset name, e.g. "Screens.en_US.i18n".
        /// </summary>
        private string m_CurrentCultureInfo = "en-US";



        public string m_CurrentDorrobexSystemID = "ID_English";

        /// <summary>
        /// Sentinel ID meaning "follow the device language". It is saved to PlayerPrefs in place of
        /// a concrete language ID.
        /// </summary>
        private static string ID_DEVICE_LANGUAGE = "ID_DeviceLanguage";



        /// <summary>
        /// Dictionaries built from server data by CreateCustomDictionnaries, one per language
        /// string. They are appended after the others so their entries win lookups.
        /// </summary>
        private Dictionary<string, I18NDictionary> m_CustomDictionaries = new Dictionary<string, I18NDictionary>();

        /// <summary>
        /// Language whose Resources dictionaries were last found. SetCurrentLanguage skips clearing
        /// and reloading when asked for this same language.
        /// </summary>
        private string m_CurrentLanguageDictionnariesLoaded = string.Empty;

        #region public functions 

        public string GetIDDeviceLanguage()
        {
            return ID_DEVICE_LANGUAGE;
        }

        public string GetCurrentLanguage()
        {
            return m_CurrentLanguage;
        }

        public string GetCurrentLanguageDorrobexSystemID()
        {
            return m_CurrentDorrobexSystemID;
        }

        public LorriTra.DataModel.TranslateSystemObject GetCurrentLanguageObject()
        {
            return GetLanguageObject(m_CurrentDorrobexSystemID);
        }

        /// <summary>
        /// Returns null when no translate system is set. The device-language sentinel is resolved
        /// to the entry matching Application.systemLanguage instead of being looked up.
        /// </summary>
        public LorriTra.DataModel.TranslateSystemObject GetLanguageObject(string id)
        {
            if (m_TranslateSystem != null)
            {
                if (id == ID_DEVICE_LANGUAGE)
                {
                    return GetActualSystemLanguage();
                }
                return m_TranslateSystem.GetFromID(id);
            }
            return null;
        }

        /// <summary>
        /// Matches Application.systemLanguage against IDSystem. A match whose IDDorrobex is "en" is
        /// replaced by the ID_English entry, and no match also falls back to ID_English. This
        /// method expects m_TranslateSystem to be set.
        /// </summary>
        public LorriTra.DataModel.TranslateSystemObject GetActualSystemLanguage()
        {
            foreach (var t in m_TranslateSystem.dictionary)
            {
                // Enum ToString gives the SystemLanguage name, e.g. SystemLanguage.French becomes
                // "French", so IDSystem must hold that exact name.
                if (t.IDSystem == UnityEngine.Application.systemLanguage.ToString())
                {
                    if(t.IDDorrobex == "en")
                    {


                        return m_TranslateSystem.GetFromID("ID_English");
                    }
                    else
                    {
                        return t;
                    }
                 
                }
            }

            return m_TranslateSystem.GetFromID("ID_English");
        }
        
        /// <summary>
        /// Returns the entries with a positive Position, each placed at index Position - 1; e.g.
        /// Positions 2, 1 and 3 come out in order 1, 2, 3, and entries at 0 or below are left out.
        /// Positive Positions must run exactly from 1 to their count with no repeats, otherwise a
        /// slot stays null or a Position beyond the count throws IndexOutOfRangeException. Needs
        /// m_TranslateSystem set.
        /// </summary>
        public LorriTra.DataModel.TranslateSystemObject[] GetAvailableLanguages()
        {
            var count = 0;
            foreach (var t in m_TranslateSystem.dictionary)
            {
                if(t.Position > 0)
                {
                    count++;
                }
            }
            var res = new LorriTra.DataModel.TranslateSystemObject[count];

            foreach (var t in m_TranslateSystem.dictionary)
            {
                if (t.Position > 0)
                {
                    res[t.Position -1] = t;
                }
            }
            return res;
        }

        public string GetCurrentCultureInfo()
        {
            return m_CurrentCultureInfo;
        }

        /// <summary>
        /// A found value is returned as is, with null mapped to empty. A miss logs a warning
        /// (except for the empty key) and returns the key itself when m_ReturnIdIfMissing is set,
        /// or empty otherwise.
        /// </summary>
        public string GetFormat(string key)
        {
            string value = string.Empty;
            if (TryGetFormat(key, out value))
            {
                return value ?? string.Empty;
            }
            else
            {
                if (key != "")
                    UnityEngine.Debug.LogWarningFormat("[I18N] Missing translation for {0} ({1})", key, m_CurrentLanguage);
                return m_ReturnIdIfMissing ? (key ?? string.Empty) : string.Empty;
            }
        }

        /// <summary>
        /// Fills the found format with string.Format, e.g. "Won {0} of {1}" with 3 and 5 gives "Won
        /// 3 of 5". A placeholder index beyond the given values throws FormatException. A null key
        /// gives empty without any lookup.
        /// </summary>
        public string Format(string key, params object[] values)
        {
            if (key != null)
            {
                return string.Format(GetFormat(key), values);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the dictionary set for a language in priority order: Resources files, then bundle
        /// files if allowed, then server dictionaries. Resource and bundle paths use
        /// m_CurrentCultureInfo, not this argument, so the culture must be set first, as
        /// SetLanguage does. Dictionaries are stored under their own language strings and fetched
        /// by this one, so the two must match exactly, case included.
        /// </summary>
        public void SetCurrentLanguage(string language, UnityEngine.AssetBundle bundle, bool canLoadBundles)
        {
            // For the same language as the last reload, what is loaded is kept and the Resources
            // pass is skipped.
            if (language != m_CurrentLanguageDictionnariesLoaded)
            {
                // Drops every language's list so the new Resources set does not stack on the old
                // one.
                m_Dictionaries.Clear();
                ReloadDictionnariesFromResources(language);
                for (int i = 0; i < m_DictionariesToLoad.Count; i++)
                {
                    if (m_DictionariesToLoad[i] != null && m_DictionariesToLoad[i].dictionary != null)
                    {
                        LoadDictionary(m_DictionariesToLoad[i].dictionary.language, m_DictionariesToLoad[i].dictionary);
                    }
                }
            }

            LoadDictionariesFromBundle(bundle, canLoadBundles);
            LoadAdditionalDictionaries();

            m_CurrentLanguage = language;

            // Read after all loads because UnloadDictionaries swaps lists for new ones; a
            // reference taken earlier would point at the discarded list.
            m_CurrentDictionaries = m_Dictionaries.ContainsKey(language) ? m_Dictionaries[language] : null;
        }

        /// <summary>
        /// Replaces the translate system with the bundle's "default.TranslateSystem.asset". A
        /// missing bundle, a false flag or a missing asset logs a warning and keeps the current
        /// system.
        /// </summary>
        public void LoadBundle(UnityEngine.AssetBundle bundle , bool canLoadBundle)
        {
            if (bundle == null || !canLoadBundle)
            {
                UnityEngine.Debug.LogWarning("GameConfigurationImpl> Could not load default.TranslateSystem.asset asset bundle is null or version is inferior to current, staying on basic configuration");
                return;
            }
            var ressource = (LorriTra.DataModel.I18NTranslateSystem)bundle.LoadAsset("default.TranslateSystem.asset");

            if (ressource == null)
            {
                UnityEngine.Debug.LogWarning("GameConfigurationImpl> Could not load asset default.TranslateSystem.asset from " + bundle.name + ", staying on basic configuration");
                return;
            }
            m_TranslateSystem = ressource;
        }

        /// <summary>
        /// A null entry changes nothing. Otherwise the choice is saved to PlayerPrefs, the culture
        /// is set (the resource and bundle paths read it), and then dictionaries are loaded for the
        /// entry's IDDorrobex.
        /// </summary>
        public void SetLanguage(LorriTra.DataModel.TranslateSystemObject translate , UnityEngine.AssetBundle bundle, bool canLoadBundles, bool isDeviceLanguageSelected = false)
        {
            if(translate == null)
            {
                return;
            }
            if(isDeviceLanguageSelected)
            {
                // Saves the sentinel rather than the resolved entry, so the next
                // SetLanguageFromSaveOrSystem follows the device language again even if it has
                // changed.
                UnityEngine.PlayerPrefs.SetString(m_KeyInPlayerPref, ID_DEVICE_LANGUAGE);
                m_CurrentDorrobexSystemID = ID_DEVICE_LANGUAGE;
                m_CurrentCultureInfo = translate.CultureInfo;
            }
            else
            {
                UnityEngine.PlayerPrefs.SetString(m_KeyInPlayerPref, translate.DorrobexIDSystem);
                m_CurrentDorrobexSystemID = translate.DorrobexIDSystem;
                m_CurrentCultureInfo = translate.CultureInfo;
            }
           
            SetCurrentLanguage(translate.IDDorrobex, bundle, canLoadBundles);
        }

        /// <summary>
        /// Resolves the start-up language. A saved sentinel follows the device. A saved ID is used
        /// if the translate system has it with a positive Position. Any other saved ID, or no saved
        /// ID, falls back to the device language and saves the sentinel. A saved key with no
        /// translate system logs an error and changes nothing.
        /// </summary>
        public void SetLanguageFromSaveOrSystem(UnityEngine.AssetBundle bundle , bool canLoadBundles)
        {
            if (UnityEngine.PlayerPrefs.HasKey(m_KeyInPlayerPref))
            {
                var currentLanguageID = UnityEngine.PlayerPrefs.GetString(m_KeyInPlayerPref);
                if (m_TranslateSystem != null)
                {
                    if (currentLanguageID == ID_DEVICE_LANGUAGE)
                    {
                        SetCurrentLanguage(UnityEngine.Application.systemLanguage, bundle,canLoadBundles,true);
                    }
                    else
                    {
                        var translate = m_TranslateSystem.GetFromID(currentLanguageID);
                        // Position 0 or less marks a language that GetAvailableLanguages does not
                        // offer, so a saved one is not restored.
                        if( translate != null && translate.Position > 0)
                        {
                            SetLanguage(translate, bundle,canLoadBundles);
                        }
                        else
                        {
                            SetCurrentLanguage(UnityEngine.Application.systemLanguage, bundle, canLoadBundles, true);
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError("Error I18N : no config yet for translation");
                }
            }
            else
            {
                SetCurrentLanguage(UnityEngine.Application.systemLanguage, bundle, canLoadBundles, true);
            }
        }


        /// <summary>
        /// Uses the first entry whose IDSystem equals the SystemLanguage name. If none matches,
        /// the ID_English entry is used. Unlike GetActualSystemLanguage, there is no
        /// "en" remap.
        /// </summary>
        public void SetCurrentLanguage(UnityEngine.SystemLanguage language, UnityEngine.AssetBundle bundle, bool canLoadBundles , bool isDeviceLanguage = false)
        {
            if (m_TranslateSystem == null)
            {
                UnityEngine.Debug.LogError("no translate system : configuration problem");
                return;
            }
            foreach(var t in m_TranslateSystem.dictionary)
            {
                if(t.IDSystem.ToString() == language.ToString())
                {
                    SetLanguage(t, bundle, canLoadBundles,isDeviceLanguage);
                    return;
                }
            }
            // If this lookup yields null, SetLanguage returns without changing anything.
            SetLanguage(m_TranslateSystem.GetFromID("ID_English"), bundle, canLoadBundles, isDeviceLanguage);
            
        }

        /// <summary>
        /// Replaces the loaded dictionaries with the bundle's files for the current culture.
        /// Without a bundle, or with the flag false, it does nothing.
        /// </summary>
        public void LoadDictionariesFromBundle(UnityEngine.AssetBundle bundle , bool canLoadBundles)
        {
            if (bundle == null || !canLoadBundles) { return; }

            // Empties every language's list first, so the bundle set replaces the Resources set
            // instead of adding to it.
            if (m_Dictionaries.Count != 0)
            {
                foreach (var key in m_Dictionaries.Keys.ToArray())
                {
                    UnloadDictionaries(key);
                }
            }

            var names = Enum.GetValues(typeof(LocalizationFiles));

            foreach (LocalizationFiles name in names)
            {
                // For example, culture "fr-FR" and Screens give "Screens.fr_FR.i18n.asset".
                var path = name.ToString() + "." + m_CurrentCultureInfo.Replace('-','_')+ ".i18n.asset";
                var dictionary = (I18NDictionaryObject)bundle.LoadAsset(path);
                if (dictionary != null)
                {
                    LoadDictionary(dictionary.dictionary.language, dictionary.dictionary);
                }
                else
                {
                    UnityEngine.Debug.LogError("I18N: asset " + path + " could not be loaded, switching back to base config");
                    // The first missing file ends the pass. Files already loaded stay, and the
                    // Resources set plus the server dictionaries are appended after them.
                    FallBackBaseConfig();
                    return;
                }
            }
        }

        /// <summary>
        /// Appends each server dictionary to its language's list. It is called last in
        /// SetCurrentLanguage and FallBackBaseConfig, so these entries take priority.
        /// </summary>
        public void LoadAdditionalDictionaries()
        {
            
            foreach (var item in m_CustomDictionaries)
            {
                LoadDictionary(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Regroups server rows by language: each row's id becomes a key in the dictionary of every
        /// language its entries name. For example, a row "Promo" with en "Sale" and fr "Solde" puts
        /// Promo=Sale in en and Promo=Solde in fr. Dictionaries already in m_CustomDictionaries are
        /// updated in place, so loaded ones change at once; new ones are used only after
        /// LoadAdditionalDictionaries runs.
        /// </summary>
        public void CreateCustomDictionnaries(List<DataModel.GameState.ServerI18NConfig> original)
        {
            var entries = new Dictionary<string, Dictionary<string, string>>();

            foreach (var line in original)
            {
                if (line == null || line.entries == null) {
                    UnityEngine.Debug.LogError("I18N > Invalid ServerI18NConfig object");
                    continue; }

                foreach (var item in line.entries)
                {
                    if (!m_CustomDictionaries.ContainsKey(item.language))
                    {
                        // The region comes from the first entry seen for a language; an existing
                        // dictionary keeps its region.
                        m_CustomDictionaries.Add(item.language, new I18NDictionary(item.language, item.region));
                    }
                    if (!entries.ContainsKey(item.language))
                    {
                        entries.Add(item.language, new Dictionary<string, string>());
                    }
                    // Two rows with the same id and language make Dictionary.Add throw
                    // ArgumentException.
                    entries[item.language].Add(line.id, item.value);
                }
            }
            foreach (var entry in entries)
            {
                if (m_CustomDictionaries.ContainsKey(entry.Key))
                {
                    if (entry.Value != null)
                    {
                        // Replaces all entries of that language's dictionary. Languages absent
                        // from this call keep their earlier entries.
                        m_CustomDictionaries[entry.Key].UpdateEntries(entry.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Appends under the given language, creating the list on first use. The same dictionary
        /// added twice appears twice.
        /// </summary>
        public void LoadDictionary(string language, I18NDictionary dictionary)
        {
            if (!m_Dictionaries.ContainsKey(language))
            {
                m_Dictionaries[language] = new List<I18NDictionary>();
            }

            m_Dictionaries[language].Add(dictionary);
        }
        /// <summary>
        /// Reloads the Resources dictionaries and the server dictionaries and appends them without
        /// clearing. The language recorded comes from the static facade, i.e. from the registered
        /// instance.
        /// </summary>
        private void FallBackBaseConfig()
        {
            ReloadDictionnariesFromResources(LorriTra.I18N.GetCurrentLanguage());
            for (int i = 0; i < m_DictionariesToLoad.Count; i++)
            {
                if (m_DictionariesToLoad[i] != null && m_DictionariesToLoad[i].dictionary != null)
                {
                    LoadDictionary(m_DictionariesToLoad[i].dictionary.language, m_DictionariesToLoad[i].dictionary);
                }
            }
            LoadAdditionalDictionaries();
        }

        public void ReloadDictionnariesFromResources(string currentLanguage)
        {
            m_DictionariesToLoad.Clear();
            var names = Enum.GetValues(typeof(LocalizationFiles));
            foreach (LocalizationFiles name in names)
            {
                var path = "I18N\\" + name.ToString() + "."+ m_CurrentCultureInfo.Replace('-','_')+ ".i18n";
                var dictionary = UnityEngine.Resources.Load<I18NDictionaryObject>(path);
                if (dictionary != null)
                {
                    m_DictionariesToLoad.Add(dictionary);
                }
                else
                {
                    UnityEngine.Debug.LogError("I18N: asset " + path + " could not be loaded, switching back to base config ");
                }
            }
            if (m_DictionariesToLoad.Count > 0)
            {
                m_CurrentLanguageDictionnariesLoaded = currentLanguage;
            }
            else
            {
                UnityEngine.Debug.LogError("Cant find any dictionnary " + currentLanguage + " " + m_CurrentCultureInfo);
            }
        }

        /// <summary>
        /// Swaps a non-empty list for a new empty one and keeps the key. Unknown languages and
        /// empty lists are left as they are. Holders of the old list, such as
        /// m_CurrentDictionaries, still see its contents.
        /// </summary>
        public void UnloadDictionaries(string language)
        {
            if (m_Dictionaries.ContainsKey(language))
            {
                if (m_Dictionaries[language].Count > 0) 
                    m_Dictionaries[language] = new List<I18NDictionary>();
            }
        }
        #endregion

        #region private functions

        /// <summary>
        /// Picks the start-up language without a bundle, so only Resources and server dictionaries
        /// load, then runs FallBackBaseConfig.
        /// </summary>
        internal void OnEnable()
        {
            SetLanguageFromSaveOrSystem(null , false);
            FallBackBaseConfig();
        }

        /// <summary>
        /// Empties every language's list; the keys stay.
        /// </summary>
        internal void OnDisable()
        {
            foreach (var key in m_Dictionaries.Keys.ToArray())
            {
                UnloadDictionaries(key);
            }
        }

        /// <summary>
        /// Searches from the last-loaded dictionary back, so later ones override. If a Resources
        /// file has Title=A and a server dictionary loaded after it has Title=B, the result is B.
        /// </summary>
        private bool TryGetFormat(string key, out string value)
        {
            if (m_CurrentDictionaries != null)
            {
                for (var i = m_CurrentDictionaries.Count - 1; i >= 0; i--)
                {
                    if (m_CurrentDictionaries[i].ContainsKey(key))
                    {
                        value = m_CurrentDictionaries[i][key];
                        return true;
                    }
                }
            }

            value = null;
            return false;
        }

        #endregion
    }
}
