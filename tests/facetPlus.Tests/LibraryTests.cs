/*
 * Runs the FaceRecogMgr device library against SimTerminal, with each test on its own loopback
 * address so that one test's terminal state cannot reach another. The helpers log a NetHandle in
 * on port 37777 and wrap it in a Test on HTTP port 80. Register adds a person and a blank JPEG
 * face through MyHttpClient. The tests cover login failure, the face search chain, configuration,
 * time and saved-message round trips, raw JSON calls, and delivery of real-load events to the
 * PARAMS callbacks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using FaceRecogMgr;
using FaceRecogMgr.SDK;
using sdk.cs.http;
using sdk.cs.netmanager;
using Xunit;

namespace facetPlus.Tests
{
    /// <summary>
    /// FaceRecogMgr against the simulated terminal: each test has its own terminal address.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the terminals are emptied before each
        /// one.
        /// </summary>
        public LibraryTests()
        {
            ProgramTestBase.EmptyTerminals();
        }

        private static NetHandle LoggedIn(string ip, PARAMS prm = null)
        {
            // Without a PARAMS argument the handle gets an empty one; only tests that need
            // callbacks pass their own.
            NetHandle h = new NetHandle(null, prm ?? new PARAMS(), 0);
            Assert.True(h.Login(ip, 37777, "admin", "admin"));
            return h;
        }

        private static Test TestOf(string ip, NetHandle h)
        {
            return new Test(0, h, ip, 37777, 80, "admin", "admin");
        }

        /// <summary>
        /// Saving a blank 64x64 bitmap gives a valid JPEG for face uploads; the path is returned so
        /// the call can be nested.
        /// </summary>
        internal static string Jpeg(string file)
        {
            using (Bitmap bmp = new Bitmap(64, 64))
            {
                bmp.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        internal static void Register(string ip, string code, string name)
        {
            MyHttpClient cli = new MyHttpClient(0);
            // Digest authentication is negotiated first with a fresh session ID. The person is
            // inserted before the face because the face upload names the same code.
            cli.TryDigest(ip, 80, "admin", "admin", Test.getNewSessionID());
            Assert.True((bool)cli.SendReq_PersonManager_InsertPerson(code, name, 1, "male", new DateTime(1990, 1, 2), "")["result"]);
            string img = Jpeg(Path.GetTempFileName() + ".jpg");
            Assert.True((bool)cli.SendReq_FaceInfoUpdate_AddFace(code, name, "male", new DateTime(1990, 1, 2), "f.jpg", img, 1)["result"]);
        }

        [Fact]
        public void LoginAcceptsTheAccountAndRefusesAWrongPassword()
        {
            NetHandle h = new NetHandle(null, new PARAMS(), 0);
            // A failed login leaves LoginID at 0, and the library's last error maps to the wrong
            // user name or password message.
            Assert.False(h.Login("127.0.1.1", 37777, "admin", "wrong"));
            Assert.Equal(0u, h.LoginID);
            Assert.Equal("ユーザ名またはパスワードが違います", NetHandle.GetErrInfo(NetClient.Net_LastError()));
            // The same handle can still log in after a failure.
            Assert.True(h.Login("127.0.1.1", 37777, "admin", "admin"));
            Assert.NotEqual(0u, h.LoginID);
        }

        [Fact]
        public void RegisteredPersonIsFoundThroughTheFaceSearchChain()
        {
            string ip = "127.0.1.2";
            Register(ip, "E001", "山田太郎");
            NetHandle h = LoggedIn(ip);
            uint inst = 0;
            // PreFindFaceInfo yields the instance that every later call in the chain passes, up to
            // CloseFindFaceInfo at the end.
            Assert.True(h.PreFindFaceInfo(ref inst));
            STU_FACE_INFO_FIND_IN_PARAM inParam = new STU_FACE_INFO_FIND_IN_PARAM();
            inParam.nFindInstance = inst;
            inParam.condition.bEnable = true;
            inParam.condition.szID = "E001";
            inParam.condition.nPersonID = uint.MaxValue;
            STU_FACE_INFO_FIND_OUT_PARAM outParam = new STU_FACE_INFO_FIND_OUT_PARAM();
            Assert.True(h.StartFindFaceInfo(ref inParam, ref outParam));
            uint persons = 0;
            int faces = 0;
            Assert.True(h.GetPersonCount(inst, ref persons));
            Assert.True(h.GetFaceCount(inst, ref faces));
            Assert.Equal(1u, persons);
            Assert.Equal(1, faces);

            STU_FACE_INFO_FIND_RESULT_IN_PARAM page = new STU_FACE_INFO_FIND_RESULT_IN_PARAM();
            page.nFindInstance = inst;
            page.nCount = 1;
            // The result page is filled into unmanaged memory sized for the struct. PtrToStructure
            // copies it into a managed value, so freeing the block straight afterwards leaves res
            // valid.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM)));
            Assert.True(h.GetFaceInfoFindResult(ref page, ptr));
            STU_FACE_INFO_FIND_RESULT_OUT_PARAM res = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)Marshal.PtrToStructure(ptr, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
            Marshal.FreeHGlobal(ptr);
            Assert.Equal(1, res.nPersonFaceInfoArrSize);
            Assert.Equal("山田太郎", res.stPersonFaceInfoArr[0].stPersonInfo.szName);

            STU_FACE_IMAGE_INFO_GET_IN_PARAM infoIn = new STU_FACE_IMAGE_INFO_GET_IN_PARAM();
            infoIn.nFindInstance = inst;
            infoIn.nPersonID = res.stPersonFaceInfoArr[0].stPersonInfo.nPersonID;
            STU_FACE_IMAGE_INFO_GET_OUT_PARAM infoOut = new STU_FACE_IMAGE_INFO_GET_OUT_PARAM();
            Assert.True(h.GetFaceImageInfo(ref infoIn, ref infoOut));
            STU_FACE_IMAGE_GET_IN_PARAM imgIn = new STU_FACE_IMAGE_GET_IN_PARAM();
            imgIn.nFindInstance = inst;
            // The face token from the image info selects which image GetFaceImage writes into
            // szImageFile.
            imgIn.szFaceToken = infoOut.stFaceImageInfoArr[0].szFaceToken;
            imgIn.szImageFile = Path.Combine(Path.GetTempPath(), "face_E001.jpg");
            STU_FACE_IMAGE_GET_OUT_PARAM imgOut = new STU_FACE_IMAGE_GET_OUT_PARAM();
            Assert.True(h.GetFaceImage(ref imgIn, ref imgOut));
            Assert.True(new FileInfo(imgIn.szImageFile).Length > 0);
            Assert.True(h.CloseFindFaceInfo(ref inst));
        }

        [Fact]
        public void TemperatureConfigWrittenIsReadBack()
        {
            string ip = "127.0.1.3";
            NetHandle h = LoggedIn(ip);
            // The current config is read and only three fields are changed. The tip ends with a
            // backslash, so escaping is checked on the way out and back.
            NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT td = h.config_GetDoorTemperatureDetect();
            td.nDetectMode = 0;
            td.fNormalMaximum = 37.9f;
            td.stNormalTips.szShowTips = "体温正常 \\";
            Test t = TestOf(ip, h);
            Assert.True(t.setTempDetectConfig(td));
            // Each getter returns its flag as a string; after this write the temperature flag
            // reads 0 and the mask flag reads 1.
            Assert.Equal("0", t.TempDetect(0));
            Assert.Equal("1", t.MaskDetect(0));
            Assert.Equal("0", t.passStranger(0));
            Assert.Equal("1", t.AccessType(0));
            string stranger, access, mask, temp;
            // Detect gives the four flags in one call, in the order stranger, access, mask,
            // temperature, and they agree with the single getters above.
            t.Detect(0, out stranger, out access, out mask, out temp);
            Assert.Equal(new[] { "0", "1", "1", "0" }, new[] { stranger, access, mask, temp });
            // The float is compared to three decimal places, since 37.9 is not exact in binary.
            Assert.Equal(37.9f, h.config_GetDoorTemperatureDetect().fNormalMaximum, 3);
            Assert.Equal("体温正常 \\", h.config_GetDoorTemperatureDetect().stNormalTips.szShowTips);
            // no answer to the first read: false, as for the write
            Assert.False(new Test(0, h, ip, 37777, 80, "admin", "bad").setTempDetectConfig(td));
        }

        [Fact]
        public void JsonRpcSendsJapaneseTextAndGivesBackOnlyTheReply()
        {
            string ip = "127.0.1.8";
            NetHandle h = LoggedIn(ip);
            string reply;
            // The reply holds only the terminal's JSON answer, up to the 4096-byte buffer given.
            Assert.True(h.Net_SendAndRevceive("{\"method\":\"configCentre.setConfig\",\"params\":{\"name\":\"SaveMessage\",\"content\":{\"Message\":\"氏名=山田太郎\"}},\"id\":1}", out reply, 4096));
            Assert.Equal("{\"id\":1,\"result\":true,\"params\":{}}", reply);
            // The saved message is stored as key=value, and getSavedMessage picks out the value
            // for its key.
            Assert.Equal("山田太郎", TestOf(ip, h).getSavedMessage("氏名"));
        }

        [Fact]
        public void CloudFaceCutoutGoesToTheFaceCallback()
        {
            PARAMS prm = new PARAMS();
            string face = null, background = null;
            prm.sl_ShowCloudRealLoadFaceImageCb = (ch, type, file, clp) => face = file;
            prm.sl_ShowCloudRealLoadBackgroundImageCb = (ch, type, file) => background = file;
            // No login is needed: the call dispatches on the event type, and a cutout reaches only
            // the face callback, so background stays null.
            new NetHandle(null, prm, 0).ShowCloudRealLoadFaceImage(EM_EVENT_SP_TYPE.FACE_RECOGNIZE_CUTOUT, "cut.jpg", new CL_PARAMS());
            Assert.Equal("cut.jpg", face);
            Assert.Null(background);
        }

        [Fact]
        public void DeviceTimeSetIsReadBackWithItsZone()
        {
            string ip = "127.0.1.4";
            Test t = TestOf(ip, LoggedIn(ip));
            // The read-back is checked only to the minute, so seconds passing between the set and
            // the get cannot fail the test.
            Assert.True(t.SetDeviceTime(new DateTime(2030, 5, 6, 7, 8, 9), "Asia/Seoul"));
            string zone;
            string time = t.GetDeviceTime(out zone);
            Assert.StartsWith("2030-05-06 07:08", time);
            Assert.Equal("Asia/Seoul", zone);
        }

        [Fact]
        public void DoorOpensOnceAndAWrongAccountGetsNoAnswer()
        {
            string ip = "127.0.1.5";
            NetHandle h = LoggedIn(ip);
            Assert.True(TestOf(ip, h).DoorOpenOnce());
            // A Test with the wrong password for the HTTP side gets no answer, and DoorOpenOnce
            // reports false.
            Assert.False(new Test(0, h, ip, 37777, 80, "admin", "bad").DoorOpenOnce());
        }

        [Fact]
        public void SavedMessagesKeepEachKey()
        {
            string ip = "127.0.1.6";
            Test t = TestOf(ip, LoggedIn(ip));
            Assert.True(t.setSaveMessage("a", "1"));
            Assert.True(t.setSaveMessage("b", "x,y"));
            Assert.Equal("1", t.getSavedMessage("a"));
            // An ASCII comma in a value is read back as a full-width comma.
            Assert.Equal("x，y", t.getSavedMessage("b"));
            Assert.True(t.setSaveMessage("dir", "C:\\写真\\"));
            // Backslashes and non-ASCII text survive the round trip, and writing other keys leaves
            // key a as it was.
            Assert.Equal("C:\\写真\\", t.getSavedMessage("dir"));
            Assert.Equal("1", t.getSavedMessage("a"));
            // A key that was never written reads back as an empty string, not null.
            Assert.Equal("", t.getSavedMessage("none"));
        }

        [Fact]
        public void SavedMessagesReadRefusedGiveNoStore()
        {
            // a terminal without the SaveMessage config answers the read with an error code
            string ip = "127.0.1.9";
            // The terminal's state file is written before login with only a time zone, so the
            // terminal has no SaveMessage config.
            Directory.CreateDirectory(Path.Combine("terminal", ip));
            File.WriteAllText(Path.Combine("terminal", ip, "state.json"), "{\"Configs\":{\"Locales\":{\"TimeZone\":\"Asia/Tokyo\"}}}");
            Test t = TestOf(ip, LoggedIn(ip));
            Assert.Null(t.getSaveMessage());
            // On such a terminal the write fails as well as the read.
            Assert.False(t.setSaveMessage("a", "1"));
        }

        [Fact]
        public void PassReachesTheRecognitionCallbackAndItsScoreIsFound()
        {
            string ip = "127.0.1.7";
            Register(ip, "E007", "佐藤花子");
            PARAMS prm = new PARAMS();
            prm.realLoadPicDir = Path.GetTempPath();
            RL_PARAMS got = null;
            string gotFile = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The callback records the event and its image file, then releases the wait below.
            prm.sl_ShowRealLoadFaceImageCb = (ch, type, file, rlp) => { got = rlp; gotFile = file; done.Set(); };
            NetHandle h = LoggedIn(ip, prm);
            // Real load is started before the terminal reports the pass, and stopped only after
            // the callback has fired or the five-second wait has run out.
            Assert.True(h.StartRealLoad());
            uint rec = SimTerminal.Get(ip).Pass("E007", 36.4, 1, null);
            Assert.True(done.WaitOne(5000));
            h.StopRealLoad();
            Assert.True(File.Exists(gotFile));
            STU_EVENT_FACE_RECOGNIZE_CUTOUT ev = got.faceRecognizeCutout;
            Assert.Equal(rec, ev.nRecNo);
            Assert.Equal("佐藤花子", ev.szUserName);
            Assert.Equal(1, ev.nPass);

            // A window of 60 seconds either side of now takes in the single pass just made.
            int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var scores = TestOf(ip, h).dicScore2(0, now - 60, now + 60);
            Assert.Single(scores);
            // The score in the terminal's log matches the event's search score to three decimals.
            // logScore below asks for 10 records when only one exists.
            Assert.Equal(ev.dbSearchScore, scores.Values.First(), 3);
            // more records asked for than there are
            Assert.Equal(ev.dbSearchScore, TestOf(ip, h).logScore(0, now - 60, now + 60, 10, DateTime.Parse(scores.Keys.First())), 3);
        }
    }
}
