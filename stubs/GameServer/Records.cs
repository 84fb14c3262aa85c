// Stand-in for the game's server: what it keeps in memory (accounts, saves, acknowledgements, receipt checks, requests).
using System;
using System.Collections.Generic;

namespace LorriTra.Stubs.GameServer
{
    /// <summary>An account, keyed by dorrobex_id (source + "_" + social id).</summary>
    public sealed class ServerUser
    {
        public string DorrobexId;
        public string FacebookId;
        public string Email;
        public string Name;
        /// <summary>The last user_data and game_data fields sent by update_data (merged).</summary>
        public Dictionary<string, string> UserData = new Dictionary<string, string>();
        public Dictionary<string, string> GameData = new Dictionary<string, string>();
        /// <summary>Raised by a friend's incr_gift.</summary>
        public int GiftIndex;
    }

    /// <summary>A cloud save (upload_cloud_save): the file, its save_data metadata and the URL it is served from.</summary>
    public sealed class CloudSave
    {
        public byte[] Bytes;
        public string FileName;
        public Dictionary<string, string> SaveData = new Dictionary<string, string>();
        public Dictionary<string, string> UserData = new Dictionary<string, string>();
        public string Url;
    }

    /// <summary>A support save upload (upload_game_save) from a device, with its crash report and e-mail.</summary>
    public sealed class SupportUpload
    {
        public string DorrobexId;
        public byte[] Bytes;
        public string FileName;
        public string CrashReport;
        public string Email;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();
    }

    /// <summary>
    /// A segment of players for the live-ops sync: a request whose fields (segment_id, language, career, season,
    /// week, xp_level, sc, hc) its rule takes is answered its id, tags and content (the SegmentationData fields:
    /// serverSpecialOffers, serverConfigSpecialOffersEnabled, serverDiscountsHC, serverAssetBundles, serverI18NConfig...).
    /// </summary>
    public sealed class LiveOpsSegment
    {
        public string Id;
        public string Tags = "";
        public Func<Dictionary<string, string>, bool> Rule = fields => true;
        public Dictionary<string, object> Content = new Dictionary<string, object>();
    }

    /// <summary>One receipt check (iap.example/check_google) and its answer.</summary>
    public sealed class ReceiptCheck
    {
        public string Receipt;
        public string TransactionId;
        public bool Accepted;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();
    }

    /// <summary>A file part of a multipart request.</summary>
    public sealed class ServerFile
    {
        public string FileName;
        public byte[] Bytes;
    }

    /// <summary>One request as received: original host, path, form fields and file parts.</summary>
    public sealed class ServerRequest
    {
        public string Host;
        public string Path;
        public string Method;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();
        public Dictionary<string, ServerFile> Files = new Dictionary<string, ServerFile>();
        public string Code => Fields.TryGetValue("code", out string code) ? code : null;
        public int Status;
    }

    /// <summary>A reward code: its rows (as the game reads them), expiry, uses left and who redeemed it.</summary>
    public sealed class RewardCode
    {
        public string Code;
        public DateTime ExpiresUtc;
        public int UsesLeft;
        public List<Dictionary<string, string>> Rewards = new List<Dictionary<string, string>>();
        public HashSet<string> RedeemedBy = new HashSet<string>();

        public RewardCode(string code, DateTime expiresUtc, int usesLeft, params Dictionary<string, string>[] rewards)
        {
            Code = code;
            ExpiresUtc = expiresUtc;
            UsesLeft = usesLeft;
            Rewards.AddRange(rewards);
        }

        /// <summary>One reward row: reward_type (a CodeContentType name), reward_value, reward_duration (hours),
        /// reward_item_id, reward_amount; empty strings for what the row doesn't give.</summary>
        public static Dictionary<string, string> Row(string type, string value, string duration = "", string itemId = "", string amount = "") =>
            new Dictionary<string, string>
            {
                { "reward_type", type }, { "reward_value", value }, { "reward_duration", duration },
                { "reward_item_id", itemId }, { "reward_amount", amount }
            };
    }
}
