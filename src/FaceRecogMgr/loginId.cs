/*
 * Declares an empty loginId class with only a parameterless constructor.
 */
namespace FaceRecogMgr
{
    using sdk.cs.netmanager;

    public class loginId
    {
        public loginId() { }
    }
}
