// Stand-in for the terminal SDK, with a simulated terminal behind it: the network client API.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace sdk.cs.netmanager
{
    public static class NetClient
    {
        const uint TIMEOUT = 0xEC0004A1, BAD_PASSWORD = 0x80000064, INVALID_HANDLE = 0x80000004,
            BAD_PARAM = 0x80000007, UNSUPPORTED = 0x8000004F;

        class Session { public uint Id; public SimTerminal T; public string Ip; public int Port; }
        class Find { public uint LoginId; public List<Person> People = new List<Person>(); public List<AccessRecord> Recs = new List<AccessRecord>(); }
        class Load { public uint LoginId; public SimTerminal T; public fAnalyzeDataCallBack Cb; public IntPtr User; public int Seq; }
        class Play { public uint LoginId; public SimTerminal T; public EM_REALPLAY_STREAM_TYPE Type; public fRealplayDataCallBack Cb; public IntPtr User; public volatile bool Stop; public bool Started; }
        class Job { public volatile bool Cancel; }

        static readonly object L = new object();
        static readonly Dictionary<uint, Session> sessions = new Dictionary<uint, Session>();
        static readonly Dictionary<uint, Find> finds = new Dictionary<uint, Find>();
        static readonly Dictionary<uint, Load> loads = new Dictionary<uint, Load>();
        static readonly Dictionary<uint, Play> plays = new Dictionary<uint, Play>();
        static readonly Dictionary<uint, Job> jobs = new Dictionary<uint, Job>();
        static readonly HashSet<uint> alarms = new HashSet<uint>();
        static int nextHandle;
        static fDisConnectCallBack disconnectCb;
        static uint lastError;

        static uint NewHandle() { return (uint)Interlocked.Increment(ref nextHandle); }
        static bool Fail(uint code) { lastError = code; return false; }

        static Session S(uint loginID)
        {
            Session s;
            lock (L) sessions.TryGetValue(loginID, out s);
            if (s == null) { Fail(INVALID_HANDLE); return null; }
            if (!s.T.Online) { Fail(TIMEOUT); return null; }
            lastError = 0;
            return s;
        }

        static Find F(uint loginID, uint instance)
        {
            Find f;
            lock (L) finds.TryGetValue(instance, out f);
            if (f == null || f.LoginId != loginID) Fail(INVALID_HANDLE);
            return f != null && f.LoginId == loginID ? f : null;
        }

        public static bool Net_Init(fDisConnectCallBack cbDisConnect, IntPtr user)
        {
            disconnectCb = cbDisConnect;
            SimTerminal.EnsureWatcher();
            return true;
        }

        public static void Net_Exit() { }

        public static uint Net_LastError() { return lastError; }

        public static uint Net_LoginDevice(string ip, int port, string user, string password, IntPtr reserved, ref int error)
        {
            SimTerminal t = SimTerminal.Get(ip);
            uint code = t == null || !t.Online ? TIMEOUT : user != "admin" || password != "admin" ? BAD_PASSWORD : 0;
            error = unchecked((int)code);
            lastError = code;
            if (code != 0) return 0;
            uint id = NewHandle();
            lock (L) sessions[id] = new Session { Id = id, T = t, Ip = ip, Port = port };
            return id;
        }

        public static bool Net_LogoutDevice(uint loginID)
        {
            lock (L)
            {
                if (!sessions.ContainsKey(loginID)) return Fail(INVALID_HANDLE);
                Forget(new[] { loginID });
            }
            return true;
        }

        static void Forget(ICollection<uint> ids)
        {
            foreach (uint id in ids) sessions.Remove(id);
            foreach (var kv in plays.Where(kv => ids.Contains(kv.Value.LoginId)).ToList()) { kv.Value.Stop = true; plays.Remove(kv.Key); }
            foreach (var kv in loads.Where(kv => ids.Contains(kv.Value.LoginId)).ToList()) loads.Remove(kv.Key);
            foreach (var kv in finds.Where(kv => ids.Contains(kv.Value.LoginId)).ToList()) finds.Remove(kv.Key);
        }

        internal static void DropTerminal(SimTerminal t)
        {
            List<Session> gone;
            lock (L)
            {
                gone = sessions.Values.Where(s => s.T == t).ToList();
                Forget(gone.Select(s => s.Id).ToList());
            }
            fDisConnectCallBack cb = disconnectCb;
            if (cb == null || gone.Count == 0) return;
            new Thread(() =>
            {
                foreach (Session s in gone)
                    try { cb(s.Id, s.Ip, s.Port, IntPtr.Zero); }
                    catch (Exception e) { Console.Error.WriteLine("disconnect callback: " + e.Message); }
            }) { IsBackground = true }.Start();
        }

        internal static void FireRecognize(SimTerminal t, AccessRecord r)
        {
            List<KeyValuePair<uint, Load>> subs;
            lock (L) subs = loads.Where(kv => kv.Value.T == t && sessions.ContainsKey(kv.Value.LoginId)).ToList();
            if (subs.Count == 0) return;
            DateTime tm = r.Time;
            var ev = new STU_EVENT_FACE_RECOGNIZE_CUTOUT
            {
                stuTime = ToStu(tm), nRecNo = r.RecNo, szUserID = r.Code, szUserName = r.Name, emSex = r.Sex, emPersonType = r.Type,
                nPass = r.Pass, nErrorCode = r.Error, fTemperature = (float)r.Temp, nMaskStatus = r.Mask, dbSearchScore = r.Score,
                dbSearchThreshold = SimTerminal.Threshold, szCardNo = ""
            };
            foreach (var kv in subs)
            {
                IntPtr info = Marshal.AllocHGlobal(Marshal.SizeOf(ev)), buf = Marshal.AllocHGlobal(r.Image.Length);
                try
                {
                    Marshal.StructureToPtr(ev, info, false);
                    Marshal.Copy(r.Image, 0, buf, r.Image.Length);
                    kv.Value.Cb(kv.Key, (int)EM_EVENT_SP_TYPE.FACE_RECOGNIZE_CUTOUT, info, buf, r.Image.Length, kv.Value.User,
                        Interlocked.Increment(ref kv.Value.Seq), IntPtr.Zero);
                }
                catch (Exception e) { Console.Error.WriteLine("analyze callback: " + e); }
                finally { Marshal.FreeHGlobal(info); Marshal.FreeHGlobal(buf); }
            }
        }

        static STU_TIME ToStu(DateTime t)
        {
            return new STU_TIME { year = (uint)t.Year, month = (uint)t.Month, day = (uint)t.Day, hour = (uint)t.Hour, minute = (uint)t.Minute, second = (uint)t.Second, millisecond = (uint)t.Millisecond };
        }

        static DateTime? FromStu(STU_TIME t)
        {
            if (t.year == 0) return null;
            try { return new DateTime((int)t.year, (int)t.month, (int)t.day, (int)t.hour, (int)t.minute, (int)t.second); }
            catch { return null; }
        }

        // ---- real-time recognition events ----

        public static uint Net_RealLoadPicture(uint loginID, int channel, fAnalyzeDataCallBack cb, IntPtr user)
        {
            Session s = S(loginID);
            if (s == null) return 0;
            if (cb == null) { Fail(BAD_PARAM); return 0; }
            uint h = NewHandle();
            lock (L) loads[h] = new Load { LoginId = loginID, T = s.T, Cb = cb, User = user };
            return h;
        }

        public static bool Net_StopLoadPic(uint loadHandle)
        {
            lock (L) return loads.Remove(loadHandle) || Fail(INVALID_HANDLE);
        }

        // ---- people / faces ----

        public static bool Net_PreFindFaceInfo(uint loginID, ref uint findInstance)
        {
            if (S(loginID) == null) return false;
            findInstance = NewHandle();
            lock (L) finds[findInstance] = new Find { LoginId = loginID };
            return true;
        }

        public static bool Net_StartFindFaceInfo(uint loginID, ref STU_FACE_INFO_FIND_IN_PARAM inParam, ref STU_FACE_INFO_FIND_OUT_PARAM outParam)
        {
            Session s = S(loginID);
            Find f = s == null ? null : F(loginID, inParam.nFindInstance);
            if (f == null) return false;
            STU_FACE_INFO_FIND_CONDITION c = inParam.condition;
            lock (s.T.Sync)
                f.People = s.T.People.Where(p => !c.bEnable ||
                        (string.IsNullOrEmpty(c.szID) || p.Code == c.szID) && (c.nPersonID == 0xFFFFFFFF || p.Id == c.nPersonID)
                        && (c.emSexType != EM_SEX_TYPE.MALE && c.emSexType != EM_SEX_TYPE.FEMALE || p.Sex == c.emSexType))
                    .Select(p => p.Copy()).ToList();
            outParam = new STU_FACE_INFO_FIND_OUT_PARAM();
            return true;
        }

        public static bool Net_GetPersonCount(uint loginID, uint findInstance, ref uint personCount)
        {
            Find f = S(loginID) == null ? null : F(loginID, findInstance);
            if (f == null) return false;
            personCount = (uint)f.People.Count;
            return true;
        }

        public static bool Net_GetFaceCount(uint loginID, uint findInstance, ref int faceCount)
        {
            Find f = S(loginID) == null ? null : F(loginID, findInstance);
            if (f == null) return false;
            faceCount = f.People.Count(p => p.Face != null);
            return true;
        }

        public static bool Net_GetFaceInfoFindResult(uint loginID, ref STU_FACE_INFO_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            Find f = S(loginID) == null ? null : F(loginID, inParam.nFindInstance);
            if (f == null) return false;
            if (outPtr == IntPtr.Zero) return Fail(BAD_PARAM);
            var arr = new STU_PERSON_FACE_INFO[64];
            var blank = new STU_PERSON_INFO { szID = "", szName = "", szBirthday = "", szGroupName = "" };
            for (int i = 0; i < arr.Length; i++) arr[i].stPersonInfo = blank;
            List<Person> page = f.People.Skip(inParam.nOffset).Take(Math.Min((int)inParam.nCount, 64)).ToList();
            for (int i = 0; i < page.Count; i++)
            {
                Person p = page[i];
                arr[i].stPersonInfo = new STU_PERSON_INFO
                {
                    nPersonID = p.Id, szID = p.Code, szName = p.Name, emSexType = p.Sex, szBirthday = p.Birth.ToString("yyyy-MM-dd"),
                    szGroupName = p.Group, emType = p.Type
                };
                arr[i].nFaceImageCount = p.Face != null ? 1 : 0;
            }
            var result = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM { nError = 0, nPersonFaceInfoArrSize = page.Count, stPersonFaceInfoArr = arr };
            Marshal.StructureToPtr(result, outPtr, false);
            return true;
        }

        static Person CurrentPerson(Session s, Func<Person, bool> match)
        {
            lock (s.T.Sync) { Person p = s.T.People.FirstOrDefault(match); return p == null ? null : p.Copy(); }
        }

        public static bool Net_GetFaceImageInfo(uint loginID, ref STU_FACE_IMAGE_INFO_GET_IN_PARAM inParam, ref STU_FACE_IMAGE_INFO_GET_OUT_PARAM outParam)
        {
            Session s = S(loginID);
            if (s == null) return false;
            uint pid = inParam.nPersonID;
            Person p = CurrentPerson(s, x => x.Id == pid);
            outParam.nError = p == null ? SimTerminal.E_NOPERSON : 0;
            outParam.nFaceImageCount = p != null && p.Face != null ? 1 : 0;
            outParam.stFaceImageInfoArr = outParam.nFaceImageCount == 0 ? new STU_FACE_IMAGE_INFO[0] : new[] { new STU_FACE_IMAGE_INFO { szFaceToken = p.Token } };
            return true;
        }

        public static bool Net_GetFaceImage(uint loginID, ref STU_FACE_IMAGE_GET_IN_PARAM inParam, ref STU_FACE_IMAGE_GET_OUT_PARAM outParam)
        {
            Session s = S(loginID);
            if (s == null) return false;
            string token = inParam.szFaceToken;
            Person p = string.IsNullOrEmpty(token) ? null : CurrentPerson(s, x => x.Token == token);
            if (p == null || p.Face == null) { outParam.nError = SimTerminal.E_NOPERSON; return Fail(INVALID_HANDLE); }
            try { File.WriteAllBytes(inParam.szImageFile, p.Face); }
            catch (Exception) { outParam.nError = -1; return Fail(BAD_PARAM); }
            outParam.nError = 0;
            outParam.szImageFile = inParam.szImageFile;
            return true;
        }

        public static bool Net_CloseFindFaceInfo(uint loginID, uint findInstance)
        {
            lock (L) return finds.Remove(findInstance) || Fail(INVALID_HANDLE);
        }

        public static bool Net_CheckPersonNameSuffix(uint loginID, ref STU_PERSON_NAME_CHECK_IN_PARAM inParam, ref STU_PERSON_NAME_CHECK_OUT_PARAM outParam)
        {
            Session s = S(loginID);
            if (s == null) return false;
            HashSet<string> names;
            lock (s.T.Sync) names = new HashSet<string>(s.T.People.Select(p => p.Name));
            string name = inParam.szName ?? "";
            int k = 0;
            if (names.Contains(name)) for (k = 1; names.Contains(name + k); k++) { }
            outParam.nSuffix = k;
            return true;
        }

        // ---- recognition records ----

        public static bool Net_PreFindFaceRecognitionRecord(uint loginID, ref uint findInstance)
        {
            return Net_PreFindFaceInfo(loginID, ref findInstance);
        }

        public static bool Net_StartFindFaceRecognitionRecord(uint loginID, ref STU_FACE_REC_REC_FIND_IN_PARAM inParam, ref STU_FACE_REC_REC_FIND_OUT_PARAM outParam)
        {
            Session s = S(loginID);
            Find f = s == null ? null : F(loginID, inParam.nFindInstance);
            if (f == null) return false;
            STU_FACE_REC_REC_FIND_CONDITION c = inParam.stCondition;
            DateTime? min = FromStu(c.stMinTime), max = FromStu(c.stMaxTime);
            lock (s.T.Sync)
                f.Recs = s.T.Records.Where(r => (c.nRecNo <= 0 || r.RecNo == c.nRecNo)
                        && (c.nPass != 1 || r.Pass == 1) && (c.nPass != 2 || r.Pass == 0)
                        && (c.nObjectID == 0 || c.nObjectID == 0xFFFFFFFF || r.PersonId == c.nObjectID)
                        && (min == null || r.Time >= min) && (max == null || r.Time <= max.Value.AddSeconds(1)))
                    .OrderBy(r => r.Time).ToList();
            outParam = new STU_FACE_REC_REC_FIND_OUT_PARAM();
            return true;
        }

        public static bool Net_GetFaceRecognitionRecordCount(uint loginID, uint findInstance, ref uint recordCount)
        {
            Find f = S(loginID) == null ? null : F(loginID, findInstance);
            if (f == null) return false;
            recordCount = (uint)f.Recs.Count;
            return true;
        }

        public static bool Net_GetFaceRecognitionRecordResult(uint loginID, ref STU_FACE_REC_REC_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            Find f = S(loginID) == null ? null : F(loginID, inParam.nFindInstance);
            if (f == null) return false;
            if (outPtr == IntPtr.Zero) return Fail(BAD_PARAM);
            int size = Marshal.SizeOf(typeof(STU_FACE_RECOGNITION_RECORD)), i = 0;
            foreach (AccessRecord r in f.Recs.Skip(inParam.nOffset).Take(inParam.nCount))
            {
                var rec = new STU_FACE_RECOGNITION_RECORD
                {
                    nRecNo = r.RecNo, stTime = ToStu(r.Time), nPersonID = r.PersonId, szUserID = r.Code, szUserName = r.Name, emSex = r.Sex,
                    emPersonType = r.Type, nPass = r.Pass, nErrorCode = r.Error, fTemperature = (float)r.Temp, nMaskStatus = r.Mask, dbSearchScore = r.Score
                };
                Marshal.StructureToPtr(rec, outPtr + size * i++, false);
            }
            return true;
        }

        public static bool Net_CloseFindFaceRecognitionRecord(uint loginID, uint findInstance)
        {
            return Net_CloseFindFaceInfo(loginID, findInstance);
        }

        public static bool Net_GetAccessRecordImage(uint loginID, int channel, uint recNo, string saveFile)
        {
            Session s = S(loginID);
            if (s == null) return false;
            byte[] img;
            lock (s.T.Sync) img = s.T.Records.Where(r => r.RecNo == recNo).Select(r => r.Image).FirstOrDefault();
            if (img == null) return Fail(INVALID_HANDLE);
            try { File.WriteAllBytes(saveFile, img); return true; }
            catch (Exception) { return Fail(BAD_PARAM); }
        }

        // ---- logo, firmware, config files ----

        public static bool Net_GetLogo(uint loginID, string saveFile)
        {
            Session s = S(loginID);
            if (s == null) return false;
            byte[] logo;
            lock (s.T.Sync) logo = s.T.Logo;
            try { File.WriteAllBytes(saveFile, logo); return true; }
            catch (Exception) { return Fail(BAD_PARAM); }
        }

        public static bool Net_SetLogo(uint loginID, string imageFile)
        {
            Session s = S(loginID);
            if (s == null) return false;
            byte[] img = null;
            try { img = SimTerminal.ToJpeg(File.ReadAllBytes(imageFile)); } catch { }
            if (img == null) return Fail(BAD_PARAM);
            lock (s.T.Sync) { s.T.Logo = img; s.T.Save(); }
            return true;
        }

        public static bool Net_ResetLogo(uint loginID)
        {
            Session s = S(loginID);
            if (s == null) return false;
            byte[] logo = SimTerminal.Jpeg(320, 240, Color.SteelBlue, s.T.Ip);
            lock (s.T.Sync) { s.T.Logo = logo; s.T.Save(); }
            return true;
        }

        /// <summary>Runs begin (returns the total size, or throws) then reports progress, then runs end and reports -1 (or -2 on failure).</summary>
        static uint RunJob(uint loginID, fLoadPosCallBack cb, IntPtr user, Func<Session, int> begin, Action<Session> end)
        {
            Session s = S(loginID);
            if (s == null) return 0;
            uint h = NewHandle();
            var job = new Job();
            lock (L) jobs[h] = job;
            Action<int, int> report = (total, done) => { if (!job.Cancel && cb != null) try { cb(h, total, done, user); } catch (Exception e) { Console.Error.WriteLine("load pos callback: " + e.Message); } };
            new Thread(() =>
            {
                int total;
                try { total = begin(s); }
                catch (Exception) { report(0, -2); return; }
                for (int i = 1; i <= 4; i++)
                {
                    Thread.Sleep(100);
                    if (job.Cancel) return;
                    report(total, (int)((long)total * i / 4));
                }
                try { if (end != null) end(s); }
                catch (Exception) { report(total, -2); return; }
                report(total, -1);
            }) { IsBackground = true }.Start();
            return h;
        }

        static bool StopJob(uint handle)
        {
            lock (L)
            {
                Job j;
                if (!jobs.TryGetValue(handle, out j)) return Fail(INVALID_HANDLE);
                j.Cancel = true;
                jobs.Remove(handle);
                return true;
            }
        }

        public static uint Net_StartUpgrade(uint loginID, string firmwareFile, fLoadPosCallBack cb, IntPtr user)
        {
            return RunJob(loginID, cb, user, s => (int)Math.Min(new FileInfo(firmwareFile).Length, int.MaxValue),
                s => { lock (s.T.Sync) { s.T.Firmware = Path.GetFileNameWithoutExtension(firmwareFile); s.T.Save(); } });
        }

        public static bool Net_StopUpgrade(uint handle) { return StopJob(handle); }

        public static uint Net_ExportConfigFile(uint loginID, string file, fLoadPosCallBack cb, IntPtr user)
        {
            return RunJob(loginID, cb, user, s =>
            {
                string json;
                lock (s.T.Sync) json = s.T.Configs.ToString(Formatting.Indented);
                byte[] b = new UTF8Encoding(false).GetBytes(json);
                File.WriteAllBytes(file, b);
                return b.Length;
            }, null);
        }

        public static bool Net_StopExportCfgFile(uint handle) { return StopJob(handle); }

        public static uint Net_ImportConfigFile(uint loginID, string file, fLoadPosCallBack cb, IntPtr user)
        {
            JObject cfg = null;
            return RunJob(loginID, cb, user, s =>
            {
                string text = File.ReadAllText(file);
                cfg = JObject.Parse(text);
                lock (s.T.Sync)
                    if (!cfg.Properties().Any(p => s.T.Configs[p.Name] != null)) throw new InvalidDataException("no known config");
                return Encoding.UTF8.GetByteCount(text);
            }, s =>
            {
                lock (s.T.Sync)
                {
                    foreach (JProperty p in cfg.Properties())
                        if (s.T.Configs[p.Name] != null) s.T.Configs[p.Name] = p.Value.DeepClone();
                    s.T.Save();
                }
            });
        }

        public static bool Net_StopImportCfgFile(uint handle) { return StopJob(handle); }

        // ---- live video ----

        public static uint Net_RealPlay(uint loginID, int channel, IntPtr hWnd, EM_REALPLAY_STREAM_TYPE type)
        {
            Session s = S(loginID);
            if (s == null) return 0;
            uint h = NewHandle();
            lock (L) plays[h] = new Play { LoginId = loginID, T = s.T, Type = type };
            return h;
        }

        public static bool Net_SetRealDataCallBack(uint realHandle, fRealplayDataCallBack cb, IntPtr user)
        {
            Play p;
            lock (L)
            {
                if (!plays.TryGetValue(realHandle, out p)) return Fail(INVALID_HANDLE);
                p.Cb = cb; p.User = user;
                if (p.Started) return true;
                p.Started = true;
            }
            new Thread(() => FrameLoop(realHandle, p)) { IsBackground = true, Name = "SimTerminal video" }.Start();
            return true;
        }

        static void FrameLoop(uint h, Play p)
        {
            bool main = p.Type != EM_REALPLAY_STREAM_TYPE.EXTRA1;
            while (!p.Stop)
            {
                fRealplayDataCallBack cb = p.Cb;
                if (cb != null)
                {
                    byte[] jpg = SimTerminal.Jpeg(main ? 640 : 320, main ? 360 : 180, Color.DarkSlateBlue, p.T.Ip,
                        p.T.Now.ToString("yyyy-MM-dd HH:mm:ss.f"));
                    IntPtr buf = Marshal.AllocHGlobal(jpg.Length);
                    try
                    {
                        Marshal.Copy(jpg, 0, buf, jpg.Length);
                        if (!p.Stop) cb(h, 1, buf, jpg.Length, p.User);
                    }
                    catch (Exception e) { Console.Error.WriteLine("realplay callback: " + e.Message); }
                    finally { Marshal.FreeHGlobal(buf); }
                }
                Thread.Sleep(200);
            }
        }

        public static bool Net_StopRealPlay(uint realHandle)
        {
            lock (L)
            {
                Play p;
                if (!plays.TryGetValue(realHandle, out p)) return Fail(INVALID_HANDLE);
                p.Stop = true;
                plays.Remove(realHandle);
                return true;
            }
        }

        // ---- JSON over the SDK connection ----

        public static bool Net_TransJsonByRpc(uint loginID, IntPtr request, uint requestLen, IntPtr reply, uint replyLen, IntPtr reserved, int timeout)
        {
            Session s = S(loginID);
            if (s == null) return false;
            if (request == IntPtr.Zero || reply == IntPtr.Zero) return Fail(BAD_PARAM);
            byte[] req = new byte[requestLen];
            Marshal.Copy(request, req, 0, req.Length); // requestLen UTF-8 bytes, as a device reads them
            string answer = s.T.Rpc(Encoding.UTF8.GetString(req));
            if (answer == null) return Fail(TIMEOUT);
            byte[] b = Encoding.UTF8.GetBytes(answer);
            if (b.Length + 1 > replyLen) return Fail(BAD_PARAM);
            Marshal.Copy(b, 0, reply, b.Length);
            Marshal.WriteByte(reply, b.Length, 0); // NUL; the rest of the buffer is left as it was
            return true;
        }

        // ---- alarm subscription (accepted, but this terminal raises no alarms) ----

        public static uint Net_StartEventSubscribe(uint loginID, fAlarmInfoCallBack cb, IntPtr user, uint waitTime)
        {
            if (S(loginID) == null) return 0;
            uint h = NewHandle();
            lock (L) alarms.Add(h);
            return h;
        }

        public static bool Net_EventSubscribe(uint alarmHandle, int channel, int type, uint waitTime)
        {
            lock (L) return alarms.Contains(alarmHandle) || Fail(INVALID_HANDLE);
        }

        public static bool Net_UnEventSubscribe(uint alarmHandle, int channel, int type)
        {
            lock (L) return alarms.Contains(alarmHandle) || Fail(INVALID_HANDLE);
        }

        public static bool Net_StopEventSubscribe(uint alarmHandle)
        {
            lock (L) return alarms.Remove(alarmHandle) || Fail(INVALID_HANDLE);
        }

        // ---- features this terminal does not have ----

        static bool No(uint loginID) { return S(loginID) != null && Fail(UNSUPPORTED); }
        static bool No() { return Fail(UNSUPPORTED); }

        public static uint Net_StartTalkBack(uint loginID, int channel, EM_REALAUDIO_STREAM_TYPE type, fTalkBackDataCallBack cb, IntPtr user, uint waitTime, int reserved) { No(loginID); return 0; }
        public static bool Net_StopTalkBack(uint talkHandle) { return No(); }
        public static bool Net_SetTalkBackCallBack(uint talkHandle, fTalkBackDataCallBack cb, IntPtr user) { return No(); }
        public static bool Net_GetPersonInfoByToken(uint loginID, ref STU_PERSON_INFO_GET_BYTOKEN_IN_PARAM inParam, ref STU_PERSON_INFO_GET_BYTOKEN_OUT_PARAM outParam) { return No(loginID); }
        public static bool Net_GetPersonInfoByID(uint loginID, ref STU_PERSON_INFO_GET_BYID_IN_PARAM inParam, ref STU_PERSON_INFO_GET_BYID_OUT_PARAM outParam) { return No(loginID); }
        public static bool Net_StaticFaceRecognize(uint loginID, ref STU_FACE_RECOGNIZE_STATIC_IN_PARAM inParam, ref STU_FACE_RECOGNIZE_STATIC_OUT_PARAM outParam) { return No(loginID); }
        public static bool Net_StartLoadFaceExtractInfo(uint loginID, fFaceFeatureExtInfoCallBack cb, IntPtr user) { return No(loginID); }
        public static bool Net_StopLoadFaceExtractInfo(uint handle) { return No(); }
        public static bool Net_StartLoadFaceDeleteInfo(uint loginID, fFaceDeleteInfoCallBack cb, IntPtr user) { return No(loginID); }
        public static bool Net_StopLoadFaceDeleteInfo(uint handle) { return No(); }
        public static bool Net_StartLoadCfgModifyInfo(uint loginID, string cfgTable, fCfgModifyInfoCallBack cb, IntPtr user) { return No(loginID); }
        public static bool Net_StopLoadCfgModifyInfo(uint handle) { return No(); }
        public static bool Net_StartLoadQRCodeInfo(uint loginID, int channel, fQRCodeInfoCallBack cb, IntPtr user) { return No(loginID); }
        public static bool Net_StopLoadQRCodeInfo(uint handle) { return No(); }
        public static bool Net_GetDeviceCfg(uint loginID, uint command, int channel, IntPtr outBuffer, uint outBufferSize, IntPtr bytesReturned, int waitTime) { return No(loginID); }
        public static bool Net_SetDeviceCfg(uint loginID, uint command, int channel, IntPtr inBuffer, uint inBufferSize, int waitTime) { return No(loginID); }
    }
}
