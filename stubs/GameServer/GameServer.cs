// Stand-in for the game's server: an HTTP server on 127.0.0.1 that answers the requests DorrobexServerManager sends
// to its hosts (data-users, dr-validation, ts-segment(-dev), ts-support, iap). The engine stand-in's WWW reaches it
// through EngineHost.serverBaseUrl = server.BaseUrl: "https://host/path" arrives as "/host/path". Replies are
// {"code": "SUCCESS" | error, "content": ...}; downloads answer the file bytes. Everything is kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;

namespace LorriTra.Stubs.GameServer
{
    public sealed class GameServer : IDisposable
    {
        /// <summary>The salt the game appends to an id before hashing it into the password field.</summary>
        public const string PasswordSalt = "YOUR_PASSWORD_SALT";

        HttpListener m_Listener;
        Thread m_Thread;
        readonly object m_Sync = new object();

        // State tests look at and set.
        public readonly Dictionary<string, ServerUser> Users = new Dictionary<string, ServerUser>();
        public readonly Dictionary<string, CloudSave> CloudSaves = new Dictionary<string, CloudSave>();
        public readonly List<SupportUpload> SupportUploads = new List<SupportUpload>();
        public readonly Dictionary<string, string> SupportEmails = new Dictionary<string, string>();
        /// <summary>Device id → save bytes a test placed for get_save_file_url / download_game_save.</summary>
        public readonly Dictionary<string, byte[]> PlacedSaves = new Dictionary<string, byte[]>();
        public readonly List<string> SaveDownloads = new List<string>();
        public readonly List<string> SaveUsedAcks = new List<string>();
        public readonly List<string> SaveDownloadedAcks = new List<string>();
        public readonly Dictionary<string, RewardCode> Codes = new Dictionary<string, RewardCode>(StringComparer.OrdinalIgnoreCase);
        public readonly List<ReceiptCheck> ReceiptChecks = new List<ReceiptCheck>();
        public readonly List<ServerRequest> Requests = new List<ServerRequest>();
        /// <summary>Live-ops asset bundles by file name, served (GET) from https://ts-segment.example/bundles/name.</summary>
        public readonly Dictionary<string, byte[]> Bundles = new Dictionary<string, byte[]>();
        /// <summary>The content sync_liveops answers every device (an object, empty by default).</summary>
        public Dictionary<string, object> LiveOpsContent = new Dictionary<string, object>();
        /// <summary>The segments sync_liveops puts a request in: the first that takes it adds its id, tags and content.</summary>
        public readonly List<LiveOpsSegment> Segments = new List<LiveOpsSegment>();
        /// <summary>Receipt checks answer SUCCESS only when a test sets this (default: refused).</summary>
        public bool AcceptReceipts;
        /// <summary>The server's clock (get_server_time, code expiry); null = the real UTC clock.</summary>
        public DateTime? TimeUtc;

        public GameServer()
        {
            foreach (RewardCode code in RewardCodes.Shipped()) Codes[code.Code] = code;
        }

        public int Port { get; private set; }
        /// <summary>"http://127.0.0.1:port" — what EngineHost.serverBaseUrl is set to.</summary>
        public string BaseUrl => "http://127.0.0.1:" + Port;
        public DateTime NowUtc => TimeUtc ?? DateTime.UtcNow;

        /// <summary>Starts listening on 127.0.0.1 (port 0: a free port).</summary>
        public GameServer Start(int port = 0)
        {
            if (m_Listener != null) throw new InvalidOperationException("The game server stand-in is already started.");
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add(BaseUrl + "/");
            m_Listener.Start();
            m_Thread = new Thread(Loop) { IsBackground = true, Name = "GameServer stand-in" };
            m_Thread.Start(m_Listener);
            return this;
        }

        public void Stop()
        {
            HttpListener listener = m_Listener;
            m_Listener = null;
            if (listener == null) return;
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
            m_Thread?.Join(2000);
        }

        public void Dispose() => Stop();

