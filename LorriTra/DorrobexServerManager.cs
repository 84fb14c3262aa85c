/*
 * Sends form POST requests from a persistent Unity singleton to several game servers and turns
 * their JSON replies into callbacks. Most requests go through PostRequest, which adds a SHA-512
 * "password" field derived from the "dorrobex_id" value and starts the WaitForRequest coroutine.
 * That coroutine judges success from the reply's "code" field and calls the supplied delegates.
 * Friend replies fill two dictionaries keyed by friend id. The cloud-save flows chain metadata
 * reads, file upload or download and game restore through stored delegate fields, while two public
 * floats expose transfer progress each frame.
 */
using UnityEngine;
using System.Security.Cryptography;
using Facebook.MiniJSON;
using Facebook.Unity;
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.Tennis;

namespace LorriTra
{
	[ScriptOrderAttribute(-50)]
	public class DorrobexServerManager : MonoBehaviour {

		/// <summary>
		/// Receives the finished request, whether the server answered with code "SUCCESS", and the
		/// reply's "content" text when it did not. On save download errors the request argument is
		/// null and the content is "ERR_LOCAL_FILE".
		/// </summary>
		public delegate void RequestCallback(WWW result, bool success, string content);
		public delegate void UpdateFriendCallback();

		/// <summary>
		/// Cached by the Instance getter so the scene search runs only until a component is found.
		/// </summary>
		private static DorrobexServerManager m_Instance = null;	
		
		/// <summary>
		/// Written only while UploadSaveFile runs, from the progress (0 to 1) of reading the local
		/// file, before the form is posted.
		/// </summary>
		public float m_ProgressUploading;
		/// <summary>
		/// Written each frame by WaitForSaveDownloaded from the download's own progress, 0 to 1.
		/// </summary>
		public float m_ProgressDownloading;
		
		private const string m_TestDorrobexServerUrl = "https://data-users.example/dev/web/api.php";
		
		/// <summary>
		/// Target of user, friend, gift and cloud requests; InitializeServerUrl can switch it to
		/// the test address, and nothing shown switches it back.
		/// </summary>
		private string m_ToUseDorrobexServerUrl = "https://data-users.example/api.php";
		
		private const string m_ServerIapValidationUrlAndroid = "https://iap.example/check_google";
		private const string m_ServerIapValidationUrlIos = "https://iap.example/check_apple";
		
        private const string m_ServerTimeUrl = "https://dr-validation.example/api.php";
        /// <summary>
        /// Minimum gap in milliseconds between two server time requests; 30000 ms is 30 seconds.
        /// </summary>
        private int m_sendServerTimeRequestInterval = 30000;
		/// <summary>
		/// MinValue makes the first throttle check in SendGetServerTimeRequest always pass.
		/// </summary>
		private DateTime m_lastServerTimeRequestSent = DateTime.MinValue;

        private const string m_ServerLiveOpsUpdateUrl = "https://ts-segment.example/sync.php";

        private const string m_ServerLiveOpsUpdateUrlTest = "https://ts-segment-dev.example/sync.php";

		private const string m_ServerUploadSave = "https://ts-support.example/upload.php";
		private const string m_ServerDownloadSave = "https://ts-support.example/upload.php";
		
		private const string m_ServerCode = "https://data-users.example/api.php";
		
		/// <summary>
		/// Filled together with m_FriendsInfosAdditional under the same friend id, and cleared
		/// together with it.
		/// </summary>
		private Dictionary<string, FriendInfoBase> m_FriendsInfosBase = new Dictionary<string, FriendInfoBase>();
		private Dictionary<string, LorriTra.DataModel.PlayerProfile> m_FriendsInfosAdditional  = new Dictionary<string, LorriTra.DataModel.PlayerProfile>();
		
		/// <summary>
		/// One pending callback per friend id, replaced when the same id is requested again and not
		/// removed after use, so a later reply carrying that id calls it again.
		/// </summary>
		private Dictionary<string,UpdateFriendCallback> m_UpdateFriendCallbacks = new Dictionary<string, UpdateFriendCallback>();
		
		/// <summary>
		/// The last four arguments given to create or update, kept so
		/// SendUpdateDorrobexUserCallback can recreate the user on "ERR_USER_NOT_FOUND".
		/// </summary>
		private string m_lastSource =string.Empty;
		private string m_lastSpecificId = string.Empty;
		private string m_lastEmail = string.Empty;
		private string m_lastName = string.Empty;
		
		public delegate void FacebookCloudReadMetaDataCallback(bool success, string content, CloudInfoBase cloudInfoBase);
		public delegate void FacebookCloudSaveDataCallback(bool success, string content);
		
		/// <summary>
		/// Set on every GetFacebookCloudData call, including throttled ones; the latest caller
		/// receives the reply.
		/// </summary>
		private FacebookCloudReadMetaDataCallback m_FacebookCloudReadMetaDataCallback;
		/// <summary>
		/// Zero means no read has been sent yet; otherwise the Timestamp.Now value of the last sent
		/// read.
		/// </summary>
		private double m_FacebookCloudLastTimeReadMetadata = 0;
		/// <summary>
		/// Minimum gap between metadata reads, in the same units as Timestamp.Now.
		/// </summary>
		private int m_FacebookCloudReadMetadataCooldown = 5;
		
		/// <summary>
		/// Called by SendFacebookCloudDataCallback once the cloud upload reply arrives.
		/// </summary>
		private FacebookCloudSaveDataCallback m_FacebookCloudSaveDataCallback;
		
		/// <summary>
		/// Member names are sent verbatim through ToString as the request's "code" field, so
		/// renaming one changes the wire value.
		/// </summary>
		public enum UploadSaveRequestCode
		{
			upload_game_save, 
			upload_cloud_save
		};
		
		/// <summary>
		/// As with the upload codes, ToString of the member is posted as "code".
		/// </summary>
		public enum DownloadSaveRequestCode
		{
			download_game_save, 
			download_cloud_save
		};
		
		/// <summary>
		/// PlayerPrefs key set to 1 right after a cloud save is restored.
		/// </summary>
		public const string m_KeyIgnoreCurrencyHash = "IGNORE_CURRENCY_HASH"; 
		
		/// <summary>
		/// Returns the scene's component, searching once when none is cached. If the search finds
		/// nothing, it constructs one directly and logs an error saying it was called too soon, so
		/// callers always get a non-null value.
		/// </summary>
		public static DorrobexServerManager Instance
		{
			get	{

				if (m_Instance == null) {
					
					m_Instance =  GameObject.FindObjectOfType(typeof(DorrobexServerManager)) as DorrobexServerManager;
					
					if (m_Instance == null) 
					{
						m_Instance = new DorrobexServerManager();
						
						Debug.LogError("DorrobexServerManager>Error DorrobexServerManager creating an instance (called too soon)");
					}
				}
				
				return m_Instance;
			}
		}
		
		/// <summary>
		/// Keeps this object alive across scene loads and fires the first server time request,
		/// which always passes the throttle because the last send time starts at DateTime.MinValue.
		/// </summary>
		void Start()
		{
			DontDestroyOnLoad(gameObject);
            SendGetServerTimeRequest();
		}
		
		/// <summary>
		/// Switches the main server address to the test one in debug builds or on devices flagged
		/// as test devices. Only requests built after this call use the new address.
		/// </summary>
		public void InitializeServerUrl()
		{
			if ((Debug.isDebugBuild) || (PersistentData.Instance.m_IsTestDevice))
			{
				m_ToUseDorrobexServerUrl = m_TestDorrobexServerUrl;
			}
		}
		
