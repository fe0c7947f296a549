/*
 * Fetches the door device's DoorGlobalTime setting through a digest-authenticated JSON-RPC call
 * and returns the AccessTypeNew value of its first pass-time entry, or null when the reply is
 * empty or reports failure.
 */
using FaceRecogMgr;
using FaceRecogMgr.SDK;
using System;
using System.Drawing.Imaging;

namespace FaceRecogMgr.SDK
{
    public partial class Test
    {
        ///
        /// 確認
        /// 
        public string passStranger(int ch)
        {
            Console.WriteLine("参照");

            sdk.cs.http.MyHttpClient httpCli = new sdk.cs.http.MyHttpClient(ch);
            // Digest authentication with a new session ID has to happen before the Rpc call on the
            // same client.
            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            string req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"DoorGlobalTime\"}" +
             ",\"id\":" + sdk.cs.http.Global.GetPacketID().ToString() + "}";


            string res_str = httpCli.Rpc(req);

            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str)");
                return null;
            }
            string passType = null;

            var rp = Codeplex.Data.DynamicJson.Parse(res_str);
            if ((bool)rp["result"])
            {
                // Reads only the first entry of the first content group. On a false result,
                // passType stays null.
                passType = rp["params"]["content"][0][0]["PassTimes"][0]["AccessTypeNew"].ToString();

            }
            else
            {
                string errorCode = rp["error"]["code"];
            }
            return passType;

        }

    }

}
