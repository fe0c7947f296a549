/*
 * Single object shared by every camera's NetHandle: picture folders, lists of image names,
 * placeholder background images, image counters and callbacks to the screens. FaceMainForm creates
 * one, sets the four folder paths, assigns only sl_ShowRealLoadFaceImageCb and sl_fDisConnectCb,
 * and passes the same instance to each handle, so whatever one camera writes here all of them see.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using sdk.cs.netmanager;

namespace FaceRecogMgr
{
    /// <summary>
    /// 全カメラの NetHandle が共有するパラメータ。画像の保存先、最新画像の一覧、画面側への通知先を持つ。
    /// </summary>
    public class PARAMS
    {
        public List<string> face_images = new List<string>();
        public List<string> face_images_cloud = new List<string>();
        public List<string> face_images_offline = new List<string>();

        /// <summary>
        /// 背景画像は lock の対象になるので、最初から空の画像を持たせる。
        /// </summary>
        public Image cloud_bk_image = new Bitmap(1, 1);
        public Image offline_bk_image = new Bitmap(1, 1);
        public Image realLoad_bk_image = new Bitmap(1, 1);

        public string realLoadPicDir;
        public string offlineLoadPicDir;
        public string cloudRealLoadPicDir;
        public string idCardRealloadDir;

        public int detectFullImageNum;
        public int detectCutOutImageNum;
        public int recognizeFullImageNum;
        public int recognizeCutOutImageNum;
        public int manualSnapImageNum;
        public int totalImageNum;

        /// <summary>
        /// The callbacks are plain delegate fields, so any one that is never assigned stays null.
        /// </summary>
        public Action<int, uint, int> sl_RealPlayDataCb;
        public Action<int, EM_EVENT_SP_TYPE, string> sl_ShowRealLoadBackgroundImageCb;
        public Action<int, EM_EVENT_SP_TYPE, string> sl_ShowOfflineLoadBackgroundImageCb;
        public Action<int, EM_EVENT_SP_TYPE, string> sl_ShowCloudRealLoadBackgroundImageCb;
        public Action<int, EM_EVENT_SP_TYPE, string, OL_PARAMS> sl_ShowOfflineLoadFaceImageCb;
        public Action<int, EM_EVENT_SP_TYPE, string, RL_PARAMS> sl_ShowRealLoadFaceImageCb;
        public Action<int, EM_EVENT_SP_TYPE, string, CL_PARAMS> sl_ShowCloudRealLoadFaceImageCb;
        public Action<int, DateTime, EM_ALARM_EVENT_TYPE, string, string, string> sl_fAlarmInfoCb;
        /// <summary>
        /// Called with the IP and port of a device that dropped; FaceMainForm's DisConnect finds
        /// the matching channels by that IP.
        /// </summary>
        public Action<string, int> sl_fDisConnectCb;
        public Action<string, int> sl_fReConnectCb;
    }
}
