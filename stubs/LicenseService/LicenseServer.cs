// Stand-in for the licence service that the program asks about a licence key. The licence
// algorithm is not in the project's source, so this stand-in refuses every key.
namespace LicenseService
{
    public static class LicenseServer
    {
        /// <summary>
        /// Returns 0: the key is not authenticated.
        /// </summary>
        public static int Check(string key)
        {
            return 0;
        }
    }
}