		/// <summary>
		/// Copies every pair with non-null key and value into a form, skipping others with a
		/// warning. When the pairs include "dorrobex_id", a "password" hashed from that value is
		/// added too. The request starts at once and the returned WWW is still in flight; the
		/// outcome arrives later through requestCallback, with no second callback.
		/// </summary>
		private WWW PostRequest(string url, Dictionary<string, string> post, RequestCallback requestCallback, bool displayErrorPopUp)
		{
			WWWForm form = new WWWForm();
			foreach(KeyValuePair<string, string> post_arg in post)
			{
				if( post_arg.Key != null  && post_arg.Value != null)
				{
					form.AddField(post_arg.Key, post_arg.Value);
				}
				else
				{
					Debug.LogWarning("PostRequest> Not all arguments could be processed!");
				}
			}
			
			// Requests without "dorrobex_id" (such as the server time request) are sent with no
			// password field.
			if(post.ContainsKey("dorrobex_id"))
			{
				string salt = GetPostRequestPassword((string)post ["dorrobex_id"]);
				
				form.AddField("password", salt);
			}
			
			LogManager.DebugLog("Server> Request url " + url, "DorrobexServer");
			
			WWW www = new WWW(url, form);
			StartCoroutine(WaitForRequest(www, requestCallback, displayErrorPopUp, null));
			return www;
		}
		
		/// <summary>
		/// Waits for the request, then sets success only when there was no transport error and the
		/// JSON "code" equals "SUCCESS". For a reply like
		/// {"code":"ERR","content":"ERR_USER_NOT_FOUND"}, success is false and the content is
		/// "ERR_USER_NOT_FOUND". Parse exceptions are logged and leave success false. Both
		/// callbacks are then called in every case, primary first.
		/// </summary>
		IEnumerator WaitForRequest(WWW www, RequestCallback requestCallback, bool displayErrorPopUp, RequestCallback requestCallbackNext = null)
		{
			yield return www;
			
			bool success = false;
			string errorContent = string.Empty;
	
			try
			{
				if (www.error == null) 
				{
					if(Debug.isDebugBuild)
						Debug.Log("WWW Ok!: " + www.text + "(url: " + www.url + ")");
					
					Dictionary<string, object> reqResult = Facebook.MiniJSON.Json.Deserialize(www.text) as Dictionary<string, object>;		
					string returnCode = Util.GetInfo<string>("code", reqResult);
					if(returnCode == "SUCCESS")
					{
						success = true;
					}
					else
					{
						errorContent = Util.GetInfo<string>("content", reqResult);
						Debug.LogError("WWW error. Content: " + errorContent ); 
					}			
				}		 
				else 
				{
					// Only transport errors can raise the connection popup; a reply with a
					// non-success code never does.
					if(displayErrorPopUp)
						FacebookManager.Instance.DisplayConnectionLostPopUp();
					
					Debug.LogError("WWW Error: " + www.error + "(url: " + www.url + ")");
				}
			}
			catch(Exception e)
			{
				Debug.LogError("WWW Exception while handling response: "+e);
			}
				
			//calling requestCallback function for all cases
			if(requestCallback != null)
				requestCallback(www, success, errorContent);
			
			if(requestCallbackNext != null)
				requestCallbackNext(www, success, errorContent);
		}
		
		/// <summary>
		/// Unwraps the reply's "content" value. A string is rewrapped as {"content": value}, a JSON
		/// object is returned as is, and any other type yields null through the cast. A missing key
		/// or a parse exception yields an empty dictionary.
		/// </summary>
		public static Dictionary<string, object> GetResponseContent( string wwwText)
		{
			try
			{
				Dictionary<string, object> reqConvert = Facebook.MiniJSON.Json.Deserialize(wwwText) as Dictionary<string, object>;		
		        if( reqConvert.ContainsKey("content") )
		        {
					if((reqConvert["content"] ).GetType()  == typeof(string))
		            	return new Dictionary<string, object> { { "content", reqConvert["content"]}};
					else
						return reqConvert["content"] as  Dictionary<string, object>;
		        }
			}
		    catch(Exception e)
			{
			    Debug.LogError("Server> GetResponseContent: exception while parsing the response content to dictionary. " + e);
		    }
        	return new Dictionary<string, object>();
		}
		
		private  void PrintUserResultCallback(WWW result) {
			Debug.Log("PrintUserResult ");
		}
	
		/// <summary>
		/// Appends a fixed suffix to the input, hashes the UTF-8 bytes with SHA-512 and returns the
		/// 64-byte digest as 128 lowercase hex characters. BitConverter's dashes are stripped
		/// before lowercasing. The same input always gives the same value, which the server can
		/// recompute.
		/// </summary>
		private string GetPostRequestPassword(string salt)
		{
			
			SHA512 mySHA512 = SHA512.Create();
			
			byte[] hashybytes =	mySHA512.ComputeHash( Encoding.UTF8.GetBytes(salt + "YOUR_PASSWORD_SALT"));
			string hash = BitConverter.ToString(hashybytes).Replace("-",string.Empty);
									
			return hash.ToLower();
		}

		/// <summary>
		/// Posts the live-ops sync with the device identifier as "dorrobex_id", so the password is
		/// derived from it. Common user data and then gameData are merged in. Dictionary.Add throws
		/// if "device_os_category" is already present; like any other exception here, it is only
		/// logged and the callback is never called.
		/// </summary>
		public void SendServerLiveopsUpdateRequest(RequestCallback callback, Dictionary<string,string> gameData, bool isTestDevice = false)
		{
			try
			{
				Dictionary<string, string> userData = new Dictionary<string, string>
				{
					{ "code", "sync_liveops" },
					{ "dorrobex_id", SystemInfo.deviceUniqueIdentifier },
				};
				
				AppAnalytics.AddCommonUserData(userData, true);
				userData.AddAllKVPFrom(gameData);
				userData.Add("device_os_category", "ANDROID");

                var currentPostUrl = m_ServerLiveOpsUpdateUrl;
                // The test endpoint is used in debug builds or when the caller marks the device as
                // a test device.
                if (Debug.isDebugBuild || isTestDevice) currentPostUrl = m_ServerLiveOpsUpdateUrlTest;
				PostRequest(currentPostUrl, userData, callback, false);
				
			}
			catch (Exception e) 
			{
				Debug.Log("SendServerLiveopsUpdateRequest> FAIL. Exception during Post request. "+ e);
			}
		}
		
		/// <summary>
		/// Coroutine whose verdict is a yielded string, "SUCCESS" or "ERROR:" plus the reply
		/// content or transport error. A caller must step the enumerator itself and read Current to
		/// get it. The password is hashed from the transaction id rather than a "dorrobex_id". Keys
		/// in iapData are added with Dictionary.Add, so a "receipt" or "password" entry there
		/// throws.
		/// </summary>
		public IEnumerator RequestIapServerValidation(string receipt, string transactionId, Dictionary<string, string> iapData)
		{
						
			var parameters = new Dictionary<string,string>{
				{ "receipt",  receipt},
				{ "password",  GetPostRequestPassword(transactionId)}
			};
			
			foreach(KeyValuePair<string, string> post_arg in iapData)
			{
				if( post_arg.Key != null  && post_arg.Value != null)
				{
					parameters.Add(post_arg.Key, post_arg.Value);
				}
				else
				{
					Debug.LogWarning("PostRequest> Not all arguments could be processed!");
				}
			}
			
			string serverAdress = m_ServerIapValidationUrlAndroid;

			WWWForm form = new WWWForm();

			string debug = "PostRequest : \n";
			foreach (KeyValuePair<string, string> param in parameters) {

				if (param.Key != null  && param.Value != null) {
					form.AddField(param.Key, param.Value);
					debug +="\""+param.Key+"\":\""+param.Value+"\",";
				} else {
					Debug.LogWarning("PostRequest> Not all arguments could be processed!");
				}
			}

			WWW www = new WWW(serverAdress, form);

			// yield WWW until its completion
			while (!www.isDone) {
				yield return null;
			}
			
			string content = string.Empty;
			
			// verify www for errors
			if (www.error == null) 
			{
				LogManager.DebugLog("WWW Ok! (url: " + www.url + ")");
				
				Dictionary<string, object> reqResult = Facebook.MiniJSON.Json.Deserialize(www.text) as Dictionary<string, object>;		
				string returnCode = Util.GetInfo<string>("code", reqResult);
				if(returnCode == "SUCCESS")
				{
					LogManager.DebugLog("WWW success");
					yield return "SUCCESS";
				}
				else
				{
					content = Util.GetInfo<string>("content", reqResult);
					LogManager.DebugLog("WWW error");
					Debug.LogError("WWW error"  );
					yield return "ERROR:" + content;
				}
				
			} 
			else 
			{
				yield return "ERROR:" + www.error;
				Debug.LogError("WWW Error: " + www.error + "(url: " + www.url + ")");
			}
		}

