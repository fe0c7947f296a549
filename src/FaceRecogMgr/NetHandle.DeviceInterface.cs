/*
 * Wraps a device SDK session for a face-recognition terminal. Most methods forward to static
 * NetClient calls, adding the login ID held by the class, and return false while that ID is 0.
 * Face and recognition-record searches are sequences: a Pre call fills a find instance, and the
 * count, result and close calls later take it. Start and stop pairs register native callbacks, and
 * the stop calls take a handle. Configuration is read either as marshalled structs through
 * GetDeviceCfg or as JSON RPC packets through Net_SendAndRevceive, which CallRpc wraps and parses.
 * AlarmInfoCallBack turns native alarm buffers into a timestamp plus name, state and object
 * strings and hands them to a registered delegate.
 */
using sdk.cs.netmanager;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FaceRecogMgr
{
    public partial class NetHandle
    {
        #region アルゴリズムサーバー依存メソッド

        /// <summary>
        /// サーバーとのセッション終了処理
        /// </summary>
        public bool CloseFindFaceInfo(ref uint findInstance)
        {
            // A login ID of 0 means there is no session, so the device is not contacted and false
            // is returned. The same guard opens every wrapper in this region.
            if (LoginID == 0) return false;
            // findInstance is taken by ref but handed on by value, so this call never changes the
            // caller's copy. It should be the value PreFindFaceInfo filled in.
            return NetClient.Net_CloseFindFaceInfo(loginID, findInstance);
        }

        /// <summary>
        /// 顔検索の前に、サーバーは検索インスタンスを用意する。
        /// </summary>
        public bool PreFindFaceInfo(ref uint findInstance)
        {
            if (LoginID == 0) return false;
            // On success the SDK writes a new find instance into findInstance. Callers then pass
            // it to StartFindFaceInfo's parameters, GetFaceCount and CloseFindFaceInfo.
            return NetClient.Net_PreFindFaceInfo(loginID, ref findInstance);
        }

        /// <summary>
        /// サーバーとのセッション開始処理
        /// </summary>
        public bool StartFindFaceInfo(ref STU_FACE_INFO_FIND_IN_PARAM inParam, ref STU_FACE_INFO_FIND_OUT_PARAM outParam)
        {
            if (LoginID == 0) return false;
            // Both parameter structs are passed by ref, so the SDK fills outParam directly in the
            // caller's variable.
            return NetClient.Net_StartFindFaceInfo(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// 顔検索結果取得処理
        /// </summary>
        public bool GetFaceInfoFindResult(ref STU_FACE_INFO_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            if (LoginID == 0) return false;
            // outPtr must already point to unmanaged memory big enough for what the SDK writes.
            // This wrapper neither allocates nor frees it, so the caller owns that memory.
            return NetClient.Net_GetFaceInfoFindResult(loginID, ref inParam, outPtr);
        }

        /// <summary>
        /// 顔検索件数取得処理
        /// </summary>
        public bool GetFaceCount(uint findInstance, ref int faceCount)
        {
            if (LoginID == 0) return false;
            // faceCount keeps the caller's value when the login guard returns false, because the
            // SDK is never reached.
            return NetClient.Net_GetFaceCount(loginID, findInstance, ref faceCount);
        }

        /// <summary>
        /// 本人写真画像取得処理
        /// </summary>
        public bool GetFaceImage(ref STU_FACE_IMAGE_GET_IN_PARAM inParam, ref STU_FACE_IMAGE_GET_OUT_PARAM outParam)
        {
            // Unlike the neighbouring wrappers, this one writes three console lines: one at entry,
            // one for the not-logged-in case, and one with the SDK result.
            Console.WriteLine("####GetFaceImage 実行開始");

            if (loginID == 0)
            {
                Console.WriteLine("####ログインしてないため、失敗");
                return false;
            }

            // The SDK result is kept in a local so it can be logged before it is returned
            // unchanged.
            var isGetted = NetClient.Net_GetFaceImage(loginID, ref inParam, ref outParam);
            Console.WriteLine("####GetFaceImage　isGetted : " + isGetted.ToString());
            return isGetted;
        }

        /// <summary>
        /// ユニーク顔IDで人物情報を取得。
        /// </summary>
        public bool GetPersonInfoByToken(ref STU_PERSON_INFO_GET_BYTOKEN_IN_PARAM inParam, ref STU_PERSON_INFO_GET_BYTOKEN_OUT_PARAM outParam)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_GetPersonInfoByToken(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// 顔データベースから人物情報を取得して、基本情報を取得する。
        /// </summary>
        public bool GetPersonInfoByID(ref STU_PERSON_INFO_GET_BYID_IN_PARAM inParam, ref STU_PERSON_INFO_GET_BYID_OUT_PARAM outParam)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_GetPersonInfoByID(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// 顔画像情報を取得する。
        /// </summary>
        public bool GetFaceImageInfo(ref STU_FACE_IMAGE_INFO_GET_IN_PARAM inParam, ref STU_FACE_IMAGE_INFO_GET_OUT_PARAM outParam)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_GetFaceImageInfo(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// Forwards a person-name suffix check to the device under the session's login ID. Like the
        /// others, it returns false and leaves outParam untouched when not logged in.
        /// </summary>
        public bool CheckPersonNameSuffix(ref STU_PERSON_NAME_CHECK_IN_PARAM inParam, ref STU_PERSON_NAME_CHECK_OUT_PARAM outParam)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_CheckPersonNameSuffix(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// 認識記録検索を開始する前に、サーバーはリソースの準備をする。
        /// </summary>
        public bool PreFindFaceRecognitionRecord(ref uint findInstance)
        {
            if (LoginID == 0) return false;
            // Works like PreFindFaceInfo, but for recognition records. The find instance written
            // here goes to GetFaceRecognitionRecordCount and CloseFindFaceRecognitionRecord.
            return NetClient.Net_PreFindFaceRecognitionRecord(loginID, ref findInstance);
        }

        /// <summary>
        /// 認識記録検索を開始する。
        /// </summary>
        public bool StartFindFaceRecognitionRecord(ref STU_FACE_REC_REC_FIND_IN_PARAM inParam, ref STU_FACE_REC_REC_FIND_OUT_PARAM outParam)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_StartFindFaceRecognitionRecord(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// サーバーとのセッション終了処理
        /// </summary>
        public bool CloseFindFaceRecognitionRecord(uint findInstance)
        {
            if (LoginID == 0) return false;
            // Unlike CloseFindFaceInfo, this overload takes findInstance by value.
            return NetClient.Net_CloseFindFaceRecognitionRecord(loginID, findInstance);
        }

        /// <summary>
        /// 認識記録結果を取得する。
        /// </summary>
        public bool GetFaceRecognitionRecordResult(ref STU_FACE_REC_REC_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            if (LoginID == 0) return false;
            // As with GetFaceInfoFindResult, outPtr is caller-owned unmanaged memory that the SDK
            // writes into.
            return NetClient.Net_GetFaceRecognitionRecordResult(loginID, ref inParam, outPtr);
        }

        /// <summary>
        /// 顔認識記録数を取得する。
        /// </summary>
        public bool GetFaceRecognitionRecordCount(uint findInstance, ref uint recordCount)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_GetFaceRecognitionRecordCount(loginID, findInstance, ref recordCount);
        }

        /// <summary>
        /// イメージの特徴を抽出して1：1または1：N認識を行い、およびサーバー側のデータベースのターゲットと比較して顔認識を行う。
        /// </summary>
        public bool StaticFaceRecognize(ref STU_FACE_RECOGNIZE_STATIC_IN_PARAM inParam, ref STU_FACE_RECOGNIZE_STATIC_OUT_PARAM outParam)
        {
            if (LoginID == 0) return false;
            // The inParam and outParam structs carry the image and the match results, and both are
            // marshalled by ref.
            return NetClient.Net_StaticFaceRecognize(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// 検出された顔の特徴値情報を取得する。
        /// </summary>
        public bool StartLoadFaceExtractInfo(fFaceFeatureExtInfoCallBack cbFaceExtInfo, IntPtr user)
        {
            if (LoginID == 0) return false;
            // The callback delegate is handed to native code. The caller has to keep it reachable
            // for as long as the subscription runs, or the garbage collector may collect it.
            return NetClient.Net_StartLoadFaceExtractInfo(loginID, cbFaceExtInfo, user);
        }

        /// <summary>
        /// 検出された顔の特徴値情報の取得を停止する。
        /// </summary>
        public bool StopLoadFaceExtractInfo(uint handle)
        {
            if (LoginID == 0) return false;
            // The stop call sends only the handle, not the login ID, yet it still returns false
            // when there is no login. A stop after logout therefore does nothing.
            return NetClient.Net_StopLoadFaceExtractInfo(handle);
        }

        /// <summary>
        /// データベースのターゲット顔画像削除情報を取得して人員削除情報をレポートする。
        /// </summary>
        public bool StartLoadFaceDeleteInfo(fFaceDeleteInfoCallBack cbFaceDeleteInfo, IntPtr user)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_StartLoadFaceDeleteInfo(loginID, cbFaceDeleteInfo, user);
        }

        /// <summary>
        /// データベースのターゲット顔画像データ削除情報の取得を停止する。
        /// </summary>
        public bool StopLoadFaceDeleteInfo(uint handle)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_StopLoadFaceDeleteInfo(handle);
        }

        /// <summary>
        /// 取得人員設定修修正変化
        /// </summary>
        public bool StartLoadCfgModifyInfo(string cfgTable, fCfgModifyInfoCallBack cbCfgModifyInfo, IntPtr user)
        {
            if (LoginID == 0) return false;
            // cfgTable is passed through as given, and the callback is subject to the same
            // lifetime rule as the other start calls.
            return NetClient.Net_StartLoadCfgModifyInfo(loginID, cfgTable, cbCfgModifyInfo, user);
        }

        /// <summary>
        /// 取得人員設定修修正変化の取得を停止する。
        /// </summary>
        public bool StopLoadCfgModifyInfo(uint handle)
        {
            if (LoginID == 0) return false;
            return NetClient.Net_StopLoadCfgModifyInfo(handle);
        }

        /// <summary>
        /// QRCodeスキャン結果取得開始。
        /// </summary>
        public bool StartLoadQRCodeInfo(int channel, fQRCodeInfoCallBack cbQRCodeInfo, IntPtr user)
        {
            if (LoginID == 0) return false;
            // channel picks the device channel whose scan results are reported.
            return NetClient.Net_StartLoadQRCodeInfo(loginID, channel, cbQRCodeInfo, user);
        }

        /// <summary>
        /// QRCodeスキャン取得停止
        /// </summary>
        public bool StopLoadQRCodeInfo(uint handle)
        {
            if (LoginID == 0) return false;
            // As with the other stop calls, the handle alone reaches the SDK.
            return NetClient.Net_StopLoadQRCodeInfo(handle);
        }

        /// <summary>
        /// 人員総件数取得
        /// </summary>
        public bool GetPersonCount(uint findInstance, ref uint personCount)
        {
            if (LoginID == 0) return false;
            // personCount is written by the SDK only when the login guard passes.
            return NetClient.Net_GetPersonCount(loginID, findInstance, ref personCount);
        }

        #endregion

        #region デバイスインタフェース

        /// <summary>
        /// 設定情報取得
        /// </summary>
        /// <returns>success:true failed:false</returns>
        public bool GetDeviceCfg(uint command, int channel, IntPtr outBuffer, uint outBufferSize, IntPtr bytesReturned, int waitTime = 10000)
        {
            if (LoginID == 0)
            {
                // The SDK's last error code is read only so it can be logged. The method still
                // returns false without contacting the device.
                string errorCode = NetClient.Net_LastError().ToString();
                Console.WriteLine("####GetDeviceCfg LoginID == 0捕捉到的异常errorCode " + errorCode);
                return false;
            }

            // Each argument is logged before the call. outBuffer and bytesReturned print as raw
            // pointer values.
            Console.WriteLine("####GetDeviceCfg loginID " + loginID.ToString());
            Console.WriteLine("####GetDeviceCfg command " + command.ToString());
            Console.WriteLine("####GetDeviceCfg channel " + channel.ToString());
            Console.WriteLine("####GetDeviceCfg outBuffer " + outBuffer.ToString());
            Console.WriteLine("####GetDeviceCfg outBufferSize " + outBufferSize.ToString());
            Console.WriteLine("####GetDeviceCfg bytesReturned " + bytesReturned.ToString());


            // waitTime defaults to 10000 and is passed through unchanged. bytesReturned is a raw
            // pointer, and GetCfg supplies an int-sized block for it.
            var isGetted = NetClient.Net_GetDeviceCfg(loginID, command, channel, outBuffer, outBufferSize, bytesReturned, waitTime);
            Console.WriteLine("####GetDeviceCfg isGetted " + isGetted.ToString());

            return isGetted;
        }

        /// <summary>
        /// 設定情報設定
        /// </summary>
        public bool SetDeviceCfg(uint command, int channel, IntPtr outBuffer, uint outBufferSize, int waitTime = 10000)
        {
            if (LoginID == 0) return false;
            // The buffer is named outBuffer but carries the configuration being sent.
            // outBufferSize must match the bytes it holds.
            return NetClient.Net_SetDeviceCfg(loginID, command, channel, outBuffer, outBufferSize, waitTime);
        }
        /// <summary>
        /// 端末の設定一式をファイルに書き出し、終わるまで待つ。
        /// </summary>
        public bool ExportConfigFile(string file)
        {
            if (LoginID == 0) return false;
            // The position is reset first. Otherwise a negative value left by an earlier export or
            // import would end WaitCfgFile at once.
            cfgFilePos = 0;
            // The progress callback field is registered with IntPtr.Zero as user data. A returned
            // handle of 0 means the export did not start.
            exportHandle = NetClient.Net_ExportConfigFile(loginID, file, _exportcfg_loadpos_callback, IntPtr.Zero);
            // The && short-circuits, so WaitCfgFile runs only when a nonzero handle came back.
            return 0 != exportHandle && WaitCfgFile();
        }

        /// <summary>
        /// 書き出した設定ファイルを端末に取り込み、終わるまで待つ。
        /// </summary>
        public bool ImportConfigFile(string file)
        {
            if (LoginID == 0) return false;
            // The reset serves the same purpose as in ExportConfigFile, since both share
            // cfgFilePos.
            cfgFilePos = 0;
            importHandle = NetClient.Net_ImportConfigFile(loginID, file, _importcfg_loadpos_callback, IntPtr.Zero);
            // As with export, the wait is skipped when the import handle is 0.
            return 0 != importHandle && WaitCfgFile();
        }

        /// <summary>
        /// Polls cfgFilePos every 100 ms for up to 300 rounds, about 30 seconds, and stops as soon
        /// as the value drops below zero. The wait relies on something else changing cfgFilePos
        /// meanwhile. A final value of -1 counts as success. Any other negative value, or a value
        /// still zero or above after 300 rounds, returns false.
        /// </summary>
        private bool WaitCfgFile()
        {
            // For example, if cfgFilePos becomes -1 after about 2.5 seconds, the loop leaves after
            // roughly 25 sleeps and the method returns true.
            for (int i = 0; i < 300 && 0 <= cfgFilePos; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return -1 == cfgFilePos;
        }

        /// <summary>
        /// jsonパケットで端末の RPC を呼び、応答を解析して返す。失敗時は null。
        /// </summary>
        private dynamic CallRpc(string method, string prms)
        {
            string reply;
            // prms is spliced in as raw text, so it must already be JSON, such as null or
            // {"name":"Network"}. For method global.getTime with prms null, the request reads
            // {"method":"global.getTime","params":null,"id":N}, where N is whatever
            // Global.GetPacketID returns.
            string request = "{\"method\":\"" + method + "\",\"params\":" + prms + ",\"id\":" + sdk.cs.http.Global.GetPacketID() + "}";
            // The reply is read into a 65536-byte buffer. A failed transfer or an empty reply
            // gives null.
            if (!Net_SendAndRevceive(request, out reply, 65536) || string.IsNullOrEmpty(reply))
            {
                return null;
            }
            dynamic res = Codeplex.Data.DynamicJson.Parse(reply);
            // Only a reply whose result is true yields its params object, and anything else gives
            // null. Callers therefore cannot tell a refused call from a failed transfer.
            return (bool)res["result"] ? res["params"] : null;
        }

        /// <summary>
        /// システム情報(シリアル番号、ファームウェアのバージョン)を取得する。失敗時は null。
        /// </summary>
        public fr_STU_SYS_INFO config_sysCfg()
        {
            // Sends a JSON null as params. A null from CallRpc ends here with null.
            dynamic prm = CallRpc("magicBox.getSystemInfo", "null");
            if (prm == null) return null;
            fr_STU_SYS_INFO info = new fr_STU_SYS_INFO();
            // Only the serial number and software version are copied. The other fields of the new
            // info object keep their defaults.
            info.stuDeviceInfo.szSerialNumber = prm["serialNumber"];
            info.stuDeviceInfo.szSoftwareVersion = prm["softwareVersion"];
            return info;
        }

        public void config_netCfg()
        {
            // The parsed params, or null, are only printed to the console. This method and the two
            // below return and store nothing.
            Console.WriteLine("####config_netCfg " + CallRpc("configCentre.getConfig", "{\"name\":\"Network\"}"));
        }

        public void config_timeCfg()
        {
            // The getTime reply is printed the same way as the network configuration.
            Console.WriteLine("####config_timeCfg " + CallRpc("global.getTime", "null"));
        }

        public void config_timeDstCfg()
        {
            // This call reads the Locales configuration entry instead of the Network one.
            Console.WriteLine("####config_timeDstCfg " + CallRpc("configCentre.getConfig", "{\"name\":\"Locales\"}"));
        }

        /// <summary>
        /// 構造体で受け取る設定の共通処理。端末が対応しない設定は false。
        /// </summary>
        private bool GetCfg<T>(EM_CFGFUN command, ref T cfg) where T : struct
        {
            // The buffer size is the marshalled size of T. For a struct that marshals to 1024
            // bytes, the buffer is 1024 bytes and outBufferSize is 1024.
            int size = Marshal.SizeOf(typeof(T));
            IntPtr outPtr = Marshal.AllocHGlobal(size);
            // This int-sized block is passed as bytesReturned and is never read back.
            IntPtr nLenRet = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                // The read always uses channel 0. On failure cfg keeps the value the caller passed
                // in.
                if (!GetDeviceCfg((uint)command, 0, outPtr, (uint)size, nLenRet))
                {
                    return false;
                }
                // The unmanaged bytes are copied into a new T before the finally releases the
                // buffer.
                cfg = (T)Marshal.PtrToStructure(outPtr, typeof(T));
                return true;
            }
            finally
            {
                // The finally frees both blocks on success, on failure and on exceptions alike.
                Marshal.FreeHGlobal(outPtr);
                Marshal.FreeHGlobal(nLenRet);
            }
        }

        /// <summary>
        /// Each of these three methods maps one EM_CFGFUN command to its struct through GetCfg and
        /// returns its success flag.
        /// </summary>
        public bool config_intelliRuleFaceDetectStatCfg(ref STU_CFG_INTELLI_RULE_FACE_STATISTIC cfg)
        {
            return GetCfg(EM_CFGFUN.INTELLI_RULE_FACE_STATISTIC, ref cfg);
        }

        public bool config_encodeCfg(ref STU_CFG_ENCODE_PARAM cfg)
        {
            return GetCfg(EM_CFGFUN.ENCODE, ref cfg);
        }

        public bool config_videoInDayNightModeCfg(ref STU_CFG_VIDEOIN_DAY_NIGHT_MODE cfg)
        {
            return GetCfg(EM_CFGFUN.VIDEOIN_DAY_NIGHT_MODE, ref cfg);
        }

        /// <summary>
        /// 体温測定設定(TempDetectConfig)を取得する。失敗時は null。
        /// </summary>
        public fr_STU_DOOR_CFG_TEMPERATURE_DETECT config_GetDoorTemperatureDetect()
        {
            // Reads the TempDetectConfig entry. The fields sit under params.content.
            dynamic prm = CallRpc("configCentre.getConfig", "{\"name\":\"TempDetectConfig\"}");
            if (prm == null) return null;
            dynamic c = prm["content"];
            fr_STU_DOOR_CFG_TEMPERATURE_DETECT td = new fr_STU_DOOR_CFG_TEMPERATURE_DETECT();
            td.bEnable = c["Enable"];
            td.nDetectMode = c["DetectMode"];
            // ValueRange is read as a two-element array. Index 0 becomes the lower limit of the
            // normal range and index 1 the upper limit.
            td.fNormalMinimum = c["ValueRange"][0];
            td.fNormalMaximum = c["ValueRange"][1];
            td.fCorrection = c["Correction"];
            // The Normal and Abnormal sub-objects have the same shape and go through the same
            // helper.
            td.stNormalTips = GetTempTips(c["Normal"]);
            td.stAbnormalTips = GetTempTips(c["Abnormal"]);
            return td;
        }

        private static fr_STU_TEMP_TIPS GetTempTips(dynamic tips)
        {
            fr_STU_TEMP_TIPS t = new fr_STU_TEMP_TIPS();
            // When a lookup yields null, the flags fall back to false and the texts to an empty
            // string, so these fields never stay null.
            t.bShowEnable = tips["ShowEnable"] ?? false;
            t.bVoiceEnable = tips["VoiceEnable"] ?? false;
            t.szShowTips = tips["ShowTips"] ?? "";
            t.szVoiceTips = tips["VoiceTips"] ?? "";
            return t;
        }

        /// <summary>
        /// SDK と端末のエラーコードを表示用の文に直す。
        /// </summary>
        public static string GetErrInfo(uint errorCode)
        {
            // Known codes map to fixed messages. Any other code is shown as eight uppercase hex
            // digits, so 0x1F becomes 0x0000001F.
            switch (errorCode)
            {
                case 0: return "正常";
                case 0xEC0004A1: return "タイムアウト";
                case 0x80000004: return "ログインしていません";
                case 0x80000064: return "ユーザ名またはパスワードが違います";
                case 0x8000004F: return "端末が対応していない機能です";
                case 0x10000001: return "同じIDのユーザが登録済みです";
                case 0x10000002: return "ユーザが見つかりません";
                case 0x10000003: return "顔画像が使えません";
                case 0x10000005: return "記録がありません";
                default: return string.Format("0x{0:X8}", errorCode);
            }
        }
        #endregion

        #region アラーム通報用

        /// <summary>
        /// アラーム通報コールバック
        /// </summary>
        public void AlarmInfoCallBack(uint lAlarmHandle, uint _dwAlarmEvent, IntPtr pBuffer, uint dwBufSzie, IntPtr dwUser)
        {
            // タイムスタンプ
            DateTime startTime = new DateTime(0);

            // イベント名
            string eventName = "";

            // イベント状態
            string eventState = "";

            // 名称
            string objName = "";

            // The raw event number is cast to the enum without a check. Values with no matching
            // case fall to default and are still reported.
            EM_ALARM_EVENT_TYPE dwAlarmEvent = (EM_ALARM_EVENT_TYPE)_dwAlarmEvent;

            switch (dwAlarmEvent)
            {
                #region システム
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_SYSTEM_WORKING_STATE:        // 16 稼働状態が変化した

                    STU_ALARM_EVENT_SYSTEM_WORKING_STATE stuEventSysWs = new STU_ALARM_EVENT_SYSTEM_WORKING_STATE();
                    // pBuffer is read as the struct for this event type, so the native buffer must
                    // hold at least that struct. The time fields must form a valid date, because
                    // the DateTime constructor throws ArgumentOutOfRangeException for values such
                    // as month 0.
                    stuEventSysWs = (STU_ALARM_EVENT_SYSTEM_WORKING_STATE)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_SYSTEM_WORKING_STATE));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventSysWs.stuTime.year, (int)stuEventSysWs.stuTime.month, (int)stuEventSysWs.stuTime.day, (int)stuEventSysWs.stuTime.hour, (int)stuEventSysWs.stuTime.minute, (int)stuEventSysWs.stuTime.second, (int)stuEventSysWs.stuTime.millisecond);

                    // イベント名
                    eventName = stuEventSysWs.szEvent;

                    // 状態
                    if (stuEventSysWs.emState == EM_SYSTEM_WORKING_STATE.SYS_UNKOWN)        // 取得不能状態
                    {
                        eventState = "系统状态未知";

                    }
                    else if (stuEventSysWs.emState == EM_SYSTEM_WORKING_STATE.ADMITTED_STATE)    // 激活状態
                    {
                        eventState = "系统处于激活状态";

                    }
                    else if (stuEventSysWs.emState == EM_SYSTEM_WORKING_STATE.QUEUE_STATE)        // 待機状態
                    {
                        eventState = "系统处于等待状态";

                    }
                    else        // 装置作動状態
                    {
                        // Any state other than the three tested above lands here.
                        eventState = "系统处于工装状态";

                    }
                    break;
                #endregion

                #region システムアップグレード
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_SYSTEM_UPGRADE:        // 17 アップグレードステートメント

                    STU_ALARM_EVENT_SYSTEM_UPGRADE stuEventUpg = new STU_ALARM_EVENT_SYSTEM_UPGRADE();
                    stuEventUpg = (STU_ALARM_EVENT_SYSTEM_UPGRADE)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_SYSTEM_UPGRADE));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventUpg.stuTime.year, (int)stuEventUpg.stuTime.month, (int)stuEventUpg.stuTime.day,
                                                (int)stuEventUpg.stuTime.hour, (int)stuEventUpg.stuTime.minute, (int)stuEventUpg.stuTime.second,
                                                (int)stuEventUpg.stuTime.millisecond);

                    // イベント名
                    eventName = stuEventUpg.szEvent;

                    // 状態
                    if (stuEventUpg.emState == EM_SYS_UPGRADE_STATUS.SYS_UPGRADE_UNKOWN)        // 取得不能
                    {
                        eventState = "升级处于未知状态";

                    }
                    else if (stuEventUpg.emState == EM_SYS_UPGRADE_STATUS.SYS_UPGRADE_PRE_UPGRADE)        // アップグレード前
                    {
                        eventState = "升级处于预升级状态";

                    }
                    else if (stuEventUpg.emState == EM_SYS_UPGRADE_STATUS.SYS_UPGRADE_SUCCESS)    // アップグレードが成功
                    {
                        eventState = "升级成功";

                    }
                    else if (stuEventUpg.emState == EM_SYS_UPGRADE_STATUS.SYS_UPGRADE_FAILED)        // アップグレードに失敗
                    {
                        eventState = "升级失败";

                    }
                    else        // アップグレードキャンセル
                    {
                        // Any upgrade status other than the four tested above lands here.
                        eventState = "升级取消";

                    }
                    break;
                #endregion

                #region システムリセット
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_SYSTEM_RESET:        // 18 リセット文

                    STU_ALARM_EVENT_SYSTEM_RESET stuEventSysRst = new STU_ALARM_EVENT_SYSTEM_RESET();
                    stuEventSysRst = (STU_ALARM_EVENT_SYSTEM_RESET)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_SYSTEM_RESET));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventSysRst.stuTime.year, (int)stuEventSysRst.stuTime.month, (int)stuEventSysRst.stuTime.day,
                                                (int)stuEventSysRst.stuTime.hour, (int)stuEventSysRst.stuTime.minute, (int)stuEventSysRst.stuTime.second,
                                                (int)stuEventSysRst.stuTime.millisecond);

                    // イベント名
                    eventName = stuEventSysRst.szEvent;
                    // Reset events set no state or object text, so both stay empty strings.
                    break;
                #endregion

                #region ネットワークセキュリティ
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_NET_ABORT:            // 64 ネットワーク切断

                    // ネットワーク遮断文
                    STU_ALARM_EVENT_NET_ABORT stuEventNetAbort = new STU_ALARM_EVENT_NET_ABORT();
                    // bStart picks the start or end wording for the state. No object text is set
                    // for this event.
                    stuEventNetAbort = (STU_ALARM_EVENT_NET_ABORT)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_NET_ABORT));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventNetAbort.stuTime.year, (int)stuEventNetAbort.stuTime.month, (int)stuEventNetAbort.stuTime.day,
                                                (int)stuEventNetAbort.stuTime.hour, (int)stuEventNetAbort.stuTime.minute, (int)stuEventNetAbort.stuTime.second,
                                                (int)stuEventNetAbort.stuTime.millisecond);

                    // イベント名
                    eventName = stuEventNetAbort.szEvent;

                    // 状態
                    eventState = stuEventNetAbort.bStart ? "开始" : "结束";

                    break;
                #endregion

                #region IP競合
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_NET_IP_CONFLICT:        // 65 IPアドレスの競合アラーム

                    // IP競合
                    STU_ALARM_EVENT_NET_IP_CONFLICT stuEventIPConf = new STU_ALARM_EVENT_NET_IP_CONFLICT();
                    stuEventIPConf = (STU_ALARM_EVENT_NET_IP_CONFLICT)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_NET_IP_CONFLICT));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventIPConf.stuTime.year, (int)stuEventIPConf.stuTime.month, (int)stuEventIPConf.stuTime.day,
                                                (int)stuEventIPConf.stuTime.hour, (int)stuEventIPConf.stuTime.minute, (int)stuEventIPConf.stuTime.second,
                                                (int)stuEventIPConf.stuTime.millisecond);


                    // イベント名
                    eventName = stuEventIPConf.szEvent;

                    // 状態
                    eventState = stuEventIPConf.bStart ? "开始" : "结束";

                    // 名称
                    objName = "网络适配器名称:" + stuEventIPConf.szAdapter + " 冲突的IP地址:" + stuEventIPConf.szIP;

                    // The object text joins the adapter name and the conflicting IP address.
                    break;
                #endregion

                #region MAC競合
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_NET_MAC_CONFLICT:        // 66 MACアドレスの競合アラーム

                    // MAC競合
                    STU_ALARM_EVENT_NET_MAC_CONFLICT stuEventMacConf = new STU_ALARM_EVENT_NET_MAC_CONFLICT();
                    stuEventMacConf = (STU_ALARM_EVENT_NET_MAC_CONFLICT)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_NET_MAC_CONFLICT));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventMacConf.stuTime.year, (int)stuEventMacConf.stuTime.month, (int)stuEventMacConf.stuTime.day,
                                                (int)stuEventMacConf.stuTime.hour, (int)stuEventMacConf.stuTime.minute, (int)stuEventMacConf.stuTime.second,
                                                (int)stuEventMacConf.stuTime.millisecond);


                    // イベント名
                    eventName = stuEventMacConf.szEvent;

                    // 状態
                    eventState = stuEventMacConf.bStart ? "开始" : "结束";

                    // 名称
                    objName = "网络适配器名称:" + stuEventMacConf.szAdapter + " 冲突的MAC地址:" + stuEventMacConf.szMac;

                    // This case works like the IP conflict case, but reports the conflicting MAC
                    // address.
                    break;
                #endregion

                #region その他
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_NET_CFG_CHANGE:        // 67 ネットワーク設定が変わりましたアラーム

                    // ネットワーク設定変更
                    STU_ALARM_EVENT_NET_CFG_CHANGE stuEventCfgChange = new STU_ALARM_EVENT_NET_CFG_CHANGE();
                    stuEventCfgChange = (STU_ALARM_EVENT_NET_CFG_CHANGE)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_NET_CFG_CHANGE));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventCfgChange.stuTime.year, (int)stuEventCfgChange.stuTime.month, (int)stuEventCfgChange.stuTime.day,
                                                (int)stuEventCfgChange.stuTime.hour, (int)stuEventCfgChange.stuTime.minute, (int)stuEventCfgChange.stuTime.second,
                                                (int)stuEventCfgChange.stuTime.millisecond);


                    // イベント名
                    eventName = stuEventCfgChange.szEvent;

                    // オブジェクト
                    objName = "网络适配器名称:" + stuEventCfgChange.szAdapter + " 变更类型名称:" + stuEventCfgChange.szItem;

                    // A configuration change sets no state, so eventState stays empty. The object
                    // text holds the adapter name and the changed item.
                    break;
                #endregion

                #region ドア開閉装置改ざん
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_DOOR_TAMPER:        // 96 ドアオーナーはDVSを改ざんするアラームを出す

                    // イベント情報
                    STU_ALARM_EVENT_DOOR_TAMPER stuEventDoorTmp = new STU_ALARM_EVENT_DOOR_TAMPER();
                    stuEventDoorTmp = (STU_ALARM_EVENT_DOOR_TAMPER)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_DOOR_TAMPER));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventDoorTmp.stuTime.year, (int)stuEventDoorTmp.stuTime.month, (int)stuEventDoorTmp.stuTime.day,
                                                (int)stuEventDoorTmp.stuTime.hour, (int)stuEventDoorTmp.stuTime.minute, (int)stuEventDoorTmp.stuTime.second,
                                                (int)stuEventDoorTmp.stuTime.millisecond);


                    // イベント名
                    eventName = stuEventDoorTmp.szEvent;

                    // 状態
                    eventState = stuEventDoorTmp.bStart ? "开始" : "停止";

                    // オブジェクト
                    objName = "门禁通道号:" + stuEventDoorTmp.nChannel.ToString();

                    // Only the door channel number goes into the object text.
                    break;
                #endregion

                #region ブラックリスト人物のドアアラームを歩く
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_DOOR_BLACK_LIST:        // 97 歩くとブラックリストの人がドアのアラームを発しますイベント

                    // イベント情報
                    STU_ALARM_EVENT_DOOR_BLACK_LIST stuEventDoorBl = new STU_ALARM_EVENT_DOOR_BLACK_LIST();
                    stuEventDoorBl = (STU_ALARM_EVENT_DOOR_BLACK_LIST)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_DOOR_BLACK_LIST));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventDoorBl.stuTime.year, (int)stuEventDoorBl.stuTime.month, (int)stuEventDoorBl.stuTime.day,
                                                (int)stuEventDoorBl.stuTime.hour, (int)stuEventDoorBl.stuTime.minute, (int)stuEventDoorBl.stuTime.second,
                                                (int)stuEventDoorBl.stuTime.millisecond);


                    // イベント名
                    eventName = stuEventDoorBl.szEvent;

                    // アクセス制御アクセスモード
                    string emAccessTypeDoorBl = "";
                    // Access types other than the three tested leave this string empty. The
                    // person-type and sex lookups below behave the same way for values they do not
                    // test.
                    if (stuEventDoorBl.emAccessType == EM_DOOR_ACCESS_TYPE.EM_DOOR_ACCESS_TYPE_UNKNOWN)
                    {
                        emAccessTypeDoorBl = "未知方式";

                    }
                    else if (stuEventDoorBl.emAccessType == EM_DOOR_ACCESS_TYPE.EM_DOOR_ACCESS_TYPE_FACE)
                    {
                        emAccessTypeDoorBl = "刷脸通行";


                    }
                    else if (stuEventDoorBl.emAccessType == EM_DOOR_ACCESS_TYPE.EM_DOOR_ACCESS_TYPE_CARD)
                    {
                        emAccessTypeDoorBl = "刷卡通行";

                    }

                    // 人員タイプ
                    string emPersonTypeDoorBl = "";
                    if (stuEventDoorBl.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_UNKNOWN)
                    {
                        emPersonTypeDoorBl = "未知人员";

                    }
                    else if (stuEventDoorBl.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_DEFAULT)
                    {
                        emPersonTypeDoorBl = "默认内部人员";


                    }
                    else if (stuEventDoorBl.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_VISITOR)
                    {
                        emPersonTypeDoorBl = "访客人员";


                    }
                    else if (stuEventDoorBl.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_BLACKLIST)
                    {
                        emPersonTypeDoorBl = "黑名单人员";

                    }

                    // 性別のタイプ人
                    string emSexyTypeDoorBl = "";
                    if (stuEventDoorBl.stuPerson.emSex == EM_SEX_TYPE.EM_SEX_TYPE_UNKNOWN)
                    {
                        emSexyTypeDoorBl = "未知";

                    }
                    else if (stuEventDoorBl.stuPerson.emSex == EM_SEX_TYPE.EM_SEX_TYPE_MALE)
                    {
                        emSexyTypeDoorBl = " 男性";


                    }
                    else if (stuEventDoorBl.stuPerson.emSex == EM_SEX_TYPE.EM_SEX_TYPE_FEMALE)
                    {
                        emSexyTypeDoorBl = "女性";

                    }

                    // ドアアクセス制御チャンネル オブジェクト
                    objName = "门禁通道号:" + stuEventDoorBl.nChannel.ToString() + " 门禁访问方式:" + emAccessTypeDoorBl + " 人员姓名:" + stuEventDoorBl.stuPerson.szName + " 证件编号:" + stuEventDoorBl.stuPerson.szCode + " 所属组名称:" + stuEventDoorBl.stuPerson.szGroupName + " 人员类型:" + emPersonTypeDoorBl + " 性别:" + emSexyTypeDoorBl;

                    // The object text gathers the channel, access mode, name, ID number, group,
                    // person type and sex into one string.
                    break;
                #endregion

                #region ドアは、人物を選択して、アラーム強制的
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_DOOR_COERCE:        // 98 出口は、不本意な人物のアラームが発生するイベントキャプチャ

                    // イベント情報
                    STU_ALARM_EVENT_DOOR_COERCE stuEventDoorCoerce = new STU_ALARM_EVENT_DOOR_COERCE();
                    stuEventDoorCoerce = (STU_ALARM_EVENT_DOOR_COERCE)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_DOOR_COERCE));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventDoorCoerce.stuTime.year, (int)stuEventDoorCoerce.stuTime.month, (int)stuEventDoorCoerce.stuTime.day,
                                                (int)stuEventDoorCoerce.stuTime.hour, (int)stuEventDoorCoerce.stuTime.minute, (int)stuEventDoorCoerce.stuTime.second,
                                                (int)stuEventDoorCoerce.stuTime.millisecond);


                    // イベント名
                    eventName = stuEventDoorCoerce.szEvent;

                    // 人員タイプ
                    string emPersonTypeDoorCoerce = "";
                    // These lookups repeat the black-list case, but the object text adds the card
                    // number instead of the access mode.
                    if (stuEventDoorCoerce.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_UNKNOWN)
                    {
                        emPersonTypeDoorCoerce = "未知人员";

                    }
                    else if (stuEventDoorCoerce.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_DEFAULT)
                    {
                        emPersonTypeDoorCoerce = "默认内部人员";


                    }
                    else if (stuEventDoorCoerce.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_VISITOR)
                    {
                        emPersonTypeDoorCoerce = "访客人员";


                    }
                    else if (stuEventDoorCoerce.stuPerson.emType == EM_DOOR_PERSON_TYPE.EM_DOOR_PERSON_TYPE_BLACKLIST)
                    {
                        emPersonTypeDoorCoerce = "黑名单人员";

                    }

                    // 性別のタイプ人
                    string emSexyTypeDoorCoerce = "";
                    if (stuEventDoorCoerce.stuPerson.emSex == EM_SEX_TYPE.EM_SEX_TYPE_UNKNOWN)
                    {
                        emSexyTypeDoorCoerce = "未知";

                    }
                    else if (stuEventDoorCoerce.stuPerson.emSex == EM_SEX_TYPE.EM_SEX_TYPE_MALE)
                    {
                        emSexyTypeDoorCoerce = " 男性";


                    }
                    else if (stuEventDoorCoerce.stuPerson.emSex == EM_SEX_TYPE.EM_SEX_TYPE_FEMALE)
                    {
                        emSexyTypeDoorCoerce = "女性";

                    }

                    // ドアアクセス制御チャンネル オブジェクト
                    objName = "门禁通道号:" + stuEventDoorCoerce.nChannel.ToString() + " 卡号:" + stuEventDoorCoerce.szCardNo + " 人员姓名:" + stuEventDoorCoerce.stuPerson.szName + " 证件编号:" + stuEventDoorCoerce.stuPerson.szCode + " 所属组名称:" + stuEventDoorCoerce.stuPerson.szGroupName + " 人员类型:" + emPersonTypeDoorCoerce + " 性别:" + emSexyTypeDoorCoerce;

                    break;
                #endregion

                #region ドアスロット盗難
                case EM_ALARM_EVENT_TYPE.NET_ALARM_TYPE_DOOR_OPEN_HOLD:        // 99 ドア盗難アラーム

                    // イベント情報
                    STU_ALARM_EVENT_DOOR_OPEN_HOLD stuEventDoorOpenHold = new STU_ALARM_EVENT_DOOR_OPEN_HOLD();
                    stuEventDoorOpenHold = (STU_ALARM_EVENT_DOOR_OPEN_HOLD)Marshal.PtrToStructure(pBuffer, typeof(STU_ALARM_EVENT_DOOR_OPEN_HOLD));

                    // タイムスタンプ
                    startTime = new DateTime((int)stuEventDoorOpenHold.stuTime.year, (int)stuEventDoorOpenHold.stuTime.month, (int)stuEventDoorOpenHold.stuTime.day,
                                                (int)stuEventDoorOpenHold.stuTime.hour, (int)stuEventDoorOpenHold.stuTime.minute, (int)stuEventDoorOpenHold.stuTime.second,
                                                (int)stuEventDoorOpenHold.stuTime.millisecond);


                    // イベント名
                    eventName = stuEventDoorOpenHold.szEvent;

                    // 状態
                    eventState = stuEventDoorOpenHold.bStart ? "开始" : "停止";

                    // オブジェクト
                    objName = "门禁通道号:" + stuEventDoorOpenHold.nChannel.ToString();

                    // This case works like the tamper case: bStart sets the state and the channel
                    // number is the object.
                    break;
                #endregion

                // Unhandled types keep the defaults: startTime is DateTime(0), which is year 1,
                // and all three strings are empty. The delegate below is still called for them.
                default: break;

            }

            // デリゲートを呼び出す
            if (m_Params.sl_fAlarmInfoCb != null)
            {
                // m_ch is passed first, followed by the decoded fields. Nothing is called when no
                // delegate is registered, and the decoded values are then dropped.
                m_Params.sl_fAlarmInfoCb(m_ch, startTime, dwAlarmEvent, eventName, eventState, objName);
            }
        }

        #endregion

        #region アルゴリズムサーバーからの画像送信情報通報呼び出しイベント
        public void ShowRealLoadFaceImage(EM_EVENT_SP_TYPE type, string filename, RL_PARAMS rlp)
        {
            if (m_Params.sl_ShowRealLoadFaceImageCb != null)
            {
                // Passes the image event through to the registered delegate with m_ch, or does
                // nothing when none is set.
                m_Params.sl_ShowRealLoadFaceImageCb(m_ch, type, filename, rlp);
            }
        }
        #endregion

        #region AIサブシステム系

        #region イベントサブスクリプション処理
        /// <summary>
        /// イベントサブスクリプションの開始
        /// </summary>
        public uint StartEventSubscribe(IntPtr user, uint dwWaitTime = 3000)
        {
            // No login check is made here; LoginID is passed as is. The native alarm callback
            // field is registered, and the returned handle is what EventSubscribe,
            // UnEventSubscribe and StopEventSubscribe take.
            return NetClient.Net_StartEventSubscribe(LoginID, _alarmInfoCallBack, user, dwWaitTime);
        }

        /// <summary>
        /// イベントサブスクリプション
        /// </summary>
        public bool EventSubscribe(uint lAlarmHandle, int nChannelID, int nType, uint dwWaitTime = 3000)
        {
            // Adds one channel and type pair to the subscription opened by StartEventSubscribe. It
            // can be repeated for more pairs.
            return NetClient.Net_EventSubscribe(lAlarmHandle, nChannelID, nType, dwWaitTime);
        }
        public bool UnEventSubscribe(uint lAlarmHandle, int nChannelID, int nType)
        {
            // Removes a pair that EventSubscribe added. No wait time is passed for this call.
            return NetClient.Net_UnEventSubscribe(lAlarmHandle, nChannelID, nType);
        }

        /// <summary>
        /// イベントサブスクリプションの開放
        /// </summary>
        public bool StopEventSubscribe(uint lAlarmHandle)
        {
            // Closes the subscription handle. Later EventSubscribe calls need a new handle from
            // StartEventSubscribe.
            return NetClient.Net_StopEventSubscribe(lAlarmHandle);
        }
        #endregion

        /// <summary>
        /// jsonパケット送受信（サーバー依存なし）
        /// </summary>
        /// <param name="request">送るパケット</param>
        /// <param name="reply">返ってきたパケット</param>
        public bool Net_SendAndRevceive(string request, out string reply, uint replyLength, int timeout = 10000)
        {
            // Without a login, reply is set to null and false is returned, so CallRpc and the
            // config readers then get null.
            if (loginID == 0)
            {
                reply = null;
                return false;
            }

            byte[] replyBytes;
            // The request is copied as UTF-8 bytes with a NUL after them, the same encoding the
            // reply is read in, and its length is passed as that byte count without the NUL.
            byte[] requestBytes = Encoding.UTF8.GetBytes(request + "\0");
            // Both unmanaged buffers are allocated before the try. The finally frees them on every
            // path out of it, the catch included.
            IntPtr requestPtr = Marshal.AllocHGlobal(requestBytes.Length);
            Marshal.Copy(requestBytes, 0, requestPtr, requestBytes.Length);
            IntPtr replyPtr = Marshal.AllocHGlobal((int)replyLength);
            try
            {
                // A false return from the SDK leaves reply null. replyLength tells the device how
                // many bytes it may write.
                if (!NetClient.Net_TransJsonByRpc(
                        loginID,
                        requestPtr,
                        (uint)(requestBytes.Length - 1),
                        replyPtr,
                        replyLength,
                        IntPtr.Zero,
                        timeout))
                {
                    reply = null;
                    return false;
                }

                // The whole buffer is copied, not just the bytes the device wrote. Anything after
                // the reply's NUL is whatever AllocHGlobal left there and is not decoded below.
                replyBytes = new byte[replyLength];

                // The copy reads one byte at a time. For the 65536 bytes CallRpc asks for, that is
                // 65536 reads.
                for (int i = 0; i < replyLength; i++)
                {
                    replyBytes[i] = Marshal.ReadByte(replyPtr, i);
                }
            }
            catch
            {
                // Any exception during the transfer or the copy also gives a null reply and false.
                reply = null;
                return false;
            }
            finally
            {
                Marshal.FreeHGlobal(requestPtr);
                Marshal.FreeHGlobal(replyPtr);
            }

            try
            {
                // The reply bytes up to the device's NUL terminator are read as UTF-8 and turned
                // into UTF-16 so they can become a .NET string. With a zero replyLength, replyBytes
                // is empty and the reply comes back as an empty string.
                int replyEnd = Array.IndexOf(replyBytes, (byte)0);
                // For reply bytes 7B 7D 00, replyEnd is 2, so two bytes are converted and the text
                // is {}. With no NUL at all, the whole buffer is decoded.
                byte[] textBytes = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, replyBytes, 0, replyEnd < 0 ? replyBytes.Length : replyEnd);
                char[] textChar = new char[Encoding.Unicode.GetCharCount(textBytes, 0, textBytes.Length)];
                Encoding.Unicode.GetChars(textBytes, 0, textBytes.Length, textChar, 0);

                reply = new string(textChar);
                // NUL characters at either end are trimmed off.
                reply = reply.Trim('\0');
            }
            catch
            {
                // A decode failure sets reply to an empty string rather than null. CallRpc treats
                // both the same, because it checks IsNullOrEmpty.
                reply = "";
                return false;
            }

            return true;

        }

        #endregion
    }
}
