/*
 * Wraps a NetHandle to run device queries: paged face-info searches for one group,
 * face-recognition record searches, event subscription, and saving door-record and logo images to
 * files. The search and subscription classes open their device handles in the constructor and
 * release them in the finalizer, so each handle lives as long as its object. For face info,
 * StartFindFaceInfo must run before GetFaceInfoFindResult reads a page, and GetPersonFaceInfo
 * calls them in that order. Record search works the same way: StartFindFaceRec comes first, then
 * count or result calls on the same instance.
 */
namespace FaceRecogMgr
{
    using sdk.cs.netmanager; // dll命名空间
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Subscribes on construction and unsubscribes in the finalizer, passing IntPtr.Zero and 3000
    /// to StartEventSubscribe as they stand.
    /// </summary>
    class CEventSubscribe
    {
        private NetHandle netHandle = null;

        /// <summary>
        /// Handle returned by StartEventSubscribe, later handed back to StopEventSubscribe.
        /// </summary>
        public uint alarmHandle = 0;

        public CEventSubscribe(NetHandle handle)
        {
            netHandle = handle;
            alarmHandle = netHandle.StartEventSubscribe(IntPtr.Zero, 3000);
        }

        ~CEventSubscribe()
        {
            netHandle.StopEventSubscribe(alarmHandle);
        }
    }

    class CFacePersonOperate
    {
        //网元对象
        private NetHandle netHandle = null;

        //查找对象
        private System.UInt32 faceInfoFindInstance = 0;

        //组id
        private System.UInt32 groupID = 0;

        //人数
        private System.UInt32 personCount = 0;

        /// <summary>
        /// Filled by StartFindFaceInfo. personCount instead holds the entry count of the last page
        /// read.
        /// </summary>
        private System.UInt32 totalPersonCount = 0;

        private STU_PERSON_FACE_INFO[] curPagePersonFaceInfo = null;

        /// <summary>
        /// Static, so all CFacePersonOperate objects share it, and each GetFaceInfoFindResult call
        /// from any of them replaces it.
        /// </summary>
        public static STU_FACE_INFO_FIND_RESULT_OUT_PARAM findResultOutParam;

        public CFacePersonOperate(uint ID, NetHandle handle)
        {
            groupID = ID;
            netHandle = handle;

            // The id written here is used by every later query of this object and is closed in the
            // finalizer.
            netHandle.PreFindFaceInfo(ref faceInfoFindInstance);
        }
        ~CFacePersonOperate()
        {
            netHandle.CloseFindFaceInfo(ref faceInfoFindInstance);
        }
        public uint _totalPersonCount
        {
            get { return totalPersonCount; }
            set { totalPersonCount = value; }
        }
        public UInt32 _faceInfoFindInstance
        {
            get { return faceInfoFindInstance; }
            set { faceInfoFindInstance = value; }
        }

        public UInt32 _personCount
        {
            get { return personCount; }
            set { personCount = value; }
        }

        public STU_PERSON_FACE_INFO[] _CurPagePersonFaceInfo
        {
            get { return curPagePersonFaceInfo; }
            set { curPagePersonFaceInfo = value; }
        }

        public bool StartFindFaceInfo()
        {
            STU_FACE_INFO_FIND_IN_PARAM inParam = new STU_FACE_INFO_FIND_IN_PARAM();
            inParam.nFindInstance = faceInfoFindInstance;
            inParam.nGroupID = groupID;
            STU_FACE_INFO_FIND_OUT_PARAM outParam = new STU_FACE_INFO_FIND_OUT_PARAM();

            // On failure totalPersonCount keeps its old value. The result of GetPersonCount below
            // is not checked, so true means only that the search started.
            if (!netHandle.StartFindFaceInfo(ref inParam, ref outParam))
            {
                return false;
            }
            netHandle.GetPersonCount(faceInfoFindInstance, ref totalPersonCount);
            return true;
        }

        /// <summary>
        /// Restarts the search and writes the count into the caller's variable, leaving
        /// totalPersonCount untouched.
        /// </summary>
        public bool GetPersonCount(ref uint person_count)
        {
            STU_FACE_INFO_FIND_IN_PARAM inParam = new STU_FACE_INFO_FIND_IN_PARAM();
            inParam.nFindInstance = faceInfoFindInstance;
            inParam.nGroupID = groupID;
            STU_FACE_INFO_FIND_OUT_PARAM outParam = new STU_FACE_INFO_FIND_OUT_PARAM();

            if (!netHandle.StartFindFaceInfo(ref inParam, ref outParam))
            {
                return false;
            }
            return netHandle.GetPersonCount(faceInfoFindInstance, ref person_count);
        }

        /// <summary>
        /// Reads one page, for example offset 20 and maxPersonCountPerPage 10 asks for up to 10
        /// entries starting at entry 20.
        /// </summary>
        public void GetFaceInfoFindResult(UInt16 offset, UInt16 maxPersonCountPerPage)
        {
            STU_FACE_INFO_FIND_RESULT_IN_PARAM pInIniputParam = new STU_FACE_INFO_FIND_RESULT_IN_PARAM();

            pInIniputParam.nFindInstance = faceInfoFindInstance;
            pInIniputParam.nOffset = offset;
            pInIniputParam.nCount = maxPersonCountPerPage;
            // 这个保留空间不能少，否则之后都会获取失败
            pInIniputParam.reserved = new byte[32];


            findResultOutParam = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM();
            // Sets up 64 entries before the struct is measured for the unmanaged buffer.
            findResultOutParam.stPersonFaceInfoArr = new STU_PERSON_FACE_INFO[64];

            //总的size ,一块连续堆内存
            IntPtr buffer = Marshal.AllocHGlobal
                (Marshal.SizeOf(findResultOutParam));  //作为输出
            //查询人脸信息
            if (netHandle.GetFaceInfoFindResult(ref pInIniputParam, buffer))
            {
                findResultOutParam = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)
                    Marshal.PtrToStructure(buffer, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
                // Only a successful call updates these. After a failure the previous page's values
                // remain.
                personCount = (uint)findResultOutParam.nPersonFaceInfoArrSize;
                curPagePersonFaceInfo = findResultOutParam.stPersonFaceInfoArr;
            }

            Marshal.FreeHGlobal(buffer);

        }