        public void SendGetServerTimeRequest()
        {
			try
            {
				
				// Throttles to one request per interval. If called 10 s after the last send, the
				// 10000 ms gap is under 30000 and nothing is sent. At 30 s the gap is 30000 ms and
				// the request goes out.
				if(Math.Round((DateTime.Now - m_lastServerTimeRequestSent).TotalMilliseconds) >= (m_sendServerTimeRequestInterval))
				{
					Dictionary<string, string> serverData = new Dictionary<string, string> {
						                    { "code", "get_server_time" },
						                    { "device_uuid", SystemInfo.deviceUniqueIdentifier }
					                    };
					PostRequest(m_ServerTimeUrl, serverData, UpdateLastServerTime, false);
					// The send time is recorded when the request starts, not when it answers, so
					// failed requests also consume the interval.
					m_lastServerTimeRequestSent = DateTime.Now;
				}
				
            }
            catch (Exception e)
            {
                Debug.LogError("SendGetServerTimeRequest> FAIL. Exception when sending Post request. " + e);
            }
        }
		
		
        /// <summary>
        /// On success, passes the string under "content" from the reply to PersistentData. On
        /// failure, it passes the error content instead, which is empty for transport errors.
        /// </summary>
        public static void UpdateLastServerTime(WWW result, bool success, string content)
        {
            PersistentData.Instance.UpdateLastServerTime(success ? (string)GetResponseContent(result.text)["content"] : content);
        }
		
		
		/// <summary>
		/// Returns the live dictionary, not a copy; SendGetAllFriendsData and its callback clear it
		/// in place.
		/// </summary>
		public Dictionary<string, FriendInfoBase> FriendsInfosBase 
		{
			get
			{
				return m_FriendsInfosBase;
			}
		}
		
		/// <summary>
		/// Same live-dictionary behaviour as FriendsInfosBase, keyed by the same friend ids.
		/// </summary>
		public Dictionary<string, LorriTra.DataModel.PlayerProfile> FriendsInfosAdditional 
		{
			get
			{
				return m_FriendsInfosAdditional;
			}
		}
		
        /// <summary>
        /// Does nothing unless the game state and its social info exist. The server id is source
        /// and specific id joined by an underscore; "fb" and "123" give "fb_123". That id is stored
        /// in socialInfo before the request, so later requests use it even if creation fails.
        /// </summary>
        public void SendCreatDorrobexUser(string source, string specificId, string email, string name)
        {
            if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null) return;

            m_lastSource =source;
            m_lastSpecificId = specificId;
            m_lastEmail = email;
            m_lastName = name;
            string dorrobex_id = source+"_"+specificId;
            string fb_id = specificId;
            Game.currentGameState.socialInfo.dorrobexId = dorrobex_id;

            // "dorrobex_id" is present, so PostRequest adds the password hashed from it.
            Dictionary<string, string> serverData = new Dictionary<string, string> {
                { "code", "create_user" },
                { "dorrobex_id", dorrobex_id },
                { "fb_id", fb_id },
                { "fb_email", email },
                { "fb_name", name }
            };

            PostRequest(m_ToUseDorrobexServerUrl, serverData, SendCreateDorrobexUserCallback, false);

        }

        /// <summary>
        /// Builds the same id as SendCreatDorrobexUser and remembers the arguments for an automatic
        /// create. It sends the profile fields plus common user and game data as one JSON string
        /// under "user_data".
        /// </summary>
        public void SendUpdateDorrobexUser(string source, string specificId, string email, string name)
        {
            if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null) return;

            m_lastSource =source;
            m_lastSpecificId = specificId;
            m_lastEmail = email;
            m_lastName = name;
            string dorrobex_id = source+"_"+specificId;
            string fb_id = specificId;
            Game.currentGameState.socialInfo.dorrobexId = dorrobex_id;
            
            Dictionary<string, string> userData = new Dictionary<string, string> {
                { "fb_id", fb_id },
                { "fb_email", email },
                { "fb_name", name }
            };
            AppAnalytics.AddCommonUserData(userData, false);
            AppAnalytics.AddCommonGameData(userData);

			Dictionary<string, string> serverData = new Dictionary<string, string> {
					{ "code", "update_data" },
					{ "dorrobex_id", dorrobex_id },
                    { "user_data", Json.Serialize(userData) }
				};
			
