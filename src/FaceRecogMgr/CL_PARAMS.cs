/*
 * One image received by the cloud path: raw bytes and length, event type, and three picture-data
 * records, as PARAMS's cloud face-image callback receives them.
 */
using sdk.cs.netmanager;

namespace FaceRecogMgr
{
    /// <summary>
    /// クラウド経由で受信した画像 1 枚分。
    /// </summary>
    public class CL_PARAMS
    {
        public byte[] buffer;
        public int size;
        public EM_EVENT_SP_TYPE type;
        public PicDataCV1 picDataCV1;
        public FacePicDataCV1 facePicDataCV1;
        public FaceRecgPicDataCV1 faceRecgPicDataCV1;
    }
}