        /// <summary>lower-hex SHA512(id + salt), as the game computes the password field.</summary>
        public static string Password(string id)
        {
            using (SHA512 sha = SHA512.Create())
                return Convert.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(id + PasswordSalt))).ToLowerInvariant();
        }

        public void AddCode(RewardCode code)
        {
            lock (m_Sync) Codes[code.Code] = code;
        }

        /// <summary>Places a save for a device: get_save_file_url then answers its URL, download_game_save the bytes.</summary>
        public void PlaceSave(string deviceId, byte[] bytes)
        {
            lock (m_Sync) PlacedSaves[deviceId] = bytes;
        }

        /// <summary>The requests received with this code, oldest first.</summary>
        public List<ServerRequest> RequestsWithCode(string code)
        {
            lock (m_Sync) return Requests.Where(r => r.Code == code).ToList();
        }

        void Loop(object state)
        {
            var listener = (HttpListener)state;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(context); }
                catch (Exception e) { Write(context, 500, Encoding.UTF8.GetBytes(Reply("ERR_SERVER", e.Message)), "application/json"); }
            }
        }

        // ---- HTTP ------------------------------------------------------------------------------------------------

        void Handle(HttpListenerContext context)
        {
            HttpListenerRequest http = context.Request;
            string[] segments = http.Url.AbsolutePath.TrimStart('/').Split(new[] { '/' }, 2);
            var request = new ServerRequest
            {
                Host = segments[0],
                Path = "/" + (segments.Length > 1 ? segments[1] : ""),
                Method = http.HttpMethod
            };
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                http.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            ParseUrlEncoded(http.Url.Query.TrimStart('?'), request.Fields);
            string contentType = http.ContentType ?? "";
            if (contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase)) ParseMultipart(body, contentType, request);
            else if (body.Length > 0) ParseUrlEncoded(Encoding.UTF8.GetString(body), request.Fields);

            Answer answer;
            lock (m_Sync)
            {
                Requests.Add(request);
                answer = Route(request);
                request.Status = answer.Status;
            }
            if (answer.Bytes != null) Write(context, answer.Status, answer.Bytes, "application/octet-stream");
            else Write(context, answer.Status, Encoding.UTF8.GetBytes(answer.Json), "application/json");
        }

        static void Write(HttpListenerContext context, int status, byte[] bytes, string contentType)
        {
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }

        static void ParseUrlEncoded(string text, Dictionary<string, string> fields)
        {
            if (string.IsNullOrEmpty(text)) return;
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                fields[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
            }
        }

        static readonly Regex s_Name = new Regex("(?:^|;)\\s*name=\"?([^\";]*)\"?", RegexOptions.IgnoreCase);
        static readonly Regex s_FileName = new Regex("(?:^|;)\\s*filename=\"?([^\";]*)\"?", RegexOptions.IgnoreCase);

        static void ParseMultipart(byte[] body, string contentType, ServerRequest request)
        {
            Match boundaryMatch = Regex.Match(contentType, "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            if (!boundaryMatch.Success) return;
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundaryMatch.Groups[1].Value);
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int position = IndexOf(body, delimiter, 0);
            while (position >= 0)
            {
                int start = position + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
                start += 2;
                int next = IndexOf(body, delimiter, start);
                int headersEnd = IndexOf(body, headerEnd, start);
                if (next < 0 || headersEnd < 0 || headersEnd > next) break;
                string headers = Encoding.UTF8.GetString(body, start, headersEnd - start);
                int contentStart = headersEnd + 4;
                byte[] content = body.AsSpan(contentStart, Math.Max(0, next - 2 - contentStart)).ToArray();
                string disposition = headers.Split(new[] { "\r\n" }, StringSplitOptions.None)
                    .FirstOrDefault(h => h.StartsWith("Content-Disposition:", StringComparison.OrdinalIgnoreCase)) ?? "";
                Match name = s_Name.Match(disposition.Substring(disposition.IndexOf(':') + 1));
                Match fileName = s_FileName.Match(disposition.Substring(disposition.IndexOf(':') + 1));
                if (name.Success)
                {
                    if (fileName.Success) request.Files[name.Groups[1].Value] = new ServerFile { FileName = fileName.Groups[1].Value, Bytes = content };
                    else request.Fields[name.Groups[1].Value] = Encoding.UTF8.GetString(content);
                }
                position = next;
            }
        }

        static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = start; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        // ---- Replies ---------------------------------------------------------------------------------------------

        struct Answer
        {
            public int Status;
            public string Json;
            public byte[] Bytes;
        }

        static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        static string Reply(string code, object content) =>
            JsonSerializer.Serialize(new Dictionary<string, object> { { "code", code }, { "content", content } }, s_Json);

        static Answer Ok(object content) => new Answer { Status = 200, Json = Reply("SUCCESS", content) };
        /// <summary>An error the game reads from "content" (the code is repeated there).</summary>
        static Answer Error(string code) => new Answer { Status = 200, Json = Reply(code, code) };
        static Answer Http(int status, string code) => new Answer { Status = status, Json = Reply(code, code) };
        static Answer File(byte[] bytes) => new Answer { Status = 200, Bytes = bytes };

        static string Field(ServerRequest request, string name) => request.Fields.TryGetValue(name, out string value) ? value : null;

        /// <summary>The dorrobex_id sent with a matching password, else null.</summary>
        static string Authenticated(ServerRequest request)
        {
            string id = Field(request, "dorrobex_id");
            return !string.IsNullOrEmpty(id) && Field(request, "password") == Password(id) ? id : null;
        }

        static Dictionary<string, string> JsonFields(string json)
        {
            var fields = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(json)) return fields;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                {
                    if (document.RootElement.ValueKind != JsonValueKind.Object) return fields;
                    foreach (JsonProperty property in document.RootElement.EnumerateObject())
                        fields[property.Name] = property.Value.ValueKind == JsonValueKind.String ? property.Value.GetString() : property.Value.GetRawText();
                }
            }
            catch (JsonException) { }
            return fields;
        }

        static List<string> JsonStrings(string json)
        {
            var list = new List<string>();
            if (string.IsNullOrEmpty(json)) return list;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                    if (document.RootElement.ValueKind == JsonValueKind.Array)
                        foreach (JsonElement item in document.RootElement.EnumerateArray())
                            list.Add(item.ValueKind == JsonValueKind.String ? item.GetString() : item.GetRawText());
            }
            catch (JsonException) { }
            return list;
        }

        // ---- Routing: the original host tells the server --------------------------------------------------------

        Answer Route(ServerRequest request)
        {
            string code = request.Code;
            switch (request.Host)
            {
                case "dr-validation.example":
                    if (request.Path != "/api.php") break;
                    if (code == "get_server_time") return Ok(new DateTimeOffset(NowUtc).ToUnixTimeSeconds().ToString());
                    return Error("ERR_UNKNOWN_REQUEST");

                case "data-users.example":
                    if (request.Path.StartsWith("/cloud_saves/")) return DownloadCloudSave(request, Uri.UnescapeDataString(request.Path.Substring("/cloud_saves/".Length)));
                    if (request.Path != "/api.php" && request.Path != "/dev/web/api.php") break;
                    string userId = Authenticated(request);
                    if (code == null) return Error("ERR_UNKNOWN_REQUEST");
                    if (userId == null) return Error("ERR_INVALID_ID");
                    switch (code)
                    {
                        case "create_user": return CreateUser(request, userId);
                        case "update_data": return UpdateData(request, userId);
                        case "sync_friends_data": return SyncFriends(request, userId);
                        case "incr_gift": return IncrementGift(request, userId);
                        case "upload_cloud_save": return UploadCloudSave(request, userId);
                        case "get_cloud_save_data": return GetCloudSaveData(userId);
                    }
                    return Error("ERR_UNKNOWN_REQUEST");

                case "ts-segment.example":
                case "ts-segment-dev.example":
                    if (request.Path.StartsWith("/bundles/"))
                        return Bundles.TryGetValue(Uri.UnescapeDataString(request.Path.Substring("/bundles/".Length)), out byte[] bundle) ? File(bundle) : Http(404, "ERR_NOT_FOUND");
                    if (request.Path != "/sync.php") break;
                    string deviceId = Authenticated(request);
                    if (code != "sync_liveops" && code != "get_code_reward") return Error("ERR_UNKNOWN_REQUEST");
                    if (deviceId == null) return Error("ERR_INVALID_ID");
                    return code == "sync_liveops" ? Ok(SyncLiveOps(request)) : RedeemCode(request, deviceId);

                case "ts-support.example":
                    if (request.Path.StartsWith("/saves/")) return DownloadGameSave(request, Uri.UnescapeDataString(request.Path.Substring("/saves/".Length)));
                    if (request.Path != "/upload.php") break;
                    string supportId = Authenticated(request);
                    if (code == null) return Error("ERR_UNKNOWN_REQUEST");
                    if (supportId == null) return Error("ERR_INVALID_ID");
                    switch (code)
                    {
                        case "upload_game_save": return UploadGameSave(request, supportId);
                        case "upload_game_save_email":
                            SupportEmails[supportId] = Field(request, "user_email");
                            foreach (SupportUpload upload in SupportUploads.Where(u => u.DorrobexId == supportId)) upload.Email = SupportEmails[supportId];
                            return Ok("");
                        case "get_save_file_url":
                            return PlacedSaves.ContainsKey(supportId) ? Ok("https://ts-support.example/saves/" + Uri.EscapeDataString(supportId)) : Error("ERR_NO_SAVE_FILE");
                        case "download_game_save_used": SaveUsedAcks.Add(supportId); return Ok("");
                        case "download_game_save_ok": SaveDownloadedAcks.Add(supportId); return Ok("");
                    }
                    return Error("ERR_UNKNOWN_REQUEST");

                case "iap.example":
                    if (request.Path != "/check_google") break;
                    return CheckReceipt(request);
            }
            return Http(404, "ERR_NOT_FOUND");
        }

        /// <summary>The live-ops content with the segment's id, tags and content over it (none: what every device gets).</summary>
        Dictionary<string, object> SyncLiveOps(ServerRequest request)
        {
            var content = new Dictionary<string, object>(LiveOpsContent);
            LiveOpsSegment segment = Segments.FirstOrDefault(s => s.Rule(request.Fields));
            if (segment == null) return content;
            content["segmentId"] = segment.Id;
            content["segmentTags"] = segment.Tags;
            foreach (var item in segment.Content) content[item.Key] = item.Value;
            return content;
        }

        // ---- Accounts and friends --------------------------------------------------------------------------------

        Answer CreateUser(ServerRequest request, string id)
        {
            if (Users.ContainsKey(id)) return Error("ERR_USER_ALREADY_EXISTS");
            Users[id] = new ServerUser { DorrobexId = id, FacebookId = Field(request, "fb_id"), Email = Field(request, "fb_email"), Name = Field(request, "fb_name") };
            return Ok("");
        }

        Answer UpdateData(ServerRequest request, string id)
        {
            if (!Users.TryGetValue(id, out ServerUser user)) return Error("ERR_USER_NOT_FOUND");
            if (request.Fields.ContainsKey("user_data"))
                foreach (var kvp in JsonFields(Field(request, "user_data")))
                {
                    user.UserData[kvp.Key] = kvp.Value;
                    if (kvp.Key == "fb_id") user.FacebookId = kvp.Value;
                    else if (kvp.Key == "fb_email") user.Email = kvp.Value;
                    else if (kvp.Key == "fb_name") user.Name = kvp.Value;
                }
            if (request.Fields.ContainsKey("game_data"))
                foreach (var kvp in JsonFields(Field(request, "game_data"))) user.GameData[kvp.Key] = kvp.Value;
            return Ok("");
        }

        /// <summary>The stored game data of each known friend (by Facebook id), every value a string.</summary>
        Answer SyncFriends(ServerRequest request, string id)
        {
            if (!Users.ContainsKey(id)) return Error("ERR_USER_NOT_FOUND");
            var friends = new List<Dictionary<string, string>>();
            foreach (string fbId in JsonStrings(Field(request, "friends_fb_ids")))
            {
                ServerUser friend = Users.Values.FirstOrDefault(u => u.FacebookId == fbId);
                if (friend == null) continue;
                string Game(string key) => friend.GameData.TryGetValue(key, out string v) ? v : "";
                var row = new Dictionary<string, string>
                {
                    { "fb_id", fbId }, { "name", friend.GameData.ContainsKey("name") ? Game("name") : friend.Name ?? "" },
                    { "xp", Game("xp") }, { "rank", Game("rank") }, { "tennis_level", Game("tennis_level") },
                    { "gift_index", friend.GiftIndex.ToString() }, { "age", Game("age") }, { "country_id", Game("country_id") }
                };
                if (friend.GameData.ContainsKey("personalization")) row["personalization"] = Game("personalization");
                friends.Add(row);
            }
            return Ok(friends);
        }

        Answer IncrementGift(ServerRequest request, string id)
        {
            if (!Users.ContainsKey(id)) return Error("ERR_USER_NOT_FOUND");
            string fbId = Field(request, "friend_fb_id");
            ServerUser friend = Users.Values.FirstOrDefault(u => u.FacebookId == fbId);
            if (friend == null) return Error("ERR_USER_NOT_FOUND");
            friend.GiftIndex++;
            return Ok("");
        }

        // ---- Cloud saves -----------------------------------------------------------------------------------------

        Answer UploadCloudSave(ServerRequest request, string id)
        {
            if (!Users.TryGetValue(id, out ServerUser user)) return Error("ERR_USER_NOT_FOUND");
            ServerFile file = request.Files.Values.FirstOrDefault();
            if (file == null) return Error("ERR_NO_FILE");
            var save = new CloudSave
            {
                Bytes = file.Bytes,
                FileName = file.FileName,
                UserData = JsonFields(Field(request, "user_data")),
                Url = "https://data-users.example/cloud_saves/" + Uri.EscapeDataString(id)
            };
            save.SaveData["fb_id"] = user.FacebookId ?? "";
            foreach (var kvp in JsonFields(Field(request, "game_data"))) save.SaveData[kvp.Key] = kvp.Value;
            CloudSaves[id] = save;
            return Ok("");
        }

        Answer GetCloudSaveData(string id)
        {
            if (!Users.ContainsKey(id)) return Error("ERR_USER_NOT_FOUND");
            if (!CloudSaves.TryGetValue(id, out CloudSave save)) return Error("ERR_NO_SAVE_DATA");
            return Ok(new Dictionary<string, object> { { "save_data", save.SaveData }, { "url", save.Url } });
        }

        Answer DownloadCloudSave(ServerRequest request, string id)
        {
            if (request.Code != "download_cloud_save") return Http(400, "ERR_UNKNOWN_REQUEST");
            if (Authenticated(request) != id) return Http(403, "ERR_INVALID_ID");
            return CloudSaves.TryGetValue(id, out CloudSave save) ? File(save.Bytes) : Http(404, "ERR_NO_SAVE_DATA");
        }

        // ---- Support saves ---------------------------------------------------------------------------------------

        Answer UploadGameSave(ServerRequest request, string id)
        {
            ServerFile file = request.Files.Values.FirstOrDefault();
            if (file == null) return Error("ERR_NO_FILE");
            var upload = new SupportUpload
            {
                DorrobexId = id,
                Bytes = file.Bytes,
                FileName = file.FileName,
                CrashReport = Field(request, "crash_report"),
                Email = SupportEmails.TryGetValue(id, out string email) ? email : null
            };
            foreach (var kvp in request.Fields) upload.Fields[kvp.Key] = kvp.Value;
            SupportUploads.Add(upload);
            return Ok("");
        }

        Answer DownloadGameSave(ServerRequest request, string id)
        {
            if (request.Code != "download_game_save") return Http(400, "ERR_UNKNOWN_REQUEST");
            if (Authenticated(request) != id) return Http(403, "ERR_INVALID_ID");
            if (!PlacedSaves.TryGetValue(id, out byte[] bytes)) return Http(404, "ERR_NO_SAVE_FILE");
            SaveDownloads.Add(id);
            return File(bytes);
        }

        // ---- Reward codes ----------------------------------------------------------------------------------------

        Answer RedeemCode(ServerRequest request, string id)
        {
            string typed = Field(request, "code_reward_id") ?? "";
            if (!Codes.TryGetValue(typed.Trim(), out RewardCode code)) return Error("ERR_UNKNOWN_CODE_REWARD");
            if (NowUtc > code.ExpiresUtc) return Error("ERR_EXPIRED_CODE");
            if (code.UsesLeft <= 0 || code.RedeemedBy.Contains(id)) return Error("ERR_NO_CODE_REMAINING");
            code.UsesLeft--;
            code.RedeemedBy.Add(id);
            return Ok(code.Rewards.Select(row => new Dictionary<string, string>(row)).ToList());
        }

        // ---- Receipt check ---------------------------------------------------------------------------------------

        /// <summary>Refuses unless AcceptReceipts; the password must be the hash of the receipt's TransactionID.</summary>
        Answer CheckReceipt(ServerRequest request)
        {
            var check = new ReceiptCheck { Receipt = Field(request, "receipt") };
            foreach (var kvp in request.Fields) check.Fields[kvp.Key] = kvp.Value;
            ReceiptChecks.Add(check);
            JsonFields(check.Receipt).TryGetValue("TransactionID", out check.TransactionId);
            if (string.IsNullOrEmpty(check.TransactionId)) return Error("ERR_INVALID_RECEIPT");
            if (Field(request, "password") != Password(check.TransactionId)) return Error("ERR_INVALID_ID");
            // No store is asked whether the purchase exists. Once a TransactionID and its password
            // hash match, AcceptReceipts alone decides the answer.
            if (!AcceptReceipts) return Error("ERR_INVALID_RECEIPT");
            check.Accepted = true;
            return Ok("");
        }
    }
}