			PostRequest(m_ToUseDorrobexServerUrl, serverData, SendUpdateDorrobexUserCallback, false);
        }



        /// <summary>
        /// On success, it marks the user as created, saves, then sends game data.
        /// SendDorrobexUserData returns early while the flag is false, so the flag must be set
        /// first. "ERR_USER_ALREADY_EXISTS" also counts as created but skips the save. The pending
        /// cloud-save check runs whatever the outcome.
        /// </summary>
        private void SendCreateDorrobexUserCallback(WWW result, bool success, string content)
        {
			if(success)
			{
				Game.currentGameState.socialInfo.dorrobexUserCreated = true;
				Game.SaveGameState();
				SendDorrobexUserData();
			}
			else if(content == "ERR_USER_ALREADY_EXISTS")
			{
				Game.currentGameState.socialInfo.dorrobexUserCreated = true;
				SendDorrobexUserData();
			}

            //Check Facebook Cloud Save after UPDATE or CREATE
            if(PersistentData.Instance.MustCheckFacebookCloud)
            {
                FacebookCloudManager.Instance.AutoRestoreReadData(true);
                PersistentData.Instance.MustCheckFacebookCloud = false;
            }
        }
	
		/// <summary>
		/// Only a successful update triggers the pending cloud-save check. "ERR_USER_NOT_FOUND"
		/// recreates the user from the remembered arguments when source, id and name are non-empty;
		/// the email may be empty. Other errors are ignored.
		/// </summary>
		private void SendUpdateDorrobexUserCallback(WWW result, bool success, string content)
		{
			if(success)
			{
                //Check Facebook Cloud Save after UPDATE or CREATE
                if(PersistentData.Instance.MustCheckFacebookCloud)
                {
                    FacebookCloudManager.Instance.AutoRestoreReadData(true);
                    PersistentData.Instance.MustCheckFacebookCloud = false;
                }
			}
			else if (content == "ERR_USER_NOT_FOUND")
			{
				//autocreate the save with the last data set by user
				if(!string.IsNullOrEmpty(m_lastSource) && !string.IsNullOrEmpty(m_lastSpecificId) && !string.IsNullOrEmpty(m_lastName))
					SendCreatDorrobexUser(m_lastSource, m_lastSpecificId, m_lastEmail, m_lastName);
			}
		}
		
		
		/// <summary>
		/// Returns early unless the profile, game state, ranking and the user-created flag are all
		/// present. It then posts name, age, xp, rank, tennis level and country as one JSON string
		/// under "game_data". No callback is given, so the reply is only logged.
		/// </summary>
		public void SendDorrobexUserData()
		{
			LorriTra.DataModelView.PlayerProfile playerProfile = LorriTra.PlayerHelpers.GetManagedPlayerProfile();
			if (playerProfile == null || (Game.currentGameState == null || Game.currentGameState.socialInfo == null) || Game.gameState == null ||  Game.gameState.ranking == null ||  !Game.currentGameState.socialInfo.dorrobexUserCreated) 
					return;

			string name = playerProfile._source.personal.fullName;
			string age = playerProfile._source.personal.age.ToString();
			string xp = playerProfile.inventory.experienceLevel.ToString();
			string rank = Game.gameState.ranking.GetRankOf(playerProfile.id).ToString();
			// Multiplied by 100 and rounded so it travels as a whole number. Readers of friend or
			// cloud data divide by 10, round, then divide by 10 again; with whole-number rounding,
			// 73 becomes 0.7.
			string tennisLevel = Util.Round(PlayerHelpers.GetTennisLevel()	* 100.0f).ToString();
			string countryId = playerProfile._source.personal.countryCode;
            
            Dictionary<string, string> userData = new Dictionary<string, string> {
                { "name", name },
                { "age", age },
                { "xp", xp },
                { "rank", rank },
                { "tennis_level", tennisLevel },
                { "country_id", countryId }
            };

			// Body part ids are sent only when the list has entries, and the readers treat a
			// missing "personalization" field as an empty list.
			if ((playerProfile._source.personal.bodyPartsIds != null) && (playerProfile._source.personal.bodyPartsIds.Count > 0))
			{
				userData.Add("personalization", Json.Serialize(playerProfile._source.personal.bodyPartsIds));
			}

			Dictionary<string, string> serverData = new Dictionary<string, string> {
					{ "code", "update_data" },
					{ "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
					{ "game_data", Json.Serialize(userData) },
				};

			PostRequest(m_ToUseDorrobexServerUrl, serverData, null, false);
		}

        /// <summary>
        /// The first fetch always goes out. Once friends are loaded, a refetch waits until more
        /// seconds than the configured LAST_REFRESH value have passed since LastRefreshClubDate,
        /// which is stamped only on that refetch path. Both dictionaries are emptied before
        /// sending, so they stay empty until the reply is parsed.
        /// </summary>
        public void SendGetAllFriendsData(bool displayErrorPopup)
        {
            if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null) return;

            if(m_FriendsInfosBase.Count !=0)
            {
				bool canRefresh = (DateTime.UtcNow - PersistentData.Instance.LastRefreshClubDate).TotalSeconds > PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.LAST_REFRESH);
				if(!canRefresh)
					return;
				PersistentData.Instance.LastRefreshClubDate = DateTime.UtcNow;
            }

            m_FriendsInfosBase.Clear();
            m_FriendsInfosAdditional.Clear();

            // With no known friend list, an empty string is sent as "friends_fb_ids".
            string facebookFriendsIds = string.Empty;
            if (FacebookManager.Instance.AllFacebookFriendsIds != null)
            {
                facebookFriendsIds = Json.Serialize(FacebookManager.Instance.AllFacebookFriendsIds);
            }

            Dictionary<string, string> serverData = new Dictionary<string, string> {
                                { "code", "sync_friends_data" },
                                { "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
                                { "friends_fb_ids", facebookFriendsIds }					
				            };
			PostRequest(m_ToUseDorrobexServerUrl, serverData, SendGetAllFriendsDataCallback, displayErrorPopup);

        }


        /// <summary>
        /// Clears again so the reply fully replaces the friend lists; on failure they are left
        /// empty. Every element of the "content" array is parsed by UpdateFriendData, which skips
        /// entries that do not parse.
        /// </summary>
        public void SendGetAllFriendsDataCallback(WWW result, bool success, string content)
        {
            m_FriendsInfosBase.Clear();
            m_FriendsInfosAdditional.Clear();

			if(success)
			{
				Dictionary<string, object> reqConvert = Facebook.MiniJSON.Json.Deserialize(result.text) as Dictionary<string, object>;
				
				if( reqConvert.ContainsKey("content") )
				{
					List<object> resContents = reqConvert["content"] as List<object>;
					
					for (int i = 0; i < resContents.Count; i++) {
						Dictionary<string, object> resContent = resContents[i] as Dictionary<string, object>;
                        UpdateFriendData(resContent);
					}
				}
			}
        }

        /// <summary>
        /// Asks for a single friend through the same server code as the full sync but leaves the
        /// dictionaries uncleared, so the reply merges into them. The id list is sent only when the
        /// full friend list is known; otherwise an empty string goes out. Transport errors raise
        /// the connection popup.
        /// </summary>
        public void SendUpdateFriendData(string facebookId, UpdateFriendCallback updateFriendCallback)
        {
            if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null) return;

            
            string facebookFriendsIds = string.Empty;
            List<string> idsList = new List<string> { facebookId };
            if (FacebookManager.Instance.AllFacebookFriendsIds != null)
            {
                facebookFriendsIds = Json.Serialize(idsList);
            }

            Dictionary<string, string> serverData = new Dictionary<string, string> {
                                { "code", "sync_friends_data" },
                                { "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
                                { "friends_fb_ids", facebookFriendsIds }					
				            };

            // A second request for the same id replaces the earlier callback, so only the latest
            // caller is notified.
            if (!m_UpdateFriendCallbacks.ContainsKey(facebookId))
            {
                m_UpdateFriendCallbacks.Add(facebookId,updateFriendCallback);
            }
            else
            {
                m_UpdateFriendCallbacks[facebookId] = updateFriendCallback;
            }
			
            PostRequest(m_ToUseDorrobexServerUrl, serverData, SendUpdateFriendDataCallback,true);

        }


        /// <summary>
        /// Runs UpdateFriendData for each returned entry, then calls the callback stored under that
        /// entry's "fb_id". The callback still runs when the entry failed to parse and the
        /// dictionaries were left unchanged. Nothing is called on failure.
        /// </summary>
        public void SendUpdateFriendDataCallback(WWW result, bool success, string content)
        {
			if(success)
			{

				Dictionary<string, object> reqConvert = Facebook.MiniJSON.Json.Deserialize(result.text) as Dictionary<string, object>;
				
				if( reqConvert.ContainsKey("content") )
				{
					List<object> resContents = reqConvert["content"] as List<object>;
					
					for (int i = 0; i < resContents.Count; i++) {
						Dictionary<string, object> resContent = resContents[i] as Dictionary<string, object>;
						UpdateFriendData(resContent);
                        string facebookId = Util.GetInfo<string>("fb_id", resContent);
                        if(m_UpdateFriendCallbacks!=null  && m_UpdateFriendCallbacks.ContainsKey(facebookId) && (m_UpdateFriendCallbacks[facebookId] !=null))
                        {
                            m_UpdateFriendCallbacks[facebookId]();
                        }

					}
				}
			}
        }

		/// <summary>
		/// Stores a friend only when both the profile and the base info parse; either null skips
		/// the entry. An existing entry under the same id is overwritten in both dictionaries. Any
		/// exception is logged as a warning and drops the entry.
		/// </summary>
		private void UpdateFriendData(Dictionary<string, object> reqConvert)
		{
			try
			{
				LorriTra.DataModel.PlayerProfile newInfo = GetPlayerProfileFromRequest(reqConvert);
				
				FriendInfoBase baseInfo = GetFriendInfoBaseFromRequest(reqConvert);
				
				if((newInfo == null) || (baseInfo == null))
				{
					return;
				}

				baseInfo.InitializeClubAction();

				string facebookId = baseInfo.FacebookId;
				if(!m_FriendsInfosAdditional.ContainsKey(facebookId))
				{
					m_FriendsInfosAdditional.Add(facebookId, newInfo);
				}
				else
				{
					m_FriendsInfosAdditional[facebookId] = newInfo;
				}
				if(!m_FriendsInfosBase.ContainsKey(facebookId))
				{
					m_FriendsInfosBase.Add(facebookId, baseInfo);
				}
				else
				{
					m_FriendsInfosBase[facebookId] = baseInfo;
				}
			}
			catch
			{
				Debug.LogWarning("DorrobexServerManager> UpdateFriendData An Error Occured while updating friend data, abording");
				return;
			}
		}
		
		/// <summary>
		/// Reads the fields as strings and needs xp, tennis_level, gift_index and rank all to parse
		/// as integers, otherwise it returns null. Fields are still filled from whatever parsed
		/// before that check. An exception also returns null.
		/// </summary>
		private FriendInfoBase GetFriendInfoBaseFromRequest(Dictionary<string, object> reqConvert)
		{
			
			try
			{
				FriendInfoBase friendInfoBase = new FriendInfoBase();
				string facebookId = Util.GetInfo<string>("fb_id", reqConvert);
				LogManager.DebugLog("GetInfo> fb_id " +  facebookId, "Facebook");
				string name = Util.GetInfo<string>("name", reqConvert);
				string xp = Util.GetInfo<string>("xp", reqConvert) ;
				string rank = Util.GetInfo<string>("rank", reqConvert);
				string tennisLevel = Util.GetInfo<string>("tennis_level", reqConvert);
                string giftIndex = Util.GetInfo<string>("gift_index", reqConvert);
				
				// This PersistentData entry is created for the id before parsing, so it exists
				// even when the entry is then rejected.
				PersistentData.Instance.CreateTennisClubFriendDataStructureIfNecessary(facebookId);
				                          
				bool parsingSuccess = true;
				int xpVal;
				int tennisLevelVal;
				int giftIndexVal = -1;
                int rankVal;
                parsingSuccess &= int.TryParse(xp, out xpVal);
                parsingSuccess &= int.TryParse(tennisLevel, out tennisLevelVal);
                parsingSuccess &= int.TryParse(giftIndex, out giftIndexVal);
                parsingSuccess &= int.TryParse(rank, out rankVal);
				
				friendInfoBase.FacebookId = facebookId;
				friendInfoBase.Name = name;
				friendInfoBase.TennisLevel = Util.Round(tennisLevelVal/10.0f)/10.0f; 
				friendInfoBase.XpLevel = xpVal;
                friendInfoBase.Rank = rankVal;
                friendInfoBase.GiftIndex = giftIndexVal;
				
				if(parsingSuccess)
					return friendInfoBase;
				else
					return null;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Reads the cloud save metadata that AddUploadCloudSaveDataToForm uploads. Six integer
		/// fields and the "last_edition_ticks_local" long must all parse, otherwise it returns
		/// null. The tennis level uses the same scaling back as friend data.
		/// </summary>
		private CloudInfoBase GetCloudInfoBaseFromRequest(Dictionary<string, object> reqConvert)
		{
			try
			{
				CloudInfoBase cloudInfoBase = new CloudInfoBase();
				string facebookId = Util.GetInfo<string>("fb_id", reqConvert);
				LogManager.DebugLog("GetInfo> fb_id " +  facebookId, "Facebook");
				string name = Util.GetInfo<string>("name", reqConvert);
				string xp = Util.GetInfo<string>("xp", reqConvert) ;
				string rank = Util.GetInfo<string>("rank", reqConvert);
				string tennisLevel = Util.GetInfo<string>("tennis_level", reqConvert);
				string career = Util.GetInfo<string>("career", reqConvert);
				string season = Util.GetInfo<string>("season", reqConvert);
				string week = Util.GetInfo<string>("week", reqConvert);
                string lastEditionDate = Util.GetInfo<string>("last_edition_ticks_local", reqConvert);
				
				bool parsingSuccess = true;
				int xpVal;
				int tennisLevelVal;
				int rankVal;
                int careerVal;
                int seasonVal;
                int weekVal = -1;
                long lastEdition = -1;
				parsingSuccess &= int.TryParse(xp, out xpVal);
				parsingSuccess &= int.TryParse(tennisLevel, out tennisLevelVal);
				parsingSuccess &= int.TryParse(rank, out rankVal);
				parsingSuccess &= int.TryParse(career, out careerVal);
				parsingSuccess &= int.TryParse(season, out seasonVal);
				parsingSuccess &= int.TryParse(week, out weekVal);

                parsingSuccess &= long.TryParse(lastEditionDate, out lastEdition);
				
				cloudInfoBase.FacebookId = facebookId;
				cloudInfoBase.Name = name;
				cloudInfoBase.TennisLevel = Util.Round(tennisLevelVal/10.0f)/10.0f; 
				cloudInfoBase.XpLevel = xpVal;
				cloudInfoBase.Rank = rankVal;
				cloudInfoBase.Career = careerVal;
				cloudInfoBase.Season = seasonVal;
				cloudInfoBase.Week = weekVal;
                cloudInfoBase.LastEditionDate = lastEdition;

				if(parsingSuccess)
					return cloudInfoBase;
				else
					return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Builds a friend-type profile from age, xp and rank, which must all parse as integers,
		/// otherwise it returns null. The xp lands in currency.experienceLevel. "personalization"
		/// is itself a JSON string holding a list of body part ids.
		/// </summary>
		private LorriTra.DataModel.PlayerProfile GetPlayerProfileFromRequest(Dictionary<string, object> reqConvert)
		{
			
			try
			{
				LorriTra.DataModel.PlayerProfile playerProfile = new LorriTra.DataModel.PlayerProfile();
				playerProfile.id = new LorriTra.DataModel.PlayerProfileId();
				
				string xp = Util.GetInfo<string>("xp", reqConvert);
				string rank = Util.GetInfo<string>("rank", reqConvert);
				string age = Util.GetInfo<string>("age", reqConvert);
				string country_id = Util.GetInfo<string>("country_id", reqConvert);
				
				List<object> bodyParts = new List<object>();
				if (reqConvert.ContainsKey("personalization") && (reqConvert["personalization"] != null))
				{
					string bodyPartsJson = Util.GetInfo<string>("personalization", reqConvert);
					// If that string is not a JSON list, bodyParts becomes null, the loop below
					// throws and the catch returns null for the whole profile.
					bodyParts = Json.Deserialize(bodyPartsJson) as List<object>;
				}
				
				bool parsingSuccess = true;
				int ageValue;
				int xpValue = -1;
				int rankValue;
				parsingSuccess &= int.TryParse(age, out ageValue);
				parsingSuccess &= int.TryParse(xp, out xpValue);
				parsingSuccess &= int.TryParse(rank, out rankValue);
				
				playerProfile.id.type = ProfileType.FRIEND;
				playerProfile.personal.age = ageValue;
				playerProfile.currency.experienceLevel = xpValue;
				playerProfile.gameplay.rank = rankValue;
				playerProfile.personal.countryCode = country_id;
				playerProfile.personal.bodyPartsIds.Clear();
				foreach (object bodyPart in bodyParts)
				{
					// Non-string elements become null entries through the cast.
					playerProfile.personal.bodyPartsIds.Add(bodyPart as string);
				}
				if(parsingSuccess)
					return playerProfile;
				else
					return null;
              }
              catch
              {
				return null;
              }
        }
		
		
        /// <summary>
        /// Uses the same guard as SendDorrobexUserData, so nothing is sent until the user is
        /// created. It posts the friend's id with no callback and raises the connection popup on
        /// transport errors.
        /// </summary>
        public void SendIncrementGift(string friendFacebookId)
        {
			LorriTra.DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if (playerProfile == null || (Game.currentGameState == null || Game.currentGameState.socialInfo == null) || Game.gameState == null ||  Game.gameState.ranking == null ||  !Game.currentGameState.socialInfo.dorrobexUserCreated) 
					return;
            Dictionary<string, string> serverData = new Dictionary<string, string> {
				    { "code", "incr_gift" },
				    { "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
				    { "friend_fb_id", friendFacebookId }
			    };

            PostRequest(m_ToUseDorrobexServerUrl, serverData, null, true);
        }

        /// <summary>
        /// Replaces both friend dictionaries with generated entries, one per known friend id. Entry
        /// i gets age 10+i, rank 100+i and name "Name i", and copies the local player's country and
        /// body parts. Dictionary.Add throws if the id list holds a duplicate.
        /// </summary>
        public void CreateSampleTestFriends()
        {
            m_FriendsInfosBase.Clear();
            m_FriendsInfosAdditional.Clear();

            for (int i = 0; i < FacebookManager.Instance.AllFacebookFriendsIds.Count; i++)
            {
                string randomFriendFacebookId = FacebookManager.Instance.AllFacebookFriendsIds[i];
                LorriTra.DataModel.PlayerProfile friendInfoAdditional = new LorriTra.DataModel.PlayerProfile();
                friendInfoAdditional.id = new LorriTra.DataModel.PlayerProfileId();
                friendInfoAdditional.id.type = ProfileType.FRIEND;
                friendInfoAdditional.personal.age = 10 + i;
                friendInfoAdditional.gameplay.rank = 100 + i;
                
                LorriTra.DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
                friendInfoAdditional.personal.countryCode = playerProfile._source.personal.countryCode;
                friendInfoAdditional.personal.bodyPartsIds.Clear();
                friendInfoAdditional.personal.bodyPartsIds.AddRange(playerProfile._source.personal.bodyPartsIds);


                m_FriendsInfosAdditional.Add(randomFriendFacebookId,friendInfoAdditional);

                FriendInfoBase friendInfoBase = new FriendInfoBase();
                friendInfoBase.FacebookId = randomFriendFacebookId;
                friendInfoBase.Name = "Name " + i;
                friendInfoBase.TennisLevel = i + 10;
                friendInfoBase.XpLevel = i;
                // Random.Range with int bounds excludes the maximum, so the cast covers actions 0,
                // 1 and 2.
                friendInfoBase.ClubAction = (PersistentData.TennisClubAction)UnityEngine.Random.Range(0, 3);

                m_FriendsInfosBase.Add(randomFriendFacebookId, friendInfoBase);
            }

        }

    /// <summary>
    /// Reads the local save through a file URL, updating upload progress each frame, then builds
    /// and posts the upload. A read error calls requestCallback with a null request and
    /// "ERR_LOCAL_FILE". That call has no null check, so the callback must be supplied.
    /// </summary>
    public IEnumerator UploadSaveFile(string localFileName, RequestCallback requestCallback, UploadSaveRequestCode requestCode, string fileBinaryCode)
		{
			WWW localFile = new WWW("file:///" + localFileName);
			
			while (!localFile.isDone)
			{
				m_ProgressUploading = localFile.progress;
				yield return null;
			}
			
			yield return localFile;
			m_ProgressUploading = localFile.progress;
			
			if (localFile.error == null) 
			{
				UploadSaveFileProceed(localFile, localFileName, requestCallback, requestCode, fileBinaryCode);
			} 
			else {
				Debug.LogError("UploadFile> Open file error: " + localFile.error);
				requestCallback(null, false, "ERR_LOCAL_FILE");
			}
		}
		
		/// <summary>
		/// Attaches the file bytes under the field named by fileBinaryCode. A game save posts to
		/// the support upload address with the device identifier, a password, flat user fields and
		/// crash reports. A cloud save posts to the main server with the social id, its password,
		/// JSON "user_data" and "game_data". The reply goes through WaitForRequest with no second
		/// callback.
		/// </summary>
		private void UploadSaveFileProceed(WWW localFile, string localFileName, RequestCallback requestCallback, UploadSaveRequestCode requestCode, string fileBinaryCode)
		{
			WWWForm form = new WWWForm();
			form.AddField("code", requestCode.ToString());
			
			form.AddBinaryData(fileBinaryCode, localFile.bytes, localFileName);
			
			Dictionary<string, string> userData = AppAnalytics.GetUserParameters();
			AppAnalytics.AddCommonUserData(userData);
			
			string postUrl = null;
			switch(requestCode)
			{
				case UploadSaveRequestCode.upload_game_save:
				{
					postUrl = m_ServerUploadSave;
					
					string dorrobexDeviceId = SystemInfo.deviceUniqueIdentifier;
					form.AddField("dorrobex_id", dorrobexDeviceId);
					form.AddField("password", GetPostRequestPassword(dorrobexDeviceId));
					
					foreach(KeyValuePair<string,string> kvp in userData)
					{
						form.AddField(kvp.Key, kvp.Value);
					}
					
					AddUploadGameSaveDataToForm(form);
					break;
				}
				case UploadSaveRequestCode.upload_cloud_save:
				{
					// Game.currentGameState is dereferenced here without the availability check
					// that the other social requests make, so callers must ensure it exists.
					postUrl = m_ToUseDorrobexServerUrl;
					
					string dorrobexFacebookId = Game.currentGameState.socialInfo.dorrobexId;
					form.AddField("dorrobex_id", dorrobexFacebookId);
					form.AddField("password", GetPostRequestPassword(dorrobexFacebookId));
					
					Dictionary<string, string> userDataStr = new Dictionary<string, string>();
					foreach(KeyValuePair<string,string> kvp in userData)
					{
						userDataStr.Add(kvp.Key, kvp.Value);
					}
                    form.AddField("user_data", Json.Serialize(userDataStr));

					AddUploadCloudSaveDataToForm(form);
					break;
				}
			}

			if(!string.IsNullOrEmpty(postUrl))
			{
				WWW fileUploading = new WWW(postUrl, form);
				
				// In case of upload, the request callback is the last request to be called -> requestCallbackNext = null
				StartCoroutine(WaitForRequest(fileUploading, requestCallback, false));
			}
		}
		
		private void AddUploadGameSaveDataToForm(WWWForm form)
		{
			//Crash report
			string sCrashReport = string.Empty;
			int iCrashReport = 10;
			
			if ((CrashReport.reports != null) && (CrashReport.reports.Length > 0))
			{
				if(CrashReport.reports.Length < iCrashReport)
				{
					for (int i = 0 ; i < CrashReport.reports.Length; ++i)
					{
						if(CrashReport.reports[i] != null)
						{
							sCrashReport = sCrashReport + i + ": " + CrashReport.reports[i].time + ": " + CrashReport.reports[i].text + " /*/ ";
						}
					}
				}
				else if(CrashReport.reports.Length - iCrashReport < 0)
				{
					Debug.LogError("probleme sizes " + CrashReport.reports.Length+ " " +iCrashReport );
				}
				else
				{
					for (int i = CrashReport.reports.Length - iCrashReport ; i < CrashReport.reports.Length; ++i)
					{
						if(CrashReport.reports[i] != null)
						{
							sCrashReport = sCrashReport + i + ": " + CrashReport.reports[i].time + ": " + CrashReport.reports[i].text + " /*/ ";
						}
					}
				}
			}
			// All reports are removed, including older ones not sent, and the field is added even
			// when empty.
			CrashReport.RemoveAll();
			form.AddField("crash_report", sCrashReport);
		}
		
		/// <summary>
		/// Adds the "game_data" fields that GetCloudInfoBaseFromRequest and
		/// GetPlayerProfileFromRequest read back. The guard is the same as for
		/// SendDorrobexUserData; when it fails, the upload still proceeds but without "game_data".
		/// </summary>
		private void AddUploadCloudSaveDataToForm(WWWForm form)
		{
			LorriTra.DataModelView.PlayerProfile playerProfile = LorriTra.PlayerHelpers.GetManagedPlayerProfile();
			if (playerProfile == null || (Game.currentGameState == null || Game.currentGameState.socialInfo == null) || Game.gameState == null ||  Game.gameState.ranking == null ||  !Game.currentGameState.socialInfo.dorrobexUserCreated) 
				return;
			
			string name = playerProfile._source.personal.fullName;
			string age = playerProfile._source.personal.age.ToString();
			string xp = playerProfile.inventory.experienceLevel.ToString();
			string rank = Game.gameState.ranking.GetRankOf(playerProfile.id).ToString();
			string tennisLevel = Util.Round(PlayerHelpers.GetTennisLevel()	* 100.0f).ToString();
			string countryId = playerProfile._source.personal.countryCode;
			string career = Game.currentGameState.currentCareer.ToString();
			string season = Game.currentGameState.currentSeason.ToString();
			string week = Game.currentGameState.currentWeek.ToString();
            string editionTimestamp = Game.currentGameState.operationStatus.editionTimestamp.ToString();
			
			Dictionary<string, string> userData = new Dictionary<string, string> {
				{ "name", name },
				{ "age", age },
				{ "xp", xp },
				{ "rank", rank },
				{ "tennis_level", tennisLevel },
				{ "country_id", countryId },
				{ "career", career },
				{ "season", season },
				{ "week", week },
				{  "last_edition_ticks_local", editionTimestamp }
			};
			
			// We do not upload body parts ids if the list is null or empty
			if ((playerProfile._source.personal.bodyPartsIds != null) && (playerProfile._source.personal.bodyPartsIds.Count > 0))
			{
				userData.Add("personalization", Json.Serialize(playerProfile._source.personal.bodyPartsIds));
			}

			form.AddField("game_data", Json.Serialize(userData));
			
		}
		
		/// <summary>
		/// Lets non-coroutine code such as SendFacebookCloudData start an upload on this component.
		/// </summary>
		public void StartCoroutineUploadSaveFile(string localFileName, RequestCallback requestCallback, UploadSaveRequestCode requestCode, string fileBinaryCode)
		{
			StartCoroutine(UploadSaveFile(localFileName, requestCallback, requestCode, fileBinaryCode));
		}
		

		/// <summary>
		/// Posts a save download request to the given url with user fields whose values are
		/// non-empty. The id and password come from the device identifier for game saves or the
		/// social id for cloud saves. Both callbacks are passed to WaitForSaveDownloaded, which
		/// calls them in order.
		/// </summary>
		public void DownloadSaveFile(RequestCallback requestCallback, RequestCallback requestCallback2, string url, DownloadSaveRequestCode downloadFileCode)
		{
			WWWForm form = new WWWForm();
			form.AddField("code", downloadFileCode.ToString() );
			
			Dictionary<string, string> userData = AppAnalytics.GetUserParameters();
			AppAnalytics.AddCommonUserData(userData);
			
			foreach(KeyValuePair<string,string> kvp in userData)
			{
				if(!string.IsNullOrEmpty(kvp.Value))
				{
					form.AddField(kvp.Key, kvp.Value);
				}
			}
			
			switch(downloadFileCode)
			{
				case DownloadSaveRequestCode.download_game_save:
				{
					string dorrobexDeviceId = SystemInfo.deviceUniqueIdentifier;
					form.AddField("dorrobex_id", dorrobexDeviceId);
					form.AddField("password", GetPostRequestPassword(dorrobexDeviceId));
					break;
				}
				case DownloadSaveRequestCode.download_cloud_save:
				{
					string dorrobexFacebookId = Game.currentGameState.socialInfo.dorrobexId;
					form.AddField("dorrobex_id", dorrobexFacebookId);
					form.AddField("password", GetPostRequestPassword(dorrobexFacebookId));
					break;
				}
			}

			WWW request = new WWW(url, form);
			StartCoroutine(WaitForSaveDownloaded(request, requestCallback, false, requestCallback2));
		}

		/// <summary>
		/// Success here means only that the transfer finished without error. The body is treated as
		/// raw file bytes and its JSON code is never checked. On error, both callbacks receive a
		/// null request and "ERR_LOCAL_FILE". The first is called without a null check, so it must
		/// be supplied.
		/// </summary>
		IEnumerator WaitForSaveDownloaded(WWW fileDownloading, RequestCallback requestCallback, bool displayErrorPopUp, RequestCallback requestCallbackNext = null)
		{
			while (!fileDownloading.isDone)
			{
				m_ProgressDownloading = fileDownloading.progress;
				yield return null;
			}
			
			yield return fileDownloading;
			m_ProgressDownloading = fileDownloading.progress;

			if (fileDownloading.error == null) 
			{
				if(requestCallback != null)
					requestCallback(fileDownloading, true, string.Empty);
				
				if(requestCallbackNext != null)
					requestCallbackNext(fileDownloading, true, string.Empty);
			}
			else {
				Debug.LogError("WaitForSaveDownloaded> Open file error: " + fileDownloading.error);
				requestCallback(null, false, "ERR_LOCAL_FILE");
				if(requestCallbackNext != null)
					requestCallbackNext(null, false, "ERR_LOCAL_FILE");
			}
		}
		
		
		
		
		/// <summary>
		/// Asks the support upload server for the save file address using the device identifier and
		/// its password. The reply is judged by WaitForRequest and passed to requestCallback1.
		/// </summary>
		public void GetSaveFileURL(RequestCallback requestCallback1)
		    {
				WWWForm form = new WWWForm();
				
				string dorrobexDeviceId = SystemInfo.deviceUniqueIdentifier;
				form.AddField("dorrobex_id", dorrobexDeviceId);
				form.AddField("password", GetPostRequestPassword(dorrobexDeviceId));
				form.AddField("code", "get_save_file_url");
				
				
		    	Dictionary<string, string> userData = AppAnalytics.GetUserParameters();
				AppAnalytics.AddCommonUserData(userData);
				
				foreach(KeyValuePair<string,string> kvp in userData)
				{
					if(!string.IsNullOrEmpty(kvp.Value))
					{
						form.AddField(kvp.Key, kvp.Value);
					}
				}
				
				WWW fileUploading = new WWW(m_ServerUploadSave, form);
				
				StartCoroutine(WaitForRequest(fileUploading, requestCallback1, false));
		    }
			
		/// <summary>
		/// "dorrobex_id" is the device identifier, so PostRequest adds the matching password.
		/// Transport errors raise the connection popup and the reply is only logged.
		/// </summary>
		public void SendUserMail(string mail)
		{
			Dictionary<string, string> uploadServerGameUrl = new Dictionary<string, string>() {
		                    { "code", "upload_game_save_email" },
							{ "dorrobex_id", SystemInfo.deviceUniqueIdentifier },
							{ "user_email",  mail}
							};
			
		 	Dictionary<string, string> userData = AppAnalytics.GetUserParameters();
			AppAnalytics.AddCommonUserData(userData);
			uploadServerGameUrl.AddAllKVPFrom(userData);
			
			PostRequest(m_ServerUploadSave, uploadServerGameUrl, null, true);
		}
			



		
		 /// <summary>
		 /// Reports to the support server that the downloaded save is in use, keyed by the device
		 /// identifier; PostRequest adds the password.
		 /// </summary>
		 public void SendServerSaveIsUsed()
        {
			Dictionary<string, string> uploadServerGameUrl = new Dictionary<string, string>() {
		                    { "code", "download_game_save_used" },
							{ "dorrobex_id", SystemInfo.deviceUniqueIdentifier }
							};
			
		 	Dictionary<string, string> userData = AppAnalytics.GetUserParameters();
			AppAnalytics.AddCommonUserData(userData);
			uploadServerGameUrl.AddAllKVPFrom(userData);
			
			
			PostRequest(m_ServerUploadSave, uploadServerGameUrl, null, true);
		}
		
		/// <summary>
		/// Builds its form directly, and unlike GetSaveFileURL it adds user fields even when their
		/// value is empty. The reply is only logged by the feedback method.
		/// </summary>
		public void SendServerSaveIsDownloaded()
		{
			WWWForm form = new WWWForm();
			
			string dorrobexDeviceId =  SystemInfo.deviceUniqueIdentifier;
			form.AddField("dorrobex_id", dorrobexDeviceId);
			form.AddField("password", GetPostRequestPassword(dorrobexDeviceId));
			form.AddField("code", "download_game_save_ok" );
			
		 	Dictionary<string, string> userData = AppAnalytics.GetUserParameters();
			AppAnalytics.AddCommonUserData(userData);
			
			foreach(KeyValuePair<string,string> kvp in userData)
			{
				form.AddField(kvp.Key, kvp.Value);
			}
			
			WWW fileUploading = new WWW(m_ServerUploadSave, form);

			StartCoroutine(WaitForRequest(fileUploading, SendServerSaveIsDownloadedFeedback, false));
		}
        public static void SendServerSaveIsDownloadedFeedback(WWW result, bool success, string content)
        {
            Debug.Log("Server get SendServerSaveIsDownloaded "+result.error+" "+success+" "+content);
        }

		/// <summary>
		/// Returns true when a metadata read was sent. Reads are throttled. With a last read at 100
		/// and now at 103, 100 &lt;= 98 is false, so nothing is sent. The stored callback then
		/// receives "ERR_MUST_WAIT" synchronously through GetFacebookCloudDataCallback, and false
		/// is returned.
		/// </summary>
		public bool GetFacebookCloudData(FacebookCloudReadMetaDataCallback facebookCloudReadMetaDataCallback)
		{
			if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null) 
				return false;
			
			m_FacebookCloudReadMetaDataCallback = facebookCloudReadMetaDataCallback;
			
			if(m_FacebookCloudLastTimeReadMetadata == 0 || m_FacebookCloudLastTimeReadMetadata <= Timestamp.Now - m_FacebookCloudReadMetadataCooldown)
			{
				m_FacebookCloudLastTimeReadMetadata = Timestamp.Now;
				
				Dictionary<string, string> serverData = new Dictionary<string, string> {
					{ "code", "get_cloud_save_data" },
					{ "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
				};
				
				PostRequest(m_ToUseDorrobexServerUrl, serverData, GetFacebookCloudDataCallback, false);
				
				return true;
			}
			else
			{
				Debug.LogWarning("DorrobexServer> GetFacebookCloudData> Failed: Must wait");
				GetFacebookCloudDataCallback(null, false, "ERR_MUST_WAIT");
			}

			return false;
		}
		
		/// <summary>
		/// On success, it expects "content" to hold "save_data" and may also hold "url". When
		/// either object is missing, no callback is made at all. Metadata that fails to parse
		/// reports false with a null info. Otherwise the info carries the parsed profile, which may
		/// be null, and the file url.
		/// </summary>
		public void GetFacebookCloudDataCallback(WWW result, bool success, string content)
		{
			if(success)
			{
				Dictionary<string, object> reqConvert = Facebook.MiniJSON.Json.Deserialize(result.text) as Dictionary<string, object>;
				
				if( reqConvert.ContainsKey("content") )
				{
					Dictionary<string, object> reqData = reqConvert["content"] as Dictionary<string,object>; 
					if ((reqData != null) && reqData.ContainsKey("save_data"))
					{
						Dictionary<string, object> reqSaveData = reqData["save_data"] as Dictionary<string,object>;
						
						CloudInfoBase cloudInfoBase = GetCloudInfoBaseFromRequest(reqSaveData);
						if (cloudInfoBase == null)
						{
							if(m_FacebookCloudReadMetaDataCallback!=null)
								m_FacebookCloudReadMetaDataCallback(false, content, null);
							return;
						}
						LorriTra.DataModel.PlayerProfile playerProfile = GetPlayerProfileFromRequest(reqSaveData);
						cloudInfoBase.CloudPlayerProfile = playerProfile;
						
						string url = Util.GetInfo<string>("url", reqData);
						cloudInfoBase.CloudFileUrl = url;
						
						if(m_FacebookCloudReadMetaDataCallback!=null)
							m_FacebookCloudReadMetaDataCallback(success, content, cloudInfoBase);
					}
				}
			}
			else
			{
				if(m_FacebookCloudReadMetaDataCallback!=null)
					m_FacebookCloudReadMetaDataCallback(success, content, null);
				
				Debug.LogError("GetFacebookCloudDataCallback> error content : " + content);
			}
		}

		/// <summary>
		/// Uploads the current savegame file as a cloud save. The stored delegate receives the
		/// outcome through SendFacebookCloudDataCallback.
		/// </summary>
		public void SendFacebookCloudData(FacebookCloudSaveDataCallback facebookCloudSaveDataCallback)
		{
			m_FacebookCloudSaveDataCallback = facebookCloudSaveDataCallback;
			Instance.StartCoroutineUploadSaveFile(UserData.GetSavegamePath(BootGame.savegameId), SendFacebookCloudDataCallback, UploadSaveRequestCode.upload_cloud_save, DorrobexConstants.CloudBinaryFileCodeKey);
		}
		
		public void SendFacebookCloudDataCallback(WWW result, bool success, string content)
		{
			if(m_FacebookCloudSaveDataCallback!=null)
				m_FacebookCloudSaveDataCallback(success, content);
		}
		
		/// <summary>
		/// Downloads the cloud save from url using the social id, then restores it in the callback;
		/// there is no second callback.
		/// </summary>
		public void DownloadAndRestoreCloudSaveData(string url)
		{
			DownloadSaveFile(DownloadAndRestoreCloudSaveDataCallback, null, url, DownloadSaveRequestCode.download_cloud_save);
		}
		
		/// <summary>
		/// Writes the downloaded bytes over the savegame file, restores the game state from it and
		/// pushes GEVENT_ICLOUD_SAVE_RESTORED with true. Every failure pushes false instead. After
		/// a failed download WaitForSaveDownloaded passes a null result, so the first access to it
		/// throws and the outer catch pushes false.
		/// </summary>
		public void DownloadAndRestoreCloudSaveDataCallback(WWW result, bool success, string errorContent)
		{
			try
			{
				LogManager.DebugLog("DownloadAndRestoreCloudSaveDataCallback> RECEIVED: " + result.text + " / " + errorContent, "Default", false);
				
				if(result.error != null)
				{
					GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
					return;
				}
							
				if (success) 
				{

					LogManager.DebugLog("DownloadAndRestoreCloudSaveDataCallback> TryRestore iCloud File");
			        
			        FileStream fileStream = null;
					byte[] byteArray = result.bytes;
					bool forceSaveGame = false;
		            try
		            {
		                if(byteArray != null)
		                {
		                    string saveGamePath = UserData.GetSavegamePath(BootGame.savegameId);
		                    DirectoryInfo directory = Directory.GetParent(saveGamePath);
		                    if (!directory.Exists) 
		                    {
		                        directory.Create();
		                    }
		                    
		                    // Truncate empties an existing file so no old bytes remain past the
		                    // new length.
		                    FileMode fileMode = File.Exists(saveGamePath) ? FileMode.Truncate : FileMode.Create;
		                    fileStream = new FileStream(saveGamePath, fileMode, FileAccess.Write);
		                    
		                    fileStream.Write(byteArray, 0, byteArray.Length);
		                    
		                    LogManager.DebugLog("DownloadAndRestoreCloudSaveDataCallback> Restore complete, filestream written from mockup : " + byteArray.Length);
		                    if(fileStream != null)
		                    {
		                        // The stream is closed before RestoreGameState so the restore
		                        // reads the fully written file; the finally block then finds it
		                        // null.
		                        fileStream.Dispose();
		                        fileStream = null;
		                    }
		                    Game.RestoreGameState(saveGamePath);
		                    GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, true);
				
							// Recorded right after the restore so later code can see, through this
							// key, that the currency data came from a restored save.
							PlayerPrefs.SetInt(m_KeyIgnoreCurrencyHash, 1);
							PlayerPrefs.Save();
		                }
		                else
		                {
		                   LogManager.DebugLog("DownloadAndRestoreCloudSaveDataCallback> Could not load file " + DorrobexConstants.CloudFileName );
		                    GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
		                }
		                    
					}
					catch (Exception e)
					{
		                LogManager.DebugLog("DownloadAndRestoreCloudSaveDataCallback> Exception " + e.ToString());
						// After a failed write or restore, the in-memory state is saved again in
						// the finally block, once the stream is closed.
						forceSaveGame = true;
		                GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
					}
					finally
					{
		                if(fileStream != null)
		                {
		                    fileStream.Dispose();
		                    fileStream = null;
		                }
					
						if(forceSaveGame && Game.isAvailable && Game.currentGameState != null)
						{
							Game.SaveGameState();
						}
					}
		            
				}
				else
				{
		            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
				}
			}
			catch(Exception e)
			{
                GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);                
				Debug.LogError("GetSaveDataUrlCallback> FAIL. Exception when retrieving & parsing server data. " + e);
                
					LogManager.DebugLog("GetSaveDataUrlCallback> FAIL. Exception when retrieving & parsing server data. " + e, "DorrobexServer");
			}
		}
		
		/// <summary>
		/// Asks the live-ops server for a reward code's status, using the device identifier and its
		/// password and skipping empty user fields. Unlike SendServerLiveopsUpdateRequest, only
		/// debug builds select the test endpoint, not test devices. The reply goes to
		/// requestCallback through WaitForRequest.
		/// </summary>
		public void GetCodeStatus(RequestCallback requestCallback, string codeID)
		 {

			WWWForm form = new WWWForm();		
			string dorrobexDeviceId =  SystemInfo.deviceUniqueIdentifier;
			form.AddField("dorrobex_id", dorrobexDeviceId);
			form.AddField("password", GetPostRequestPassword(dorrobexDeviceId));
			form.AddField("code_reward_id", codeID);
			form.AddField("code", "get_code_reward");
			Dictionary<string, string> userData = AppAnalytics.GetUserParameters();
			AppAnalytics.AddCommonUserData(userData);
			
			foreach(KeyValuePair<string,string> kvp in userData)
			{
				if(!string.IsNullOrEmpty(kvp.Value))
				{
					form.AddField(kvp.Key, kvp.Value);
				}
			}
			
			string postUrl = m_ServerLiveOpsUpdateUrl;
            if (Debug.isDebugBuild) postUrl = m_ServerLiveOpsUpdateUrlTest;

            WWW filegetting = new WWW(postUrl, form);

			StartCoroutine(WaitForRequest(filegetting, requestCallback, false, null));
		}
	}
}
