/*
 * One image from the offline path, with bytes, length, event type and one field per event
 * structure; it is the type PARAMS's offline face-image callback takes.
 */
using sdk.cs.netmanager;

namespace FaceRecogMgr
{
    /// <summary>
    /// オフライン受信した画像 1 枚分。type に合ったイベント構造体だけが設定される。
    /// </summary>
    public class OL_PARAMS
    {
        public byte[] buffer;
        public int size;
        public EM_EVENT_SP_TYPE type;
        public STU_EVENT_FACE_SNAP_WHOLE faceSnapWhole;
        public STU_EVENT_FACE_SNAP_PART faceSnapPart;
        public STU_EVENT_FACE_RECOGNIZE_WHOLE faceRecognizeWhole;
        public STU_EVENT_FACE_RECOGNIZE_CUTOUT faceRecognizeCutout;
        public STU_EVENT_TRAFFIC_PASS trafficPass;
        public STU_EVENT_TRAFFIC_PASS_CUTOUT trafficPassCutout;
    }
}
