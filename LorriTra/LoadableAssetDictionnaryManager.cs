/*
 * Keeps track of which sprite and audio dictionaries, loaded from asset bundles, are active for
 * each category (event, tournament, stadium). ChangeContext picks a bundle path and dictionary
 * name for a game-context change, unloads the categories being replaced, and runs
 * LoadSpritesAndAudiosFromBundle as a coroutine on PersistentData.Instance. That coroutine
 * registers the dictionaries with Sprites and Audio and stores them in the per-category maps.
 * m_IsLoading stays true while a change is in progress, and each path shown clears it before any
 * callback runs. m_NbDicoLoaded goes up for each dictionary the coroutine registers and down for
 * each unload.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LorriTra._Sprites;
using LorriTra._Audio;
using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Gestion des différents assetBundle (dico de sprite et audio) chargés suivant le besoin.
	/// </summary>
	public class LoadableAssetDictionnaryManager
	{
		/// <summary>
		/// Created lazily by the Instance getter, so every caller going through Instance shares the
		/// same maps and flags.
		/// </summary>
		private static LoadableAssetDictionnaryManager m_Instance = null;

		#region enum
		/// <summary>
		/// Keys both dictionary maps, so each category holds at most one sprite dictionary and one
		/// audio dictionary at a time.
		/// </summary>
		public enum DictionnaryType
		{
			None,
			Event,
			Tournament,
			Stadium
		}

		/// <summary>
		/// Selects a branch in ChangeContext; None has no case and falls into the default branch.
		/// </summary>
		public enum ContextLoadDictionnary
		{
			None,
			LaunchEvent,
			EndEvent,
			LaunchMatch,
			EndMatch,
			Init
		}
		#endregion

		/// <summary>
		/// Set after the switch in ChangeContext: true for LaunchEvent and false for EndEvent,
		/// whether or not the event bundle file existed.
		/// </summary>
		public bool m_IsEventLoaded = false;
		/// <summary>
		/// True from the start of ChangeContext until its branch or the loading coroutine finishes.
		/// </summary>
		public bool m_IsLoading = false;
		/// <summary>
		/// Incremented only by the coroutine, for each non-null dictionary it registers, and
		/// decremented by each successful unload.
		/// </summary>
		public int m_NbDicoLoaded = 0;

#region accessor
		public static LoadableAssetDictionnaryManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new LoadableAssetDictionnaryManager();
				}
				return m_Instance;
			}
		}

#endregion

		#region dico sprite and audios

		/// <summary>
		/// stockage dictionnaires actuels par catégorie
		/// </summary>
		private Dictionary<DictionnaryType, SpriteDictionaryObject> m_CurrentlyLoadedSpriteDictionary = new Dictionary<DictionnaryType, SpriteDictionaryObject>();
		/// <summary>
		/// Unloading sets an entry to null instead of removing it, so ContainsKey alone does not
		/// mean a dictionary is loaded; the unload methods and the coroutine check both the key and
		/// the value.
		/// </summary>
		private Dictionary<DictionnaryType, AudioDictionaryObject> m_CurrentlyLoadedAudioDictionary = new Dictionary<DictionnaryType, AudioDictionaryObject>();

		#endregion

		/// <summary>
		/// Asset names looked up inside the stadium and tournament bundles for the LaunchMatch,
		/// Init and EndEvent contexts.
		/// </summary>
		string m_NormalTournamentStadiumDictionary = "CustoStadium-dictionary";
		string m_NormalTournamentLogosDictionary = "tournament-default-dictionary";

		public LoadableAssetDictionnaryManager()
		{
		}

		#region management dico sprite and audios

		/// <summary>
		/// Ajoute un dico suivant son type
		/// </summary>
		public void AddDictionnaryAsLoaded(SpriteDictionaryObject loadedDico, DictionnaryType typeDico)
		{
			// Any existing entry is unloaded first, which also decrements m_NbDicoLoaded; if that
			// entry is already null, the unload only logs an error, and the slot is still
			// replaced.
			if (m_CurrentlyLoadedSpriteDictionary.ContainsKey(typeDico))
			{
				UnloadSpritesBundle(typeDico);
				m_CurrentlyLoadedSpriteDictionary[typeDico] = loadedDico;
			}
			else
			{
				m_CurrentlyLoadedSpriteDictionary.Add(typeDico, loadedDico);
			}
		}

		public void AddDictionnaryAsLoaded(AudioDictionaryObject loadedDico, DictionnaryType typeDico)
		{
			// Same replace-or-add rule as the sprite overload, applied to the audio map.
			if (m_CurrentlyLoadedAudioDictionary.ContainsKey(typeDico))
			{
				UnloadAudioBundle(typeDico);
				m_CurrentlyLoadedAudioDictionary[typeDico] = loadedDico;
			}
			else
			{
				m_CurrentlyLoadedAudioDictionary.Add(typeDico, loadedDico);
			}
		}

		/// <summary>
		/// Logs the currently loaded sprite dictionaries.
		/// </summary>
		public void Log()
		{
			// One line for each sprite key, including keys whose value was set to null by an
			// unload, because unloading keeps the key.
			string text = string.Empty;

			foreach (KeyValuePair<DictionnaryType, SpriteDictionaryObject> item in  m_CurrentlyLoadedSpriteDictionary)
			{
				text += "\n " + item.Key + " loaded";
			}

			Debug.Log(text);
		}

		/// <summary>
		/// Complete le chemin répertoire par le chemin de l'assetBundle.
		/// </summary>
		/// <param name="relativePath"></param>
		/// <returns></returns>
		public static string GetBundlePathForLoadFromFile(string relativePath)
		{
			string dataPath = Application.dataPath;
			// For relativePath "bundle", the result is Application.dataPath followed by
			// "!assets/bundle"; the path ends in a slash, so Path.Combine just appends.
			dataPath += "!assets/";

			return Path.Combine(dataPath, relativePath);
		}


		#endregion

		/// <summary>
		/// Relaunch bundle to load depending on context
		/// </summary>
		/// <param name="context">Context.</param>
		public void ChangeContext(ContextLoadDictionnary context, InGameEventConfiguration configEvent = null, Action todoWhenLoadOver = null)
		{
			// An overlapping call only logs an error; it still continues and starts another load.
			if (m_IsLoading)
			{
				Debug.LogError("Is loading, problem ? " + context);
			}
			m_IsLoading = true;

			string pathFile = string.Empty;
			string spritesDictioName = string.Empty;
			string bundleName = string.Empty;

			switch (context)
			{
				case ContextLoadDictionnary.Init:
					{
						//load first tournament bundle
						bundleName = "testtournamentsprites_ANDROID";
						// Init and EndEvent pass no audio asset name, so only the tournament
						// sprite dictionary is loaded.
						pathFile = GetBundlePathForLoadFromFile(bundleName);
						spritesDictioName = m_NormalTournamentLogosDictionary;


						PersistentData.Instance.StartCoroutine(LoadSpritesAndAudiosFromBundle
						                                       (pathFile, spritesDictioName, DictionnaryType.Tournament, todoWhenLoadOver));
						break;
					}
				case ContextLoadDictionnary.LaunchEvent:
					{
						//Launch event bundle
						if (configEvent == null)
						{
							Debug.LogError("No configEvent but need context " + context);
							m_IsLoading = false;
							return;
						}

						// The tournament sprites are unloaded before the event bundle loads;
						// tournament audio is left as it is.
						UnloadSpritesBundle(DictionnaryType.Tournament);
						// Event bundles are read from a SaveBundles folder under
						// persistentDataPath, which is created if it does not exist.
						string folder = Path.Combine(Application.persistentDataPath, "SaveBundles");
						if (!Directory.Exists(folder))
						{
							Directory.CreateDirectory(folder);
						}
						pathFile = Path.Combine(folder, configEvent.localAssetBundleName);

						spritesDictioName = configEvent.assetEventDictionaryName;
						if (File.Exists(pathFile))
						{
							PersistentData.Instance.StartCoroutine
							(LoadSpritesAndAudiosFromBundle(pathFile, spritesDictioName, 
							                                DictionnaryType.Event, todoWhenLoadOver, configEvent.assetEventAudioDictionaryName));
						}
						else
						{
							// With no bundle file, nothing is loaded, but the callback still runs
							// right away so the caller is not left waiting.
							m_IsLoading = false;
							Debug.LogError("No file " + pathFile);
							if (todoWhenLoadOver != null)
							{
								todoWhenLoadOver();
							}
						}
						break;
					}
				case ContextLoadDictionnary.EndEvent:
					{
						// Ending an event removes both its sprite and audio dictionaries, then
						// reloads the tournament sprites that LaunchEvent unloaded.
						PersistentData.Instance.worldMapNeedToBeReloaded = true;
						UnloadSpritesBundle(DictionnaryType.Event);
						UnloadAudioBundle(DictionnaryType.Event);

						bundleName = "testtournamentsprites_ANDROID";
						pathFile = GetBundlePathForLoadFromFile(bundleName);
						spritesDictioName = m_NormalTournamentLogosDictionary;

						PersistentData.Instance.StartCoroutine(LoadSpritesAndAudiosFromBundle
						                                       (pathFile, spritesDictioName, DictionnaryType.Tournament, todoWhenLoadOver));
						break;
					}
				case ContextLoadDictionnary.LaunchMatch:
					{
						// The stadium dictionary goes into its own Stadium slot, alongside any
						// Tournament or Event entry.
						bundleName = "stadium_sprites_ANDROID";
						pathFile = GetBundlePathForLoadFromFile(bundleName);
						spritesDictioName = m_NormalTournamentStadiumDictionary;

						PersistentData.Instance.StartCoroutine(LoadSpritesAndAudiosFromBundle
						                                       (pathFile, spritesDictioName, DictionnaryType.Stadium, todoWhenLoadOver));
						break;
					}
				case ContextLoadDictionnary.EndMatch:
					{
						// EndMatch only unloads, so it clears the flag and calls the callback
						// synchronously.
						UnloadSpritesBundle(DictionnaryType.Stadium);

						m_IsLoading = false;
						if (todoWhenLoadOver != null)
						{
							todoWhenLoadOver();
						}
						break;
					}
				default:
					{
						// The callback is not invoked here.
						Debug.Log("No case " + context);
						m_IsLoading = false;

						break;
					}
			}

			// Reached after every branch except the LaunchEvent early return.
			if (context == ContextLoadDictionnary.LaunchEvent)
			{
				m_IsEventLoaded = true;
			}
			else if (context == ContextLoadDictionnary.EndEvent)
			{
				m_IsEventLoaded = false;
			}
		}

		/// <summary>
		/// Unload typeToUnload SpriteBundle and empty dico.
		/// </summary>
		/// <param name="typeToUnload">Type to unload.</param>
		private void UnloadSpritesBundle(DictionnaryType typeToUnload)
		{
			// Logs an error and returns for a missing key or a null value, so the count is only
			// decremented when something was stored.
			if (!m_CurrentlyLoadedSpriteDictionary.ContainsKey(typeToUnload) || m_CurrentlyLoadedSpriteDictionary[typeToUnload] == null)
			{
				Debug.LogError("Nothing loaded with " + typeToUnload);
				return;
			}
			// First removes the entries from the Sprites registry, then lets the dictionary unload
			// its sprites, then clears the slot; UnloadUnusedAssets then frees assets that are no
			// longer referenced.
			Sprites.UnloadDictionary(m_CurrentlyLoadedSpriteDictionary[typeToUnload].dictionary);
			m_CurrentlyLoadedSpriteDictionary[typeToUnload].dictionary.UnloadSprites();
			m_CurrentlyLoadedSpriteDictionary[typeToUnload] = null;
			m_NbDicoLoaded --;

			Resources.UnloadUnusedAssets();
		}

		private void UnloadAudioBundle(DictionnaryType typeToUnload)
		{
			if (!m_CurrentlyLoadedAudioDictionary.ContainsKey(typeToUnload) || m_CurrentlyLoadedAudioDictionary[typeToUnload] == null)
			{
				Debug.LogError("Nothing loaded with " + typeToUnload);
				return;
			}	                                        
			// Same order as the sprite unload, using the Audio registry.
			Audio.UnloadDictionary(m_CurrentlyLoadedAudioDictionary[typeToUnload].dictionary);
			m_CurrentlyLoadedAudioDictionary[typeToUnload].dictionary.UnloadAudios();
			m_CurrentlyLoadedAudioDictionary[typeToUnload] = null;
			m_NbDicoLoaded --;

			Resources.UnloadUnusedAssets();
		}

		/// <summary>
		/// Loads SpriteDictionaryObject from AssetBundle
		/// </summary>
		private IEnumerator LoadSpritesAndAudiosFromBundle(string path, string spriteAssetName, DictionnaryType typeToLoad, Action todoWhenLoadOver, string audioAssetName = null)
		{
			// Stays true across the yields below until one of the completion paths clears it.
			m_IsLoading = true;

			// Start loading the bundle from the given file
			var asset = AssetBundle.LoadFromFileAsync(path);

			// asynchronous loading by default, yield return the loading request asset
			yield return asset;

			if (asset == null)
			{
				Debug.LogError("SPRITES> Failed to load " + path);
				m_IsLoading = false;

				if (todoWhenLoadOver != null)
				{
					todoWhenLoadOver();
				}
			}
			else
			{
				// If we get here, asset bundle has been correctly loaded.
				AssetBundle loadedAssetBundle = asset.assetBundle;

				// If the bundle did not load, the flag is cleared, the callback runs, and the
				// coroutine stops before any asset lookup.
				if (loadedAssetBundle == null)
				{
					Debug.LogError("SPRITES> Failed to load AssetBundle!");
					m_IsLoading = false;
					if (todoWhenLoadOver != null)
					{
						todoWhenLoadOver();
					}

					yield break;
				}

				var spriteAssetLoadRequest = loadedAssetBundle.LoadAssetAsync<SpriteDictionaryObject>(spriteAssetName);
				yield return spriteAssetLoadRequest;

				// The as cast gives null if the asset is missing or of another type, and that null
				// is still stored in the slot below.
				SpriteDictionaryObject dico = spriteAssetLoadRequest.asset as SpriteDictionaryObject;

				// The key is added with a null value first so the indexer assignment below works;
				// a non-null dictionary already in the slot is only warned about and then
				// overwritten without being unloaded.
				if (!m_CurrentlyLoadedSpriteDictionary.ContainsKey(typeToLoad))
				{
					m_CurrentlyLoadedSpriteDictionary.Add(typeToLoad, null);
				}
				else if (m_CurrentlyLoadedSpriteDictionary[typeToLoad] != null && m_CurrentlyLoadedSpriteDictionary[typeToLoad].dictionary != null)
				{
					Debug.LogError("[Sprite opti] WARNING : already have " + typeToLoad + " ");
				}

				m_CurrentlyLoadedSpriteDictionary[typeToLoad] = dico;

				if (dico != null)
				{
					// Only a non-null dictionary is registered and counted.
					Sprites.LoadDictionary(dico.dictionary, false);
					m_NbDicoLoaded ++;
				}
				else
				{
					Debug.LogError("SPRITES> Could not load dictionnary");
				}

				// Only LaunchEvent passes an audio asset name, so only event bundles load an audio
				// dictionary.
				if (!string.IsNullOrEmpty(audioAssetName))
				{
					var audioAssetLoadRequest = loadedAssetBundle.LoadAssetAsync<AudioDictionaryObject>(audioAssetName);
					yield return audioAssetLoadRequest;
					
					AudioDictionaryObject audioDico = audioAssetLoadRequest.asset as AudioDictionaryObject;

					if (!m_CurrentlyLoadedAudioDictionary.ContainsKey(typeToLoad))
					{
						m_CurrentlyLoadedAudioDictionary.Add(typeToLoad, null);
					}
					else if (m_CurrentlyLoadedAudioDictionary[typeToLoad] != null && m_CurrentlyLoadedAudioDictionary[typeToLoad].dictionary != null)
					{
						Debug.LogError("[Sprite opti] WARNING : already have " + typeToLoad + " for audio");
					}
					
					// Same add-or-overwrite handling as the sprite slot above.
					m_CurrentlyLoadedAudioDictionary[typeToLoad] = audioDico;

					if (audioDico != null)
					{
						Audio.LoadDictionary(audioDico.dictionary);
						m_NbDicoLoaded ++;
					}
					else
					{
						Debug.LogError("SPRITES> Could not load audio dictionnary");
					}
				}

				// Unload the AssetBundles compressed contents to conserve memory
				loadedAssetBundle.Unload(false);
				loadedAssetBundle = null;

				// Cleared before the callback, so a callback that calls ChangeContext again does
				// not hit the overlap error.
				m_IsLoading = false;

				if (todoWhenLoadOver != null)
				{
					todoWhenLoadOver();
				}
			}
		}
	}
}
