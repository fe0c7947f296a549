/*
 * Manages one channel's session with the network SDK and turns received picture events into JPEG
 * files and display callbacks. The constructor initialises the SDK; the finalizer stops the live
 * views on both play ports, logs out and calls Net_Exit. Callers queue picture events through the
 * Add methods. The real-time, cloud, offline and ID card queues each have a background worker that
 * drains its list under that list's lock and writes each buffer into a directory taken from
 * PARAMS. For face cutouts the worker also pushes the path onto a six-entry, newest-first list and
 * calls the matching PARAMS callback with the channel number. Each Start method stops the previous
 * worker first, and each Stop method clears its queue, drops the run flag and waits 100 ms.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Speech;
using System.Speech.Synthesis;
using System.IO;
using System.Threading;
using System.Text;
using sdk.cs.netmanager;
using sdk.cs.playmanager;
using System.Drawing;
using System.Xml.Serialization;

namespace FaceRecogMgr
{
    public partial class NetHandle
    {
        #region 型定義

        /// <summary>
        /// 通行の結果。
        /// </summary>
        public enum DOOR_ACCESS
        {
            /// <summary>
            /// Values run on from Unknown = 0 in declaration order, so Pass is 1, FailBlackList is
            /// 5 and FailNoMask is 11; inserting or reordering members shifts every later number.
            /// </summary>
            Unknown = 0,
            Pass,
            FailOffHour,
            FailNoAuthority,
            FailOutOfTerm,
            FailBlackList,
            FailAuthenticate,
            PassAlways,
            FailAlways,
            FailStranger,
            FailFever,
            FailNoMask,
        }

        /// <summary>
        /// 体温の判定。
        /// </summary>
        public enum TEMP_ALARM
        {
            /// <summary>
            /// The values are written out, so reordering these members does not change the numbers
            /// they carry.
            /// </summary>
            Unknown = 0,
            Normal = 1,
            Alarm = 2,
        }

        /// <summary>
        /// マスクの着用状態。値はデータベースの MASKDETECT と同じ(1 着用、2 未着用)。
        /// </summary>
        public enum WEAR_STATUS
        {
            Unknown = 0,
            Wear = 1,
            TakeOff = 2,
        }

        /// <summary>
        /// 体温測定時に端末が表示・発声する案内。
        /// </summary>
        public struct fr_STU_TEMP_TIPS
        {
            public bool bShowEnable;
            public bool bVoiceEnable;
            public string szShowTips;
            public string szVoiceTips;
        }

        /// <summary>
        /// 端末の体温測定設定(TempDetectConfig)。
        /// </summary>
        public class fr_STU_DOOR_CFG_TEMPERATURE_DETECT
        {
            public bool bEnable;
            /// <summary>0 認識のみ、1 異常時は通行拒否</summary>
            public int nDetectMode;
            public float fNormalMinimum;
            public float fNormalMaximum;
            public float fCorrection;
            /// <summary>
            /// These two tips are struct values, so reading one gives a copy; set a field through
            /// the member itself (for example cfg.stNormalTips.bShowEnable) or assign a whole new
            /// value, since changing a read-out copy leaves this object unchanged.
            /// </summary>
            public fr_STU_TEMP_TIPS stNormalTips;
            public fr_STU_TEMP_TIPS stAbnormalTips;
        }

        public struct fr_STU_DEVICE_INFO
        {
            public string szSerialNumber;
            public string szSoftwareVersion;
        }

        /// <summary>
        /// 端末のシステム情報。
        /// </summary>
        public class fr_STU_SYS_INFO
        {
            /// <summary>
            /// A struct held by value, so reading it out gives a copy; edits to that copy do not
            /// reach this object.
            /// </summary>
            public fr_STU_DEVICE_INFO stuDeviceInfo;
        }

        #endregion

        /// <summary>
        /// Stores the channel number and the shared PARAMS, whose image lists, background images,
        /// directories and callbacks the methods below read and write. InitCallBack runs before
        /// Net_Init, which receives whatever delegate _disconnectCallBack holds at that moment.
        /// </summary>
        public NetHandle(Form mainWindow, PARAMS prm, int ch)
        {
            m_ch = ch;
            m_Params = prm;
        # region Init
            InitCallBack();
            NetClient.Net_Init(_disconnectCallBack, IntPtr.Zero);
        # endregion
        }
        /// <summary>
        /// Runs on the finalizer thread at an unspecified time after the object becomes
        /// unreachable. It stops the views on PlayPort and ptzPlayPort, then logs out, and calls
        /// Net_Exit last, after the session-level calls.
        /// </summary>
        ~NetHandle()
        {
            StopRealPlay(PlayPort);
            StopRealPlay(ptzPlayPort);

            Logout();

            NetClient.Net_Exit();
        }


        # region Private parameter

        /// <summary>
        /// Read-only outside the class; only code inside NetHandle can change findfileHandle.
        /// </summary>
        public uint FindFileHandle
        {
            get { return findfileHandle; }
            private set { findfileHandle = value; }
        }

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public string UserName
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public IntPtr PlayHwnd
        {
            get { return playHwnd; }
            set { playHwnd = value; }
        }

        public IntPtr PtzPlayHwnd
        {
            get;
            set;
        }

        public IntPtr NetPlaybackHwnd
        {
            get { return netPlaybackHwnd; }
            set { netPlaybackHwnd = value; }
        }

        public IntPtr LocalPlaybackHwnd
        {
            get { return localPlaybackHwnd; }
            set { localPlaybackHwnd = value; }
        }

        public uint LoginID
        {
            get { return loginID; }
            set { loginID = value; }
        }

        public uint RealPlayID
        {
            get { return realplayID; }
            set { realplayID = value; }
        }

        /// <summary>
        /// Only code inside NetHandle can set this value.
        /// </summary>
        public uint TalkBackID
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads and writes the public field playPort_realplay, so a change through either one
        /// changes the same value.
        /// </summary>
        public int PlayPort
        {
            get { return playPort_realplay; }
            set { playPort_realplay = value; }
        }

        /// <summary>
        /// Read-only here; StopRecord sets the flag back to false.
        /// </summary>
        public bool IsRecord
        {
            get { return isRecord; }
        }

        /// <summary>
        /// Returns the list object itself, not a copy, so callers see, and can change, the same
        /// list this class fills.
        /// </summary>
        public List<STU_T_FILE> QueryFiles
        {
            get { return queryFileList; }
        }

        public STU_T_FILE RecordFile
        {
            get { return recordFile; }
        }

        public uint NetplaybackHandle
        {
            get { return netplaybackHandle; }
        }

        /// <summary>
        /// Keeps real-time cutout paths newest first, with at most six entries. At six, index 5
        /// (the oldest) is removed before the new path goes to index 0; for example [a,b,c,d,e,f]
        /// plus g gives [g,a,b,c,d,e]. Only the path leaves the list; the file stays on disk.
        /// </summary>
        public void AddFaceImageFile(string file)
        {
            lock (m_Params.face_images)
            {
                if (6 == m_Params.face_images.Count)
                {
                    m_Params.face_images.RemoveAt(5);
                }
                m_Params.face_images.Insert(0, file);
            }
        }

        /// <summary>
        /// Decodes every listed file into a new Image on each call, so the caller owns the returned
        /// images. The reads happen while the list is locked, so AddFaceImageFile waits for them. A
        /// file that cannot be read throws out of the call, and no list is returned.
        /// </summary>
        public List<Image> GetFaceImages()
        {
            List<Image> imgList = new List<Image>();
            lock(m_Params.face_images)
            {
                for (int i = 0; i < m_Params.face_images.Count; i++)
                {
                    // The whole file is read into memory first, so no file handle stays open after
                    // this call. The memory stream is left open, as GDI+ reads it for the image's
                    // whole life.
                    imgList.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(m_Params.face_images[i]))));
                }
            }
            return imgList;
        }

        /// <summary>
        /// Forwards to the offline face callback with this handle's channel number; with no
        /// callback set, the call does nothing.
        /// </summary>
        public void ShowOfflineLoadFaceImage(EM_EVENT_SP_TYPE type, string filename, OL_PARAMS olp)
        {
            if (null != m_Params.sl_ShowOfflineLoadFaceImageCb)
            {
                m_Params.sl_ShowOfflineLoadFaceImageCb(m_ch, type, filename, olp);
            }
        }

        /// <summary>
        /// Replaces the cloud background image in PARAMS with one decoded from path, then passes
        /// the channel, type and path to the callback when one is set.
        /// </summary>
        public void ShowCloudRealLoadBackgroundImage(EM_EVENT_SP_TYPE type, string path)
        {
            lock (m_Params.cloud_bk_image)
            {
                // Assigned before the callback runs, so a callback that reads cloud_bk_image gets
                // the picture just loaded from path.
                m_Params.cloud_bk_image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));

                if (null != m_Params.sl_ShowCloudRealLoadBackgroundImageCb)
                {
                    m_Params.sl_ShowCloudRealLoadBackgroundImageCb(m_ch, type, path);
                }
            }
        }

        /// <summary>
        /// The callback runs while the cloud face list is locked. AddFaceImageFileCloud and
        /// GetCloudRealLoadFaceImage called from other threads wait until it returns, while the
        /// same thread may re-enter because Monitor locks are reentrant.
        /// </summary>
        public void ShowCloudRealLoadFaceImage(EM_EVENT_SP_TYPE type, string filename, CL_PARAMS clp)
        {
            lock (m_Params.face_images_cloud)
            {
                if (null != m_Params.sl_ShowCloudRealLoadFaceImageCb)
                {
                    m_Params.sl_ShowCloudRealLoadFaceImageCb(m_ch, type, filename, clp);

                }
            }
        }

        /// <summary>
        /// Same six-entry, newest-first rule as AddFaceImageFile, applied to the offline list.
        /// </summary>
        public void AddFaceImageFileOffline(string file)
        {
            lock (m_Params.face_images_offline)
            {
                if (6 == m_Params.face_images_offline.Count)
                {
                    m_Params.face_images_offline.RemoveAt(5);
                }
                m_Params.face_images_offline.Insert(0, file);
            }
        }


        /// <summary>
        /// Loads the real-time background image into PARAMS before the callback runs, so the
        /// callback can read it from there.
        /// </summary>
        public void ShowRealLoadBackgroundImage(EM_EVENT_SP_TYPE type, string path)
        {
            lock (m_Params.realLoad_bk_image)
            {
                m_Params.realLoad_bk_image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));

                if (null != m_Params.sl_ShowRealLoadBackgroundImageCb)
                {
                    m_Params.sl_ShowRealLoadBackgroundImageCb(m_ch, type, path);
                }
            }
        }

        /// <summary>
        /// Loads the offline background image into PARAMS before the callback runs, so the callback
        /// can read it from there.
        /// </summary>
        public void ShowOfflineLoadBackgroundImage(EM_EVENT_SP_TYPE type, string path)
        {
            lock(m_Params.offline_bk_image)
            {
                m_Params.offline_bk_image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));

                if (null != m_Params.sl_ShowOfflineLoadBackgroundImageCb)
                {
                    m_Params.sl_ShowOfflineLoadBackgroundImageCb(m_ch, type, path);
                }
            }
        }

        /// <summary>
        /// Queues a real-time event for RealloadPicShowThreadFunc. While that worker is draining,
        /// this call waits on the same lock until the whole pass ends.
        /// </summary>
        public void AddRealLoadPicShowParam(RL_PARAMS param)
        {
            lock (rlParamsList)
            {
                rlParamsList.Add(param);
            }
        }

        /// <summary>
        /// Same six-entry, newest-first rule as AddFaceImageFile, applied to the cloud list.
        /// </summary>
        public void AddFaceImageFileCloud(string file)
        {
            lock(m_Params.face_images_cloud)
            {
                if(6 == m_Params.face_images_cloud.Count)
                {
                    m_Params.face_images_cloud.RemoveAt(5);
                }
                m_Params.face_images_cloud.Insert(0, file);
            }
        }

        /// <summary>
        /// Overload that only replaces the cloud background image; unlike the two-argument form, it
        /// calls no callback.
        /// </summary>
        public void ShowCloudRealLoadBackgroundImage(string path)
        {
            lock (m_Params.cloud_bk_image)
            {
                m_Params.cloud_bk_image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
        }

        /// <summary>
        /// Builds new Image objects for the cloud cutout paths, newest first; the caller owns them.
        /// </summary>
        public List<Image> GetCloudRealLoadFaceImage()
        {
            List<Image> resultList = new List<Image>();

            lock (m_Params.face_images_cloud)
            {
                // The loop is bounded by Capacity, but the Count check inside returns first. For
                // example, with Capacity 8 and Count 3 the method returns at i = 3 holding three
                // images; when Count equals Capacity the loop ends on its own.
                for (int i = 0; i < m_Params.face_images_cloud.Capacity; i++)
               {
                    if (i >= m_Params.face_images_cloud.Count) return resultList;
                    resultList.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(m_Params.face_images_cloud[i]))));
                }
            }

            return resultList;
        }

        /// <summary>
        /// Offline worker. It polls the offline queue every 20 ms and, when entries exist, drains
        /// all of them in one pass while holding the lock, so AddOfflineLoadPicShowParam waits
        /// until the pass ends.
        /// </summary>
        private void OfflineloadPicShowThreadFunc()
        {
            while (is_offlineload_showpic_thread_run)
            {
                lock (olParamsList)
                {
                    if (olParamsList.Count == 0)
                    {
                        // The sleep happens inside the lock, so an Add call that arrives while the
                        // queue is idle waits up to 20 ms. The continue leaves the lock block,
                        // which releases the lock before the loop tests the run flag again.
                        Thread.Sleep(20);
                        continue;
                    }

                    int len = 0;
                    while (0 < (len = olParamsList.Count))
                    {
                        OL_PARAMS param = olParamsList[0];
                        if (param.buffer != null)
                        {
                            string file = "";
                            // Whole pictures become the offline background image. Cutouts are
                            // written, pushed onto the offline recent list and then passed to the
                            // face callback together with their event. Other types are removed
                            // without being written.
                            if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_WHOLE_PIC == param.type)
                            {
                                // The name carries the local time to the millisecond (17 digits)
                                // but no channel number, unlike the real-time names.
                                file = string.Format("{0}\\FaceSnapWhole_{1}.jpg", m_Params.offlineLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                // The write stores exactly the first param.size bytes of buffer;
                                // File.Create replaces any existing file with the same name.
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                ShowOfflineLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_IMG == param.type)
                            {
                                file = string.Format("{0}\\FaceSnapCutout_{1}.jpg", m_Params.offlineLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                // The path is listed before the callback runs, so the callback
                                // already finds it at the head of the offline list.
                                AddFaceImageFileOffline(file);

                                ShowOfflineLoadFaceImage(param.type, file, param);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_WHOLE_PIC == param.type)
                            {
                                file = string.Format("{0}\\FaceRecgWhole_{1}.jpg", m_Params.offlineLoadPicDir,
                                       DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();


                                ShowOfflineLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_IMG == param.type)
                            {
                                file = string.Format("{0}\\FaceRecgCutout_{1}.jpg", m_Params.offlineLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                AddFaceImageFileOffline(file);

                                ShowOfflineLoadFaceImage(param.type, file, param);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_TRAFFIC_PASS_WHOLE_PIC == param.type)
                            {
                                file = string.Format("{0}\\TrafficPassWhole_{1}.jpg", m_Params.offlineLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                ShowOfflineLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_TRAFFIC_PASS_IMG == param.type)
                            {
                                file = string.Format("{0}\\TrafficPassCutout_{1}.jpg", m_Params.offlineLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                AddFaceImageFileOffline(file);
                                ShowOfflineLoadFaceImage(param.type, file, param);
                            }
                        }
                        // The handled entry was taken from index 0, so Remove drops that head
                        // entry. Entries with a null buffer or an unmatched type are removed the
                        // same way, without a file being written.
                        olParamsList.Remove(param);
                    }

                }
            }
        }

        /// <summary>
        /// Cloud worker, with the same poll-and-drain loop as the offline worker. It writes into
        /// cloudRealLoadPicDir with names prefixed Cloud and updates the cloud background image and
        /// the cloud recent list.
        /// </summary>
        private void CloudRealloadPicShowThreadFunc()
        {
            while (is_cloud_realload_showpic_thread_run)
            {
                lock (clParamsList)
                {
                    if (clParamsList.Count == 0)
                    {
                        Thread.Sleep(20);
                        continue;
                    }

                    int len = 0;
                    while (0 < (len = clParamsList.Count))
                    {
                        CL_PARAMS param = clParamsList[0];
                        if (param.buffer != null)
                        {
                            string file = "";
                            if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_WHOLE_PIC == param.type)
                            {
                                file = string.Format("{0}\\CloudFaceSnapWhole_{1}.jpg", m_Params.cloudRealLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                // The two-argument File.Create behaves like the three-argument
                                // calls that pass FileOptions.None.
                                FileStream fs = File.Create(file, param.size);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                ShowCloudRealLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_IMG == param.type)
                            {
                                file = string.Format("{0}\\CloudFaceSnapCutout_{1}.jpg", m_Params.cloudRealLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                // The path is listed before the callback runs, so the callback
                                // finds it at the head of the cloud list.
                                AddFaceImageFileCloud(file);

                                ShowCloudRealLoadFaceImage(param.type, file,param);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_WHOLE_PIC == param.type)
                            {
                                file = string.Format("{0}\\CloudFaceRecongnizeWhole_{1}.jpg", m_Params.cloudRealLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                ShowCloudRealLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_IMG == param.type)
                            {
                                file = string.Format("{0}\\CloudFaceRecongnizeCutout_{1}.jpg", m_Params.cloudRealLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                AddFaceImageFileCloud(file);

                                ShowCloudRealLoadFaceImage(param.type, file, param);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_MANUAL_SNAP_PIC == param.type)
                            {
                                // Manual snaps are only saved to disk; no image is updated and no
                                // callback runs.
                                file = string.Format("{0}\\CloudFaceManualSnap_{1}.jpg", m_Params.cloudRealLoadPicDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();
                            }
                        }
                        // Removes the head entry just handled, whatever its type or buffer.
                        clParamsList.Remove(param);
                    }

                }
            }
        }

        /// <summary>
        /// Writes each ID card event as up to two files in idCardRealloadDir: the snapshot bytes
        /// from buffer, and the person picture, which arrives as Base64 text. No callback runs and
        /// no recent list changes.
        /// </summary>
        private void IDCardLoadThreadFunc()
        {
            while (is_idcard_load_showpic_thread_run)
            {
                lock (idCardParamList)
                {
                    if (idCardParamList.Count == 0)
                    {
                        Thread.Sleep(20);
                        continue;
                    }

                    // Drains every queued event in one pass under the lock, like the other workers, so
                    // producers wait until the pass ends.
                    while (idCardParamList.Count > 0)
                    {
                        IDCardParam param = idCardParamList[0];
                        if (param.buffer != null)
                        {
                            string file;
                            string file2;
                            // file_name is made usable inside a file name before it is placed in
                            // both paths.
                            string namePart = ToFileNamePart(param.file_name);

                            // Names take the form <yyyyMMddHHmmss>_snap_<name>.jpg and
                            // <yyyyMMddHHmmss>_idcard_<name>.jpg, to the second only. DateTime.Now
                            // is read once for each name, so the two time parts can differ if a
                            // second boundary passes between the reads.
                            file = string.Format("{0}\\{1}_snap_{2}.jpg", m_Params.idCardRealloadDir,
                                        DateTime.Now.ToString("yyyyMMddHHmmss"), namePart);
                            file2 = string.Format("{0}\\{1}_idcard_{2}.jpg", m_Params.idCardRealloadDir,
                                       DateTime.Now.ToString("yyyyMMddHHmmss"), namePart);

                            try
                            {
                                // The stream is closed on a failed write too.
                                using (FileStream fs = File.Create(file, param.size))
                                {
                                    fs.Write(param.buffer, 0, param.size);
                                }
                            }
                            catch
                            {
                                // A failed snapshot write is caught, so the person picture is
                                // still tried and the event is still removed.
                                file = null;
                            }

                            // The person picture is written only when its bytes exist and
                            // personPicSize is above zero.
                            if (param.personPic != null && 0 < param.personPicSize)
                            {
                                try
                                {
                                    // The bytes are turned into text with the default encoding,
                                    // and that text is decoded as Base64. Text that is not valid
                                    // Base64 throws FormatException, which is caught below, and no
                                    // idcard file is written.
                                    byte[] pic = Convert.FromBase64String(Encoding.Default.GetString(param.personPic));
                                    if (pic != null)
                                    {
                                        using (FileStream fs = File.Create(file2))
                                        {
                                            fs.Write(pic, 0, pic.Length);
                                        }
                                    }
                                }
                                catch
                                {
                                    file2 = null;
                                }
                            }
                        }
                        // Removes the head entry whether or not it had a buffer.
                        idCardParamList.Remove(param);
                    }
                }
            }
        }

        /// <summary>
        /// Converts any value to text and replaces each character that file names cannot contain
        /// with an underscore, so "A/B:C" becomes "A_B_C". A null value gives an empty string,
        /// since Convert.ToString returns empty for null.
        /// </summary>
        private static string ToFileNamePart(object value)
        {
            string name = Convert.ToString(value);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// Real-time worker. It names files with the time first and the channel number last, and
        /// updates the real-time background image and the real-time recent list.
        /// </summary>
        private void RealloadPicShowThreadFunc()
        {
            while (is_realload_showpic_thread_run)
            {
                // The wait is outside the lock, so the SDK's callback can queue while the list is
                // empty.
                if (rlParamsList.Count == 0)
                {
                    Thread.Sleep(20);
                    continue;
                }
                lock (rlParamsList)
                {
                    int len = 0;
                    while (0 < (len = rlParamsList.Count))
                    {
                        RL_PARAMS param = rlParamsList[0];

                        if (param.buffer != null)
                        {
                            string file = "";

                            #region Parse
                            if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_WHOLE_PIC == param.type)
                            {
                                // Index 1 is m_ch and index 2 is the time, so channel 2 gives
                                // FaceSnapWhole_<17-digit time>_2.jpg.
                                file = string.Format("{0}\\FaceSnapWhole_{2}_{1}.jpg", m_Params.realLoadPicDir, m_ch,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                ShowRealLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_IMG == param.type)
                            {
                                file = string.Format("{0}\\FaceSnapCutout_{2}_{1}.jpg", m_Params.realLoadPicDir, m_ch,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                // The path is listed before ShowRealLoadFaceImage runs.
                                AddFaceImageFile(file);
                                ShowRealLoadFaceImage(param.type, file, param);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_WHOLE_PIC == param.type)
                            {
                                file = string.Format("{0}\\FaceRecgWhole_{2}_{1}.jpg", m_Params.realLoadPicDir, m_ch,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                ShowRealLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_IMG == param.type)
                            {
                                file = string.Format("{0}\\FaceRecgCutout_{2}_{1}.jpg", m_Params.realLoadPicDir, m_ch,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                AddFaceImageFile(file);
                                ShowRealLoadFaceImage(param.type, file, param);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_TRAFFIC_PASS_WHOLE_PIC == param.type)
                            {
                                file = string.Format("{0}\\TrafficPassWhole_{2}_{1}.jpg", m_Params.realLoadPicDir, m_ch,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                ShowRealLoadBackgroundImage(param.type, file);
                            }
                            else if (EM_EVENT_SP_TYPE.EM_EVENT_SPEC_TRAFFIC_PASS_IMG == param.type)
                            {
                                file = string.Format("{0}\\TrafficPassCutout_{2}_{1}.jpg", m_Params.realLoadPicDir, m_ch,
                                        DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                FileStream fs = File.Create(file, param.size, FileOptions.None);
                                fs.Write(param.buffer, 0, param.size);
                                fs.Close();

                                AddFaceImageFile(file);
                                ShowRealLoadFaceImage(param.type, file, param);
                            }
                            #endregion
                        }
                        // Removes the head entry just handled, including entries that had a null
                        // buffer.
                        rlParamsList.Remove(param);
                    }

                }
            }
        }

        #endregion

        #region Play methods - Realplay

        # region Play_Realplay - Add/Clear Realload function

        /// <summary>
        /// Queues into recParamsList, a list kept apart from the real-time queue rlParamsList.
        /// </summary>
        public void AddRecRealloadPicShowParam(RL_PARAMS param)
        {
            lock (recParamsList)
            {
                recParamsList.Add(param);
            }
        }

        /// <summary>
        /// Queues for the cloud worker; the call waits while that worker holds the lock for a drain
        /// pass.
        /// </summary>
        public void AddCloudRealLoadPicShowParam(CL_PARAMS param)
        {
            lock (clParamsList)
            {
                clParamsList.Add(param);
            }
        }

        /// <summary>
        /// Queues for the offline worker; the call waits while that worker holds the lock for a
        /// drain pass.
        /// </summary>
        public void AddOfflineLoadPicShowParam(OL_PARAMS param)
        {
            lock (olParamsList)
            {
                olParamsList.Add(param);
            }
        }

        /// <summary>
        /// Queues for the ID card worker; the call waits while that worker holds the lock for a
        /// drain pass.
        /// </summary>
        public void AddIDCardLoadPicShowParam(IDCardParam param)
        {
            lock (idCardParamList)
            {
                idCardParamList.Add(param);
            }
        }

        /// <summary>
        /// Pending events are dropped without any file being written. Each worker's Stop method
        /// calls its own Clear method first.
        /// </summary>
        public void ClearIDCardLoadPicShowParam()
        {
            lock (idCardParamList)
            {
                idCardParamList.Clear();
            }
        }

        public void ClearRecRealloadShowParam()
        {
            lock (recParamsList)
            {
                recParamsList.Clear();
            }
        }

        public void ClearRealLoadPicShowParam()
        {
            lock (rlParamsList)
            {
                rlParamsList.Clear();
            }
        }

        public void ClearOfflineLoadPicShowParam()
        {
            lock (olParamsList)
            {
                olParamsList.Clear();
            }
        }

        public void ClearCloudRealLoadPicShowParam()
        {
            lock (clParamsList)
            {
                clParamsList.Clear();
            }
        }

        # endregion

        # region Play_Realped - Start/Stop function

        /// <summary>
        /// 顔認識画像のリアルタイム受信を開始する。端末からの通知は SubscribeDataCallBack が受け、
        /// 画像表示スレッドが保存して sl_ShowRealLoadFaceImageCb に渡す。
        /// </summary>
        public bool StartRealLoad()
        {
            // Nothing is subscribed until a login has set loginID.
            if (0 == loginID)
            {
                return false;
            }
            // Tears down any earlier subscription and worker, so repeated starts do not stack
            // handles or threads.
            StopRealLoad();
            // The worker runs before the subscription exists, so events arriving right after the
            // SDK call already have a consumer.
            StartShowRealLoadPicThread();
            realLoadID = NetClient.Net_RealLoadPicture(loginID, 0, _real_analyzeDataCallBack, IntPtr.Zero);
            // A zero handle means the subscription failed; the worker just started is stopped
            // again, so nothing is left running.
            if (0 == realLoadID)
            {
                StopShowRealLoadPicThread();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Also works when nothing was started: a zero handle skips the SDK call, and the thread
        /// stop handles a null thread.
        /// </summary>
        public void StopRealLoad()
        {
            if (0 != realLoadID)
            {
                NetClient.Net_StopLoadPic(realLoadID);
                realLoadID = 0;
            }
            StopShowRealLoadPicThread();
        }

        /// <summary>
        /// Mirrors StopRealLoad for the offline handle and worker.
        /// </summary>
        public void StopOfflineLoad()
        {
            if (0 != offlineLoadID)
            {
                NetClient.Net_StopLoadPic(offlineLoadID);
                offlineLoadID = 0;
            }
            StopShowOfflineLoadPicThread();
        }

        /// <summary>
        /// Stops only the cloud worker and clears its queue; no SDK handle is released here.
        /// </summary>
        public void StopRealLoadCloud()
        {
            StopShowCloudRealLoadPicThread();
        }

        /// <summary>
        /// Only clears the flag that IsRecord reports.
        /// </summary>
        public void StopRecord()
        {
            isRecord = false;
        }

        /// <summary>
        /// A port of zero or less means no local playback is open. Resetting the port to 0 makes a
        /// second call do nothing.
        /// </summary>
        public void StopLocalPlayback()
        {
            if (0 < playPort_localplayback)
            {
                PlayClient.PlayMS_Stop(playPort_localplayback);
                PlayClient.PlayMS_CloseStream(playPort_localplayback);
                playPort_localplayback = 0;
            }
        }

        /// <summary>
        /// Only zeroes the stored handle; no SDK call is made here.
        /// </summary>
        public void StopDownloadMultiFiles()
        {
            downloadHandle = 0;
        }

        /// <summary>
        /// Any earlier worker is stopped first. The run flag is set before Start so the new loop's
        /// first test passes. As a background thread, the worker does not keep the process alive.
        /// </summary>
        private void StartShowOfflineLoadPicThread()
        {
            StopShowOfflineLoadPicThread();
            is_offlineload_showpic_thread_run = true;
            offlineload_showpic_thread = new Thread(new ThreadStart(OfflineloadPicShowThreadFunc));
            offlineload_showpic_thread.IsBackground = true;
            offlineload_showpic_thread.Start();
        }

        private void StopShowOfflineLoadPicThread()
        {
            // Clearing first leaves the worker nothing to drain. If the worker is in the middle of
            // a pass, this call waits for the lock until that pass ends.
            ClearOfflineLoadPicShowParam();

            is_offlineload_showpic_thread_run = false;
            // The workers poll every 20 ms, so 100 ms gives the loop several chances to see the
            // false flag and return.
            Thread.Sleep(100);
            try
            {
                // A worker still running is only logged and marked as a background thread; it is
                // not stopped. The reference is cleared either way, and the thread ends once its
                // loop sees the flag.
                if (offlineload_showpic_thread != null && ThreadState.Stopped != offlineload_showpic_thread.ThreadState)
                {
                    Console.WriteLine("#### NetHandle.cs(1600,34).Abort() : offlineload_showpic_thread.ThreadState != System.Threading.ThreadState.Stopped");

                    offlineload_showpic_thread.IsBackground = true;
                }
            }
            catch { }
            finally
            {
                offlineload_showpic_thread = null;
            }
        }

        /// <summary>
        /// The result is true on every path.
        /// </summary>
        private bool StartShowCloudRealLoadPicThread()
        {
            StopShowCloudRealLoadPicThread();

            is_cloud_realload_showpic_thread_run = true;
            cloud_realload_showpic_thread = new Thread(new ThreadStart(CloudRealloadPicShowThreadFunc));
            cloud_realload_showpic_thread.IsBackground = true;
            cloud_realload_showpic_thread.Start();

            return true;
        }

        private void StopShowCloudRealLoadPicThread()
        {
            ClearCloudRealLoadPicShowParam();

            is_cloud_realload_showpic_thread_run = false;
            Thread.Sleep(100);
            try
            {
                if (cloud_realload_showpic_thread != null && ThreadState.Stopped != cloud_realload_showpic_thread.ThreadState)
                {
                    Console.WriteLine("#### NetHandle.cs(1634,37).Abort() : cloud_realload_showpic_thread.ThreadState != System.Threading.ThreadState.Stopped");
                    cloud_realload_showpic_thread.IsBackground = true;
                }
            }
            catch { }
            finally
            {
                cloud_realload_showpic_thread = null;
            }
        }

        private void StartShowIDCardLoadPicThread()
        {
            StopShowIDCardLoadPicThread();

            is_idcard_load_showpic_thread_run = true;
            // Failures to create or start the thread are swallowed; the run flag stays true either
            // way.
            try
            {
                idCardload_showpic_thread = new Thread(new ThreadStart(IDCardLoadThreadFunc));
                idCardload_showpic_thread.IsBackground = true;
                idCardload_showpic_thread.Start();
            }
            catch
            {
            }
        }

        private void StopShowIDCardLoadPicThread()
        {
            ClearIDCardLoadPicShowParam();

            is_idcard_load_showpic_thread_run = false;
            Thread.Sleep(100);
            try
            {
                if (idCardload_showpic_thread != null)
                {
                    // Logs whenever a thread exists, whether or not it is still running.
                    Console.WriteLine("#### NetHandle.cs(1665,33).Abort() : idCardload_showpic_thread != null");

                   if (ThreadState.Stopped != idCardload_showpic_thread.ThreadState)
                    {
                        idCardload_showpic_thread.IsBackground = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                idCardload_showpic_thread = null;
            }
        }

        private void StartShowRealLoadPicThread()
        {
            StopShowRealLoadPicThread();

            is_realload_showpic_thread_run = true;
            realload_showpic_thread = new Thread(new ThreadStart(RealloadPicShowThreadFunc));
            realload_showpic_thread.IsBackground = true;
            realload_showpic_thread.Start();
        }

        /// <summary>
        /// Unlike the other Stop methods, this one aborts a worker that has not stopped after the
        /// 100 ms wait.
        /// </summary>
        private void StopShowRealLoadPicThread()
        {
            ClearRealLoadPicShowParam();

            is_realload_showpic_thread_run = false;

            // These lines describe the calling thread, not the worker.
            Console.WriteLine("Abort以前Current state of Thread = " + Thread.CurrentThread.ToString());
            Console.WriteLine("Abort以前ManagedThreadId = " + Thread.CurrentThread.ManagedThreadId.ToString());

            Thread.Sleep(100);
            try
            {
                if (null != realload_showpic_thread)
                {
                    Console.WriteLine("#### NetHandle.cs(1696,31).Abort() : null != realload_showpic_thread");

                    if (ThreadState.Stopped != realload_showpic_thread.ThreadState)
                    {
                        Thread.CurrentThread.ToString();
                        Console.WriteLine("Abort以前Current state of Thread = " + Thread.CurrentThread.ToString());
                        Console.WriteLine("Abort以前ManagedThreadId = " + Thread.CurrentThread.ManagedThreadId.ToString());
                        realload_showpic_thread.IsBackground = true;
                        Console.WriteLine("realload_showpic_thread.Abort()");
                        // On the .NET Framework this raises ThreadAbortException inside the
                        // worker. If the worker holds the queue lock, the lock statement releases
                        // it as the exception unwinds.
                        realload_showpic_thread.Abort();
                        Console.WriteLine("Abort以後Current state of Thread = " + Thread.CurrentThread.ToString());
                        Console.WriteLine("Abort以後ManagedThreadId = " + Thread.CurrentThread.ManagedThreadId.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from checking or aborting the worker is logged here instead of
                // leaving the method.
                Console.WriteLine("catch -- Current state of Thread = " + Thread.CurrentThread.ToString());
                Console.WriteLine("catch -- ManagedThreadId = " + Thread.CurrentThread.ManagedThreadId.ToString());
                Console.WriteLine("Current state of Thread = " + Thread.CurrentThread.ToString());
                Console.WriteLine("ManagedThreadId = " + Thread.CurrentThread.ManagedThreadId.ToString());
                realload_showpic_thread = null;
                Console.WriteLine("catch StopShowRealLoadPicThread Exception " + e);
            }
            finally
            {
                Console.WriteLine("finally -- Current state of Thread = " + Thread.CurrentThread.ToString());
                Console.WriteLine("finally -- ManagedThreadId = " + Thread.CurrentThread.ManagedThreadId.ToString());
                // The reference is cleared on every path, so the next StartShowRealLoadPicThread
                // creates a fresh thread.
                realload_showpic_thread = null;
            }
        }

        # endregion
        #endregion

        #region Callback Method

        /// <summary>
        /// Passes only ip and port to the PARAMS handler, not loginId. With no handler set, it logs
        /// to the console and shows a modal box.
        /// </summary>
        public void DisConnectCallBack(uint loginId, string ip, int port, IntPtr user)
        {
            if (null != m_Params.sl_fDisConnectCb)
            {
                m_Params.sl_fDisConnectCb(ip ,port );
            }
            else
            {
                string msg = string.Format("Device[{0}] disconnect, ip = {1}, port = {2}.", loginId, ip, port);
                Console.WriteLine("DisConnectCallBack " + msg);
                // MessageBox.Show blocks whatever thread invoked this callback until the box is
                // closed.
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Same shape as DisConnectCallBack. The fallback message text matches the disconnect one;
        /// only the console prefix differs.
        /// </summary>
        public void ReConnectCallBack(uint loginId, string ip, int port, IntPtr user)
        {
            if (null != m_Params.sl_fReConnectCb)
            {
                m_Params.sl_fReConnectCb(ip, port);
            }
            else
            {
                string msg = string.Format("Device[{0}] disconnect, ip = {1}, port = {2}.", loginId, ip, port);
                Console.WriteLine("ReConnectCallBack " + msg);
                MessageBox.Show(msg);
            }
        }

        #endregion

        #region Private Data
        public const int MAX_LOG_AMOUNT = 64;
        /// <summary>
        /// Shared state for the channel. Its list and image fields are also the lock objects used
        /// above.
        /// </summary>
        private PARAMS m_Params;
        /// <summary>
        /// Passed to every PARAMS callback and placed at the end of real-time file names.
        /// </summary>
        private int m_ch;

        /// <summary>
        /// Used until Port is set.
        /// </summary>
        private int port = 27778;

        private string ip;
        private string username;
        private string password;
        private int errorCode;
        private uint loginID;                   //login返回的id
        private uint realplayID;                //realplay返回的id
        /// <summary>
        /// Also exposed through PlayPort.
        /// </summary>
        public int playPort_realplay;                //操作播放接口使用的id
        /// <summary>
        /// Zero means no local playback is open; StopLocalPlayback tests for a value above zero.
        /// </summary>
        private int playPort_localplayback;          //操作播放接口使用的id


        private IntPtr playHwnd = IntPtr.Zero;
        private IntPtr netPlaybackHwnd = IntPtr.Zero;
        private IntPtr localPlaybackHwnd = IntPtr.Zero;

        /// <summary>
        /// Each queue is also its own lock object. The Add and Clear methods and the matching
        /// worker all lock on it.
        /// </summary>
        private List<CL_PARAMS> clParamsList = new List<CL_PARAMS>();
        private List<RL_PARAMS> rlParamsList = new List<RL_PARAMS>();
        /// <summary>
        /// Filled and cleared through the Rec methods; kept apart from rlParamsList.
        /// </summary>
        private List<RL_PARAMS> recParamsList = new List<RL_PARAMS>();
        private List<IDCardParam> idCardParamList = new List<IDCardParam>();
        private List<OL_PARAMS> olParamsList = new List<OL_PARAMS>();

        private List<STU_T_FILE> queryFileList = new List<STU_T_FILE>();

        private IntPtr ptrNetPicParam = IntPtr.Zero;
        private float fSpeed = 1.0f;
        private bool isRecord = false;
        private IntPtr logsrch_outBuffer = IntPtr.Zero;
        private IntPtr logsrch_bytesReturned = IntPtr.Zero;

        private STU_T_FILE recordFile;
        private bool isRecordFileOk = false;
        private uint netplaybackHandle;
        private uint findfileHandle;
        private long downloadHandle;

        public int ptzPlayPort;

        /// <summary>
        /// The delegates live in fields, so they stay reachable for as long as this NetHandle does
        /// while the SDK holds them.
        /// </summary>
        private fDisConnectCallBack _disconnectCallBack;
        private fReConnectedCallBack _reconnectCallBack;
        private fRealplayDataCallBack _realDataCallBack;
        private fRealplayDataCallBack _realDataCallBackPtz;
        private fTalkBackDataCallBack _realAudioCallBack;
        private fNetPicStreamCallBackCV1 _netPicStreamCallBackCV1;
        private fAnalyzeDataCallBack _real_analyzeDataCallBack;
        private fAnalyzeDataCallBack _offline_analyzeDataCallBack;
        private fAnalyzeDataCallBack _fb_idcard_analyzaDataCallBack;
        private fLoadPosCallBack _netPlaybackPosCallBack;
        private fDataCallBack _netPlaybackDataCallBack;
        private fLoadPosCallBack _exportcfg_loadpos_callback;
        private fLoadPosCallBack _importcfg_loadpos_callback;
        private fFileEndCallBack _fileEndCallback;
        private fMultiFileDownLoadPosCallBack _multiFileDownLoadPosCallBack;
        private fAlarmInfoCallBack _alarmInfoCallBack;

        public float dowloadMultiFilePos = 0;

        public uint idCardLoadID = 0;
        /// <summary>
        /// Zero means no real-time subscription; StartRealLoad sets it and StopRealLoad resets it.
        /// </summary>
        public uint realLoadID = 0;
        public uint recv_net_pic_stream_handle_bycloud = 0;
        /// <summary>
        /// Zero means no offline load; StopOfflineLoad resets it after closing the handle.
        /// </summary>
        public uint offlineLoadID = 0;
        public uint exportHandle = 0;
        public uint importHandle = 0;
        /// <summary>
        /// 設定ファイルの書き出し・取り込みの進捗。-1 完了、-2 失敗。
        /// </summary>
        public int cfgFilePos = 0;

        /// <summary>
        /// Each worker thread is paired with the flag its loop tests. Start sets the flag to true
        /// before starting the thread; Stop sets it to false and then drops the reference.
        /// </summary>
        private Thread cloud_realload_showpic_thread;
        private Boolean is_cloud_realload_showpic_thread_run;

        private Thread realload_showpic_thread;
        private Boolean is_realload_showpic_thread_run;

        private Thread idCardload_showpic_thread;
        private Boolean is_idcard_load_showpic_thread_run;

        private Thread offlineload_showpic_thread;
        private Boolean is_offlineload_showpic_thread_run;

        private float netplayback_pos;

        /// <summary>
        /// A separate field from loginID, which LoginID exposes and StartRealLoad checks.
        /// </summary>
        private uint loginId = 0;
        #endregion

    }
}
