/*
 * One ID-card read: a raw buffer and its length, the card's text fields, a file name, and the
 * portrait bytes whose length personPicSize carries.
 */
namespace FaceRecogMgr
{
    /// <summary>
    /// 身分証読み取りイベント 1 件分。personPic は Base64 文字列のバイト列。
    /// </summary>
    public class IDCardParam
    {
        public byte[] buffer;
        public int size;
        public string file_name;
        public string name;
        public string code;
        public string sex;
        public string office;
        public string addr;
        public int personPicSize;
        public byte[] personPic;
    }
}
