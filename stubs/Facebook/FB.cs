// Stand-in for the Facebook SDK for Unity (Facebook.Unity): a small sign-in service. One local user the host names
// (FB.localUser) signs in or fails to (FB.loginFails / FB.loginCancelled); page opens and likes are recorded.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    /// <summary>A Facebook account: id, name, e-mail, friends' ids and a picture placeholder named after the user.</summary>
    public sealed class FacebookUser
    {
        public readonly string id;
        public readonly string name;
        public readonly string email;
        public readonly List<string> friendIds;
        public readonly Sprite picture;

        public FacebookUser(string id, string name, string email, params string[] friendIds)
        {
            this.id = id;
            this.name = name;
            this.email = email;
            this.friendIds = new List<string>(friendIds ?? new string[0]);
            picture = new Sprite { name = name };
        }
    }

    /// <summary>How a sign-in ended: success, cancelled by the user, or an error text.</summary>
    public sealed class LoginResult
    {
        public readonly bool success;
        public readonly bool cancelled;
        public readonly string error;
        public readonly FacebookUser user;

        internal LoginResult(bool success, bool cancelled, string error, FacebookUser user)
        {
            this.success = success;
            this.cancelled = cancelled;
            this.error = error;
            this.user = user;
        }
    }

    public static class FB
    {
        // Host-side settings.
        /// <summary>The account that signs in on this device (null: sign-in ends in an error).</summary>
        public static FacebookUser localUser = new FacebookUser("10000000000001", "Local Player", "player@example.invalid");
        /// <summary>Sign-in ends in an error.</summary>
        public static bool loginFails;
        /// <summary>Sign-in is cancelled by the user.</summary>
        public static bool loginCancelled;

        static readonly List<string> s_OpenedPages = new List<string>();
        static readonly List<string> s_LikedPages = new List<string>();

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn => CurrentUser != null;
        /// <summary>The signed-in user, null when signed out.</summary>
        public static FacebookUser CurrentUser { get; private set; }
        public static IReadOnlyList<string> openedPages => s_OpenedPages;
        public static IReadOnlyList<string> likedPages => s_LikedPages;

        public static void Init(Action onInitComplete)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        /// <summary>Signs the local user in (needs Init first) and answers the callback at once.</summary>
        public static void LogIn(Action<LoginResult> callback)
        {
            LoginResult result;
            if (!IsInitialized) result = new LoginResult(false, false, "FB is not initialized", null);
            else if (loginCancelled) result = new LoginResult(false, true, null, null);
            else if (loginFails || localUser == null) result = new LoginResult(false, false, "Login failed", null);
            else
            {
                CurrentUser = localUser;
                result = new LoginResult(true, false, null, CurrentUser);
            }
            callback?.Invoke(result);
        }

        public static void LogOut() => CurrentUser = null;

        public static void OpenPage(string url) => s_OpenedPages.Add(url);

        public static void LikePage(string pageId)
        {
            if (!s_LikedPages.Contains(pageId)) s_LikedPages.Add(pageId);
        }

        public static bool HasLiked(string pageId) => s_LikedPages.Contains(pageId);

        /// <summary>Host side: back to a fresh device (not initialized, signed out, default user, nothing recorded).</summary>
        public static void Reset()
        {
            IsInitialized = false;
            CurrentUser = null;
            localUser = new FacebookUser("10000000000001", "Local Player", "player@example.invalid");
            loginFails = loginCancelled = false;
            s_OpenedPages.Clear();
            s_LikedPages.Clear();
        }
    }
}
