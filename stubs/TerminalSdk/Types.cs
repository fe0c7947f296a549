// Stand-in for the terminal SDK, with a simulated terminal behind it: enums, structs and delegates.
using System;
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    public enum EM_SEX_TYPE
    {
        UNKNOWN = 0, Unknown = 0, EM_SEX_TYPE_UNKNOWN = 0, NODEFINE = 0,
        MALE = 1, Male = 1, BOY = 1, EM_SEX_TYPE_MALE = 1, EM_SEX_TYPE_BOY = 1,
        FEMALE = 2, Female = 2, GIRL = 2, EM_SEX_TYPE_FEMALE = 2,
        ALL = 3,
        INVALID = 4,
    }

    public enum EM_DOOR_PERSON_TYPE
    {
        Unknown = 0, EM_DOOR_PERSON_TYPE_UNKNOWN = 0,
        NORMAL = 1, EM_DOOR_PERSON_TYPE_DEFAULT = 1,
        Visit = 2, EM_DOOR_PERSON_TYPE_VISITOR = 2,
        BLACK_LIST = 3, EM_DOOR_PERSON_TYPE_BLACKLIST = 3,
    }

    public enum EM_EVENT_SP_TYPE
    {
        FACE_SNAP_WHOLE = 1, EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_WHOLE_PIC = 1,
        FACE_SNAP_PART = 2, EM_EVENT_SPEC_4K_SNAP_FACE_SNAP_IMG = 2,
        FACE_RECOGNIZE_WHOLE = 3, EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_WHOLE_PIC = 3,
        FACE_RECOGNIZE_CUTOUT = 4, EM_EVENT_SPEC_4K_SNAP_FACE_RECONGNIZE_IMG = 4,
        TRAFFIC_PASS = 5, EM_EVENT_SPEC_TRAFFIC_PASS_WHOLE_PIC = 5,
        TRAFFIC_PASS_CUTOUT = 6, EM_EVENT_SPEC_TRAFFIC_PASS_IMG = 6,
        EM_EVENT_SPEC_4K_SNAP_FACE_MANUAL_SNAP_PIC = 7,
    }

    public enum EM_EVENT
    {
        FACE_SNAP_WHOLE = 1, FACE_SNAP_PART = 2, FACE_RECOGNIZE_WHOLE = 3, FACE_RECOGNIZE_CUTOUT = 4,
        TRAFFIC_PASS = 5, TRAFFIC_PASS_CUTOUT = 6, IDCARD_RECOGNIZE = 8, FACE_AND_CARDS_COMPARE = 9,
    }

    public enum EM_ACCESS_ERROR_CODE { SUCCESS = 0, STRANGER = 1, BLACKLIST = 2, FEVER = 3, NO_MASK = 4 }

    public enum EM_ALARM_EVENT_TYPE
    {
        NET_ALARM_TYPE_SYSTEM_WORKING_STATE = 16, NET_ALARM_TYPE_SYSTEM_UPGRADE = 17, NET_ALARM_TYPE_SYSTEM_RESET = 18,
        NET_ALARM_TYPE_NET_ABORT = 64, NET_ALARM_TYPE_NET_IP_CONFLICT = 65, NET_ALARM_TYPE_NET_MAC_CONFLICT = 66,
        NET_ALARM_TYPE_NET_CFG_CHANGE = 67, NET_ALARM_TYPE_DOOR_TAMPER = 96, NET_ALARM_TYPE_DOOR_BLACK_LIST = 97,
        NET_ALARM_TYPE_DOOR_COERCE = 98, NET_ALARM_TYPE_DOOR_OPEN_HOLD = 99,
    }

    public enum EM_CFG_TIMEOUT { CFG_TIMEOUT = 3000 }
    public enum EM_CFGFUN { DOOR_WEEK_PLAN = 1, INTELLI_RULE_FACE_STATISTIC = 2, ENCODE = 3, VIDEOIN_DAY_NIGHT_MODE = 4 }
    public enum EM_DOOR_ACCESS_TYPE { EM_DOOR_ACCESS_TYPE_UNKNOWN = 0, EM_DOOR_ACCESS_TYPE_FACE = 1, EM_DOOR_ACCESS_TYPE_CARD = 2 }
    public enum EM_REALAUDIO_STREAM_TYPE { NORMAL = 0 }
    public enum EM_REALINFO_TYPE { SUBSCRIBE_EVENT_TYPE = 0, SUBSCRIBE_EVENT_TYPE_RECOGNIZE = 1, SUBSCRIBE_EVENT_TYPE_MANUALSNAP = 2 }
    public enum EM_REALPLAY_STREAM_TYPE { MAIN = 0, EXTRA1 = 1 }
    public enum EM_SYS_UPGRADE_STATUS { SYS_UPGRADE_UNKOWN = 0, SYS_UPGRADE_PRE_UPGRADE = 1, SYS_UPGRADE_SUCCESS = 2, SYS_UPGRADE_FAILED = 3 }
    public enum EM_SYSTEM_WORKING_STATE { SYS_UNKOWN = 0, ADMITTED_STATE = 1, QUEUE_STATE = 2 }

    public delegate void fAlarmInfoCallBack(uint lAlarmHandle, uint dwAlarmEvent, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser);
    public delegate void fAnalyzeDataCallBack(uint subscribeHandle, int eventType, IntPtr dataInfo, IntPtr buffer, int bufSize, IntPtr user, int sequence, IntPtr reserved);
    public delegate void fCfgModifyInfoCallBack();
    public delegate int fDataCallBack(uint realPlayHandle, int dataType, IntPtr pBuffer, int bufSize, IntPtr user);
    public delegate void fDisConnectCallBack(uint loginId, string ip, int port, IntPtr user);
    public delegate void fFaceDeleteInfoCallBack();
    public delegate void fFaceFeatureExtInfoCallBack();
    public delegate void fLoadPosCallBack(uint playHandle, int totalSize, int downLoadSize, IntPtr user);
    public delegate void fMultiFileDownLoadPosCallBack(long downLoadHandle, uint fileID, uint fileTotalSize, uint downLoadSize, int nError, IntPtr user, IntPtr reserved);
    public delegate int fNetPicStreamCallBackCV1(uint loginID, int command, IntPtr buffer, int bufSize, IntPtr user);
    public delegate void fQRCodeInfoCallBack();
    public delegate void fRealplayDataCallBack(uint realPlayHandle, int dataType, IntPtr buffer, int size, IntPtr user);
    public delegate void fReConnectedCallBack(uint loginId, string ip, int port, IntPtr user);
    public delegate void fTalkBackDataCallBack();

    [StructLayout(LayoutKind.Sequential)]
    public struct STU_TIME { public uint year, month, day, hour, minute, second, millisecond; }

    [StructLayout(LayoutKind.Sequential)] public struct PicDataCV1 { public int iDataLen; public IntPtr pcPicData; }
    [StructLayout(LayoutKind.Sequential)] public struct FacePicDataCV1 { public int iDataLen; public IntPtr pcPicData; }
    [StructLayout(LayoutKind.Sequential)] public struct FaceRecgPicDataCV1 { public int iDataLen; public IntPtr pcPicData; }
    [StructLayout(LayoutKind.Sequential)] public struct FacePicStreamCV1 { public IntPtr pstFullPicData; public IntPtr pstFaceData; }
    [StructLayout(LayoutKind.Sequential)] public struct FaceRecgPicStreamCV1 { public IntPtr pstFullPicData; public IntPtr pstFaceData; }
    [StructLayout(LayoutKind.Sequential)] public struct ManualSnapPicStreamCV1 { public IntPtr pstFullPicData; }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_EVENT_FACE_RECOGNIZE_CUTOUT
    {
        public STU_TIME stuTime;
        public uint nRecNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szUserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szUserName;
        public EM_SEX_TYPE emSex;
        public EM_DOOR_PERSON_TYPE emPersonType;
        public int nPass;
        public int nErrorCode;
        public float fTemperature;
        public int nMaskStatus;
        public double dbSearchScore;
        public double dbSearchThreshold;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szCardNo;
    }

    [StructLayout(LayoutKind.Sequential)] public struct STU_EVENT_FACE_RECOGNIZE_WHOLE { public STU_TIME stuTime; }
    [StructLayout(LayoutKind.Sequential)] public struct STU_EVENT_FACE_SNAP_PART { public STU_TIME stuTime; }
    [StructLayout(LayoutKind.Sequential)] public struct STU_EVENT_FACE_SNAP_WHOLE { public STU_TIME stuTime; }
    [StructLayout(LayoutKind.Sequential)] public struct STU_EVENT_TRAFFIC_PASS { public STU_TIME stuTime; }
    [StructLayout(LayoutKind.Sequential)] public struct STU_EVENT_TRAFFIC_PASS_CUTOUT { public STU_TIME stuTime; }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_IDCARD_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szCode;
        public EM_SEX_TYPE emSex;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szOffice;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szAddress;
        public uint nProfilePicLen;
        public IntPtr ptrProfilePic;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)] public struct STU_EVENT_FACE_IDCARD_RECOGNIZE { public STU_IDCARD_INFO stuIDCardInfo; }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)] public struct STU_EVENT_FACE_AND_CARDS_COMPARE { public STU_IDCARD_INFO stuCardInfo; }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_DOOR_PERSON_INFO
    {
        public EM_DOOR_PERSON_TYPE emType;
        public EM_SEX_TYPE emSex;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szGroupName;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_SYSTEM_WORKING_STATE
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public EM_SYSTEM_WORKING_STATE emState;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_SYSTEM_UPGRADE
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public EM_SYS_UPGRADE_STATUS emState;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_SYSTEM_RESET
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_NET_ABORT
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public bool bStart;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_NET_IP_CONFLICT
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public bool bStart;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szAdapter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szIP;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_NET_MAC_CONFLICT
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public bool bStart;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szAdapter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szMac;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_NET_CFG_CHANGE
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szAdapter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szItem;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_DOOR_TAMPER
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public bool bStart;
        public int nChannel;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_DOOR_OPEN_HOLD
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public bool bStart;
        public int nChannel;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_DOOR_BLACK_LIST
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public EM_DOOR_ACCESS_TYPE emAccessType;
        public STU_DOOR_PERSON_INFO stuPerson;
        public int nChannel;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_ALARM_EVENT_DOOR_COERCE
    {
        public STU_TIME stuTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szEvent;
        public STU_DOOR_PERSON_INFO stuPerson;
        public int nChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szCardNo;
    }

    [StructLayout(LayoutKind.Sequential)] public struct STU_DOOR_CFG_GROUP_WEEK_PLAN { public int nGroupID; public int nPlanCount; }
    [StructLayout(LayoutKind.Sequential)] public struct STU_CFG_ENCODE_PARAM { public int nReserved; }
    [StructLayout(LayoutKind.Sequential)] public struct STU_CFG_INTELLI_RULE_FACE_STATISTIC { public int nReserved; }
    [StructLayout(LayoutKind.Sequential)] public struct STU_CFG_VIDEOIN_DAY_NIGHT_MODE { public int nReserved; }
    public struct STU_T_FILE { public int nReserved; }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_PERSON_INFO
    {
        public uint nPersonID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szName;
        public EM_SEX_TYPE emSexType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string szBirthday;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szGroupName;
        public EM_DOOR_PERSON_TYPE emType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_PERSON_FACE_INFO { public STU_PERSON_INFO stPersonInfo; public int nFaceImageCount; }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_FACE_INFO_FIND_RESULT_OUT_PARAM
    {
        public int nError;
        public int nPersonFaceInfoArrSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)] public STU_PERSON_FACE_INFO[] stPersonFaceInfoArr;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_FACE_INFO_FIND_RESULT_IN_PARAM
    {
        public uint nFindInstance;
        public ushort nOffset;
        public ushort nCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] reserved;
        public bool bEncSend;
    }

    public struct STU_FACE_INFO_FIND_CONDITION { public string szID; public bool bEnable; public uint nPersonID; public EM_SEX_TYPE emSexType; }
    public struct STU_FACE_INFO_FIND_IN_PARAM { public uint nFindInstance; public uint nGroupID; public STU_FACE_INFO_FIND_CONDITION condition; }
    public struct STU_FACE_INFO_FIND_OUT_PARAM { public int nReserved; }

    public struct STU_FACE_IMAGE_INFO { public string szFaceToken; }
    public struct STU_FACE_IMAGE_INFO_GET_IN_PARAM { public uint nFindInstance; public uint nPersonID; public bool bEncSend; }
    public struct STU_FACE_IMAGE_INFO_GET_OUT_PARAM { public int nError; public int nFaceImageCount; public STU_FACE_IMAGE_INFO[] stFaceImageInfoArr; }
    public struct STU_FACE_IMAGE_GET_IN_PARAM { public uint nFindInstance; public string szFaceToken; public string szImageFile; }
    public struct STU_FACE_IMAGE_GET_OUT_PARAM { public int nError; public string szImageFile; }

    public struct STU_PERSON_NAME_CHECK_IN_PARAM { public uint nFindInstance; public string szName; }
    public struct STU_PERSON_NAME_CHECK_OUT_PARAM { public int nSuffix; }

    public struct STU_FACE_REC_REC_FIND_CONDITION
    {
        public uint nGroupID;
        public int nRecNo;       // > 0: only that record
        public short nPass;      // 1: passed only, 2: refused only, other: all
        public uint nObjectID;   // person id; 0 or 0xFFFFFFFF: all
        public STU_TIME stMinTime; // year 0: no bound
        public STU_TIME stMaxTime;
    }
    public struct STU_FACE_REC_REC_FIND_IN_PARAM { public uint nFindInstance; public STU_FACE_REC_REC_FIND_CONDITION stCondition; }
    public struct STU_FACE_REC_REC_FIND_OUT_PARAM { public int nReserved; }
    public struct STU_FACE_REC_REC_FIND_RESULT_IN_PARAM { public uint nFindInstance; public ushort nOffset; public ushort nCount; }

    /// <summary>One record of a recognition-record search; Net_GetFaceRecognitionRecordResult writes these back to back.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STU_FACE_RECOGNITION_RECORD
    {
        public uint nRecNo;
        public STU_TIME stTime;
        public uint nPersonID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szUserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szUserName;
        public EM_SEX_TYPE emSex;
        public EM_DOOR_PERSON_TYPE emPersonType;
        public int nPass;
        public int nErrorCode;
        public float fTemperature;
        public int nMaskStatus;
        public double dbSearchScore;
    }

    public struct STU_FACE_RECOGNIZE_STATIC_IN_PARAM { public int nReserved; }
    public struct STU_FACE_RECOGNIZE_STATIC_OUT_PARAM { public int nReserved; }
    public struct STU_PERSON_INFO_GET_BYID_IN_PARAM { public int nReserved; }
    public struct STU_PERSON_INFO_GET_BYID_OUT_PARAM { public int nReserved; }
    public struct STU_PERSON_INFO_GET_BYTOKEN_IN_PARAM { public int nReserved; }
    public struct STU_PERSON_INFO_GET_BYTOKEN_OUT_PARAM { public int nReserved; }
}
