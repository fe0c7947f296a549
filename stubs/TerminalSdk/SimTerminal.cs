// Stand-in for the terminal SDK, with a simulated terminal behind it: the simulated terminal itself
// (state, kept in <TERMINAL_DIR>/<ip>/state.json, JSON RPC dispatcher, .pass file watcher, generated pictures).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace sdk.cs.netmanager
{
    internal class Person
    {
        public uint Id;
        public string Code, Name, Group, Token;
        public EM_SEX_TYPE Sex;
        public DateTime Birth;
        public EM_DOOR_PERSON_TYPE Type;
        public byte[] Face;
        public Person Copy() { return (Person)MemberwiseClone(); }
    }

    internal class AccessRecord
    {
        public uint RecNo, PersonId;
        public DateTime Time;
        public string Code = "", Name = "";
        public EM_SEX_TYPE Sex;
        public EM_DOOR_PERSON_TYPE Type;
        public int Pass, Error, Mask;
        public double Temp, Score;
        public byte[] Image;
        public long Unix { get { return new DateTimeOffset(Time).ToUnixTimeSeconds(); } }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class SimTerminal
    {
        internal const int E_EXISTS = 0x10000001, E_NOPERSON = 0x10000002, E_BADIMAGE = 0x10000003,
            E_UNKNOWN = 0x10000004, E_NORECORD = 0x10000005, E_BADPARAM = 0x10000006;
        internal const string DefaultFirmware = "V1.000.0000000.0.R";
        internal const double Threshold = 80;

        const string DefaultConfigs = @"{
 ""DoorGlobalTime"": [[{""PassTimes"":[{""AccessType"":1,""AccessTypeNew"":0}]}]],
 ""TempDetectConfig"": {""Enable"":true,""DetectMode"":1,""ValueRange"":[35.0,37.5],""Correction"":0,""MinPixel"":50,
   ""LowTempCorrection"":0,""HighTempJudgeSensibilityThreshold"":0,""SurfaceTempCorrection"":0,""TempPicAreaOffset"":[0,0],""TempUnit"":0,
   ""Normal"":{""VoiceEnable"":true,""ShowEnable"":true,""ShowTips"":""体温正常"",""VoiceTips"":""体温正常です""},
   ""Abnormal"":{""VoiceEnable"":true,""ShowEnable"":true,""ShowTips"":""体温異常"",""VoiceTips"":""体温が高いです""}},
 ""MaskDetectConfig"": {""DetectMode"":1},
 ""SaveMessage"": {""Message"":""""},
 ""Locales"": {""TimeZone"":""Asia/Tokyo""}
}";

        static readonly object regLock = new object();
        static readonly Dictionary<string, SimTerminal> all = new Dictionary<string, SimTerminal>();
        static readonly Random rnd = new Random();
        static Thread watcher;
        static byte[] greyFace;

        internal readonly object Sync = new object();
        internal readonly string Ip, Serial;
        [JsonProperty] internal string Firmware = DefaultFirmware;
        [JsonProperty] internal readonly List<Person> People = new List<Person>();
        [JsonProperty] internal readonly List<AccessRecord> Records = new List<AccessRecord>();
        [JsonProperty] internal JObject Configs;
        [JsonProperty] internal TimeSpan ClockOffset;
        [JsonProperty] internal byte[] Logo;
        [JsonProperty] uint nextPersonId = 1, nextRecNo = 1;
        [JsonProperty] int tokenSeq;
        bool online = true, offlineByFile;

        SimTerminal(string ip)
        {
            Ip = ip;
            Serial = "SIM" + string.Concat(ip.Split('.').Select(o => o.PadLeft(3, '0')));
            ResetDefaults();
            if (File.Exists(StateFile)) JsonConvert.PopulateObject(File.ReadAllText(StateFile), this);
        }

        static string Root()
        {
            string root = Environment.GetEnvironmentVariable("TERMINAL_DIR");
            return Path.GetFullPath(string.IsNullOrEmpty(root) ? "terminal" : root);
        }

        string StateFile { get { return Path.Combine(Root(), Ip, "state.json"); } }

        /// <summary>Writes the terminal's state to its folder; called after every change.</summary>
        internal void Save()
        {
            lock (Sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StateFile));
                File.WriteAllText(StateFile, JsonConvert.SerializeObject(this));
            }
        }

        /// <summary>The terminal at this address (127.0.0.0/8 or localhost), created on first use; null for any other address.</summary>
        public static SimTerminal Get(string ip)
        {
            string key = Normalize(ip);
            if (key == null) return null;
            EnsureWatcher();
            lock (regLock)
            {
                SimTerminal t;
                if (!all.TryGetValue(key, out t)) all[key] = t = new SimTerminal(key);
                return t;
            }
        }

        static string Normalize(string ip)
        {
            if (ip == null) return null;
            ip = ip.Trim();
            if (string.Equals(ip, "localhost", StringComparison.OrdinalIgnoreCase)) return "127.0.0.1";
            IPAddress a;
            if (!IPAddress.TryParse(ip, out a) || a.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) return null;
            return a.GetAddressBytes()[0] == 127 ? a.ToString() : null;
        }

        internal bool Online { get { lock (Sync) return online; } }
        internal DateTime Now { get { return DateTime.Now + ClockOffset; } }

        /// <summary>Offline: logins time out, RPC answers null, and every session on this terminal is dropped.</summary>
        public void SetOnline(bool on)
        {
            bool drop;
            lock (Sync) { drop = online && !on; online = on; }
            if (drop) NetClient.DropTerminal(this);
        }

        internal void ResetDefaults()
        {
            lock (Sync)
            {
                Configs = JObject.Parse(DefaultConfigs);
                ClockOffset = TimeSpan.Zero;
                Logo = Jpeg(320, 240, Color.SteelBlue, Ip);
            }
        }

        /// <summary>A person passing the terminal; returns the access record number.</summary>
        public uint Pass(string id, double temp, int mask, string imageFile)
        {
            AccessRecord r;
            byte[] img = null;
            if (!string.IsNullOrEmpty(imageFile) && File.Exists(imageFile)) img = File.ReadAllBytes(imageFile);
            lock (Sync)
            {
                Person p = string.IsNullOrEmpty(id) ? null : People.FirstOrDefault(x => x.Code == id);
                r = new AccessRecord { RecNo = nextRecNo++, Time = Now, Temp = temp, Mask = mask, Pass = 0 };
                if (p != null)
                {
                    r.PersonId = p.Id; r.Code = p.Code; r.Name = p.Name; r.Sex = p.Sex; r.Type = p.Type;
                    lock (rnd) r.Score = Math.Round(90 + rnd.NextDouble() * 9, 1);
                }
                JToken tc = Configs["TempDetectConfig"];
                double lo = Num(tc, 35.0, "ValueRange", 0), hi = Num(tc, 37.5, "ValueRange", 1);
                bool fever = Num(tc, 0, "Enable") != 0 && (temp < lo || temp > hi);
                if (p == null) r.Error = (int)EM_ACCESS_ERROR_CODE.STRANGER;
                else if (p.Type == EM_DOOR_PERSON_TYPE.BLACK_LIST) r.Error = (int)EM_ACCESS_ERROR_CODE.BLACKLIST;
                else if (fever && Num(tc, 1, "DetectMode") == 1) r.Error = (int)EM_ACCESS_ERROR_CODE.FEVER;
                else if (mask != 1 && Num(Configs["MaskDetectConfig"], 1, "DetectMode") == 2) r.Error = (int)EM_ACCESS_ERROR_CODE.NO_MASK;
                else r.Pass = 1;
                r.Image = img ?? (p != null ? p.Face : null) ?? GreyFace();
                Records.Add(r);
                Save();
            }
            NetClient.FireRecognize(this, r);
            return r.RecNo;
        }

        static double Num(JToken t, double def, params object[] path)
        {
            try
            {
                foreach (object k in path) t = t[k];
                return t.Type == JTokenType.Boolean ? ((bool)t ? 1 : 0) : (double)t;
            }
            catch { return def; }
        }

        /// <summary>Reads a .pass file (lines id=, temp=, mask=, image=) in a folder named by the terminal's IP, passes, deletes it.</summary>
        public static void ProcessPassFile(string file)
        {
            string full = Path.GetFullPath(file), dir = Path.GetDirectoryName(full);
            SimTerminal t = Get(Path.GetFileName(dir));
            if (t == null) throw new ArgumentException("not in a terminal folder: " + file);
            string id = "", image = null;
            double temp = 36.5;
            int mask = 0;
            foreach (string line in File.ReadAllLines(full))
            {
                int i = line.IndexOf('=');
                if (i < 0) continue;
                string k = line.Substring(0, i).Trim().ToLowerInvariant(), v = line.Substring(i + 1).Trim();
                if (k == "id") id = v;
                else if (k == "temp") double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out temp);
                else if (k == "mask") int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out mask);
                else if (k == "image" && v != "") image = File.Exists(v) || !File.Exists(Path.Combine(dir, v)) ? v : Path.Combine(dir, v);
            }
            try { t.Pass(id, temp, mask, image); }
            finally { File.Delete(full); }
        }

        internal static void EnsureWatcher()
        {
            lock (regLock)
            {
                if (watcher != null) return;
                watcher = new Thread(WatchLoop) { IsBackground = true, Name = "SimTerminal watcher" };
                watcher.Start();
            }
        }

        static void WatchLoop()
        {
            while (true)
            {
                try { Scan(); }
                catch (Exception e) { Console.Error.WriteLine("SimTerminal watcher: " + e.Message); }
                Thread.Sleep(300);
            }
        }

        static void Scan()
        {
            string root = Root();
            if (!Directory.Exists(root)) return;
            foreach (string dir in Directory.GetDirectories(root))
            {
                SimTerminal t = Get(Path.GetFileName(dir));
                if (t == null) continue;
                bool off = File.Exists(Path.Combine(dir, "offline"));
                if (off && !t.offlineByFile && t.Online) { t.offlineByFile = true; t.SetOnline(false); }
                else if (!off && t.offlineByFile) { t.offlineByFile = false; t.SetOnline(true); }
                foreach (string f in Directory.GetFiles(dir, "*.pass").OrderBy(x => x, StringComparer.Ordinal))
                {
                    if ((DateTime.Now - File.GetLastWriteTime(f)).TotalMilliseconds < 100) continue; // may still be written
                    try { ProcessPassFile(f); }
                    catch (Exception e) { Console.Error.WriteLine("SimTerminal: " + f + ": " + e.Message); }
                }
            }
        }

        // ---- JSON RPC ----

        internal static JObject Ok(JToken id, JToken p)
        {
            return new JObject { ["id"] = id ?? JValue.CreateNull(), ["result"] = true, ["params"] = p ?? new JObject() };
        }

        internal static JObject Err(JToken id, int code, string msg)
        {
            return new JObject
            {
                ["id"] = id ?? JValue.CreateNull(), ["result"] = false, ["params"] = new JObject(),
                ["error"] = new JObject { ["code"] = code, ["message"] = msg }
            };
        }

        /// <summary>Answers the request, one JSON object (anything else, stray text after it too, is a bad request); null when offline.</summary>
        internal string Rpc(string request)
        {
            if (!Online) return null;
            JObject req;
            try
            {
                req = JObject.Parse(request ?? "");
            }
            catch { return Err(null, E_BADPARAM, "bad request").ToString(Formatting.None); }
            return Call(req).ToString(Formatting.None);
        }

        JObject Call(JObject req)
        {
            JToken id = req["id"], p = req["params"];
            string method = req["method"] == null ? null : (string)req["method"];
            try
            {
                lock (Sync)
                {
                    switch (method)
                    {
                        case "configCentre.getConfig":
                            {
                                string name = (string)p["name"];
                                JToken c;
                                if (name == null || !Configs.TryGetValue(name, out c)) return Err(id, E_UNKNOWN, "unknown config");
                                return Ok(id, new JObject { ["content"] = c.DeepClone() });
                            }
                        case "configCentre.setConfig":
                            {
                                string name = (string)p["name"];
                                JToken c = p["content"];
                                if (name == null || c == null) return Err(id, E_BADPARAM, "bad parameters");
                                if (Configs[name] == null) return Err(id, E_UNKNOWN, "unknown config");
                                Configs[name] = c.DeepClone();
                                Save();
                                return Ok(id, null);
                            }
                        case "global.getTime":
                            return Ok(id, new JObject { ["time"] = Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) });
                        case "global.setTime":
                            {
                                DateTime tm;
                                if (!DateTime.TryParseExact((string)p["time"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out tm))
                                    return Err(id, E_BADPARAM, "bad time");
                                ClockOffset = tm - DateTime.Now;
                                Save();
                                return Ok(id, null);
                            }
                        case "devDoor.openOnce":
                            return Ok(id, null);
                        case "accessRecord.find":
                            return FindRecords(id, p["Condition"]);
                        case "accessRecord.removeAll":
                            Records.Clear();
                            Save();
                            return Ok(id, null);
                        case "magicBox.getSystemInfo":
                            return Ok(id, new JObject { ["serialNumber"] = Serial, ["softwareVersion"] = Firmware, ["deviceType"] = "SIM-FACE-TERMINAL" });
                        case "magicBox.resetSystem":
                            ResetDefaults();
                            Save();
                            return Ok(id, null);
                        case "specific.multicall":
                            {
                                JArray calls = p as JArray;
                                if (calls == null) return Err(id, E_BADPARAM, "bad parameters");
                                var replies = new JArray();
                                JToken firstError = null;
                                foreach (JToken c in calls)
                                {
                                    JObject r = c is JObject ? Call((JObject)c) : Err(null, E_BADPARAM, "bad call");
                                    if (!(bool)r["result"] && firstError == null) firstError = r["error"];
                                    replies.Add(r);
                                }
                                JObject all = Ok(id, replies);
                                if (firstError != null) { all["result"] = false; all["error"] = firstError.DeepClone(); }
                                return all;
                            }
                        default:
                            return Err(id, E_UNKNOWN, "unknown method");
                    }
                }
            }
            catch (Exception) { return Err(id, E_BADPARAM, "bad parameters"); }
        }

        JObject FindRecords(JToken id, JToken c)
        {
            long st = (long?)c["StartTime"] ?? long.MinValue, et = (long?)c["EndTime"] ?? long.MaxValue;
            int off = (int?)c["Offset"] ?? 0, lim = (int?)c["Limit"] ?? 0;
            if (lim <= 0) lim = 1000;
            var page = Records.Where(r => r.Unix >= st && r.Unix <= et).OrderBy(r => r.Time).ThenBy(r => r.RecNo)
                .Skip(Math.Max(off, 0)).Take(lim).ToList();
            if (page.Count == 0) return Err(id, E_NORECORD, "no records found");
            var arr = new JArray();
            foreach (AccessRecord r in page)
                arr.Add(new JObject
                {
                    ["RecNo"] = r.RecNo, ["Time"] = r.Unix, ["UserID"] = r.Code, ["Name"] = r.Name, ["Pass"] = r.Pass,
                    ["ErrorCode"] = r.Error, ["Temperature"] = Math.Round(r.Temp, 2), ["Mask"] = r.Mask,
                    ["AccessInfo"] = new JObject { ["SearchScore"] = r.Score }
                });
            return Ok(id, new JObject { ["Records"] = arr });
        }

        // ---- people (used by MyHttpClient and NetClient; callers hold no lock) ----

        internal static EM_SEX_TYPE ParseSex(string s)
        {
            return s == "male" ? EM_SEX_TYPE.MALE : s == "female" ? EM_SEX_TYPE.FEMALE : EM_SEX_TYPE.UNKNOWN;
        }

        internal JObject InsertPerson(JToken id, string code, string name, int type, string sex, DateTime birth, string group)
        {
            lock (Sync)
            {
                if (string.IsNullOrEmpty(code)) return Err(id, E_BADPARAM, "empty code");
                if (People.Any(x => x.Code == code)) return Err(id, E_EXISTS, "person code exists");
                var p = new Person
                {
                    Id = nextPersonId++, Code = code, Name = name ?? "", Type = (EM_DOOR_PERSON_TYPE)type, Sex = ParseSex(sex),
                    Birth = birth, Group = group ?? ""
                };
                People.Add(p);
                Save();
                return Ok(id, new JObject { ["PersonID"] = p.Id });
            }
        }

        internal JObject AddFace(JToken id, string code, string imgPath)
        {
            byte[] img = null;
            try { img = ToJpeg(File.ReadAllBytes(imgPath)); } catch { }
            if (img == null) return Err(id, E_BADIMAGE, "face image invalid");
            lock (Sync)
            {
                Person p = People.FirstOrDefault(x => x.Code == code);
                if (p == null) return Err(id, E_NOPERSON, "person not found");
                p.Face = img;
                p.Token = "FT" + Serial + "-" + (++tokenSeq).ToString("D6");
                Save();
                return Ok(id, new JObject { ["FaceToken"] = p.Token });
            }
        }

        internal void DeleteFaces(uint personId)
        {
            lock (Sync)
            {
                foreach (Person p in People.Where(x => x.Id == personId)) { p.Face = null; p.Token = null; }
                Save();
            }
        }

        internal void RemovePerson(string code)
        {
            lock (Sync) { People.RemoveAll(x => x.Code == code); Save(); }
        }

        internal int UpdatePerson(string code, string name, int type, string sex, DateTime birth, string group)
        {
            lock (Sync)
            {
                Person p = People.FirstOrDefault(x => x.Code == code);
                if (p == null) return E_NOPERSON;
                p.Name = name ?? ""; p.Type = (EM_DOOR_PERSON_TYPE)type; p.Sex = ParseSex(sex); p.Birth = birth; p.Group = group ?? "";
                Save();
                return 0;
            }
        }

        // ---- pictures ----

        internal static byte[] Jpeg(int w, int h, Color bg, params string[] lines)
        {
            using (var bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(bg);
                    try
                    {
                        using (var f = new Font(FontFamily.GenericSansSerif, h / 14f, GraphicsUnit.Pixel))
                        {
                            float y = h / 20f;
                            foreach (string s in lines) { g.DrawString(s, f, Brushes.White, w / 20f, y); y += f.GetHeight(g) * 1.2f; }
                        }
                    }
                    catch { }
                }
                using (var ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Jpeg); return ms.ToArray(); }
            }
        }

        static byte[] GreyFace()
        {
            lock (regLock) return greyFace ?? (greyFace = Jpeg(200, 240, Color.Gray));
        }

        /// <summary>The picture as JPEG bytes (unchanged if already JPEG); null if not a decodable picture.</summary>
        internal static byte[] ToJpeg(byte[] b)
        {
            try
            {
                using (var ms = new MemoryStream(b))
                using (Image img = Image.FromStream(ms))
                {
                    if (b.Length > 2 && b[0] == 0xFF && b[1] == 0xD8) return b;
                    using (var outMs = new MemoryStream()) { img.Save(outMs, ImageFormat.Jpeg); return outMs.ToArray(); }
                }
            }
            catch { return null; }
        }
    }
}