        /// <summary>
        /// If the search fails to start, no page is read and the previous page data stays.
        /// </summary>
        public void GetPersonFaceInfo(UInt16 offset, UInt16 maxPersonCountPerPage)
        {
            // 开始启动
            if (StartFindFaceInfo())
            {
                // 查询结果
                GetFaceInfoFindResult(offset, maxPersonCountPerPage);
            }
        }

        /// <summary>
        /// Uses the face-info find instance, so the token is looked up in that search's context.
        /// Returns the SDK call's result.
        /// </summary>
        public bool DownloadFaceImage(string face_token, string save_path)
        {
            STU_FACE_IMAGE_GET_IN_PARAM inParam = new STU_FACE_IMAGE_GET_IN_PARAM();
            inParam.nFindInstance = faceInfoFindInstance;
            inParam.szFaceToken = face_token;
            inParam.szImageFile = save_path;

            STU_FACE_IMAGE_GET_OUT_PARAM outParam = new STU_FACE_IMAGE_GET_OUT_PARAM();
            return netHandle.GetFaceImage(ref inParam, ref outParam);
        }

    }

    class CFaceRecordFind
    {
        private NetHandle netHandle = null;

        //查找人脸的handle
        private uint faceFindInstance = 0;
        //查找记录的handle
        private uint recFindInstance = 0;

        /// <summary>
        /// Opens both a face-info and a record find instance. The finalizer closes both.
        /// </summary>
        public CFaceRecordFind(NetHandle handle)
        {
            netHandle = handle;
            netHandle.PreFindFaceInfo(ref faceFindInstance);
            netHandle.PreFindFaceRecognitionRecord(ref recFindInstance);
        }

        ~CFaceRecordFind()
        {
            netHandle.CloseFindFaceInfo(ref faceFindInstance);
            netHandle.CloseFindFaceRecognitionRecord(recFindInstance);
        }

        /// <summary>
        /// 开启查询记录
        /// </summary>
        /// <returns></returns>
        public bool StartFindFaceRec(uint groupID, int recNo, short pass, uint objectID, STU_TIME minTime, STU_TIME maxTime)
        {
            // All filter fields go into stCondition of one input struct, tied to recFindInstance.
            STU_FACE_REC_REC_FIND_IN_PARAM pInParam = new STU_FACE_REC_REC_FIND_IN_PARAM();
            pInParam.nFindInstance = recFindInstance;
            pInParam.stCondition.nGroupID = groupID;
            pInParam.stCondition.nRecNo = recNo;            //记录序号
            pInParam.stCondition.nPass = pass;              //是否通行
            pInParam.stCondition.nObjectID = objectID;      //人员ID
            pInParam.stCondition.stMinTime = minTime;
            pInParam.stCondition.stMaxTime = maxTime;

            STU_FACE_REC_REC_FIND_OUT_PARAM pOutParam = new STU_FACE_REC_REC_FIND_OUT_PARAM();

            return netHandle.StartFindFaceRecognitionRecord(ref pInParam, ref pOutParam);
        }

        /// <summary>
        /// The caller allocates and frees outPtr and must size it for count records.
        /// </summary>
        public bool GetFaceRecognitionRecordResult(UInt16 offset, UInt16 count, IntPtr outPtr)
        {
            STU_FACE_REC_REC_FIND_RESULT_IN_PARAM pInParam = new STU_FACE_REC_REC_FIND_RESULT_IN_PARAM();
            pInParam.nFindInstance = recFindInstance;
            pInParam.nOffset = offset;
            pInParam.nCount = count;

            bool ret = netHandle.GetFaceRecognitionRecordResult(ref pInParam, outPtr);
            uint nErr = NetClient.Net_LastError();
            return ret;
        }

        /// <summary>
        /// The count refers to the search last started with StartFindFaceRec.
        /// </summary>
        public bool GetFaceRecognitionRecordCount(ref uint recordCount)
        {
            return netHandle.GetFaceRecognitionRecordCount(recFindInstance, ref recordCount);
        }
    }

    /// <summary>
    /// 入退室記録と端末の画像を扱う。記録の切り出し画像と端末のロゴをファイルに保存する。
    /// </summary>
    public class CDoorPersonOperate
    {
        private NetHandle netHandle = null;

        public CDoorPersonOperate(NetHandle handle)
        {
            netHandle = handle;
        }

        /// <summary>
        /// 記録番号 recordId の切り出し画像を saveFile に保存する。
        /// </summary>
        public bool GetDoorPersonCutImage(int channel, uint recordId, string saveFile)
        {
            // A null handle or LoginID of 0 returns false without calling the SDK.
            if (netHandle == null || netHandle.LoginID == 0) return false;
            return NetClient.Net_GetAccessRecordImage(netHandle.LoginID, channel, recordId, saveFile);
        }

        /// <summary>
        /// 端末のロゴ画像を fileName に保存する。
        /// </summary>
        public bool GetLogo(ref string fileName)
        {
            // fileName is passed by ref, but this method never reassigns it.
            if (netHandle == null || netHandle.LoginID == 0) return false;
            return NetClient.Net_GetLogo(netHandle.LoginID, fileName);
        }
    }

}
