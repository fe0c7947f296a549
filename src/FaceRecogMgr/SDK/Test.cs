/*
 * Holds the settings for one device connection: channel, network handle, address, ports and
 * credentials. It then uses them in two ways: it reads a series of configuration blocks through
 * the NetHandle, and it sends JSON-RPC requests over HTTP with digest authentication. Each HTTP
 * method creates its own client for the stored channel, authenticates with a fresh session ID,
 * sends one request and reads the reply's "result" flag.
 */
using Codeplex.Data;
using sdk.cs.netmanager;
using System;

namespace FaceRecogMgr.SDK
{
    public partial class Test
    {
        private NetHandle m_netHandle;
        private int m_ch;
        private String m_ip;
        private string m_userName;
        private string m_password;
        private int m_port;
        private int m_httpPort;

        /// <summary>
        /// Stores each argument as given, without validation; both HTTP methods rely on m_ch, m_ip,
        /// m_httpPort and the credentials.
        /// </summary>
        public Test(int ch, NetHandle netHandle,String ip,int port,int httpPort, String userName, String password)
        {
            this.m_netHandle = netHandle;
            this.m_ch = ch;
            this.m_ip = ip;
            this.m_userName = userName;
            this.m_password = password;
            this.m_port = port;
            this.m_httpPort = httpPort;
        }

        public static String getNewSessionID()
        {
            // Format "N" already yields 32 hex digits without hyphens, so each call returns a new
            // 32-character string.
            return Guid.NewGuid().ToString("N").Replace("-", "");
        }

        public void TestAllSysCfg()
        {
            // The reads run in this fixed order; the first four and the door temperature read
            // discard their results, while the three struct reads check the returned bool.
            m_netHandle.config_sysCfg();
            m_netHandle.config_netCfg();
            m_netHandle.config_timeCfg();
            m_netHandle.config_timeDstCfg();
            {
                STU_CFG_INTELLI_RULE_FACE_STATISTIC faceStatcfg = new STU_CFG_INTELLI_RULE_FACE_STATISTIC();
                // The struct is passed by ref so the call can fill it; a false return sends
                // control to NetClient.Net_LastError.
                if (!m_netHandle.config_intelliRuleFaceDetectStatCfg(ref faceStatcfg))
                {
                    NetClient.Net_LastError();
                }
            }
            {
                STU_CFG_ENCODE_PARAM cfg = new STU_CFG_ENCODE_PARAM();
                if (!m_netHandle.config_encodeCfg(ref cfg))
                {
                    NetClient.Net_LastError();
                }
            }
            m_netHandle.config_GetDoorTemperatureDetect();
            {
                STU_CFG_VIDEOIN_DAY_NIGHT_MODE cfg = new STU_CFG_VIDEOIN_DAY_NIGHT_MODE();
                if (!m_netHandle.config_videoInDayNightModeCfg(ref cfg))
                {
                    NetClient.Net_LastError();
                }
            }
        }

        public bool DoorOpenOnce()
        {

            sdk.cs.http.MyHttpClient httpCli = new sdk.cs.http.MyHttpClient(m_ch);
            // Each call authenticates with its own new session ID before Rpc sends the request.
            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

            // Asks channel 0 to open once with a time value of 2; the request id comes from
            // Global.GetPacketID.
            string req = "{\"method\":\"devDoor.openOnce\",\"params\":{\"channel\": 0, \"time\": 2},\"id\":" + sdk.cs.http.Global.GetPacketID() + "}";
            var res_str = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str)");
                return false;
            }
            dynamic res = DynamicJson.Parse(res_str);
            // A reply whose "result" is true returns true; otherwise the error code is read and
            // false is returned.
            bool isVaild = res["result"];
            if (!isVaild)
            {
                string errCode = res["error"]["code"];
            }
            return isVaild;
        }

        public String GetDeviceTime(out String tmz)
        {
            sdk.cs.http.MyHttpClient httpCli = new sdk.cs.http.MyHttpClient(m_ch);
            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

            // One multicall carries two sub-requests, each with its own packet ID: the device time
            // first, then the Locales configuration.
            string req = "{\"method\":\"specific.multicall\",\"params\":[{\"method\":\"global.getTime\",\"params\":null,\"id\":" + sdk.cs.http.Global.GetPacketID() + "},{\"method\":\"configCentre.getConfig\",\"params\":{\"name\":\"Locales\"},\"id\":" + sdk.cs.http.Global.GetPacketID() + "}],\"id\":" + sdk.cs.http.Global.GetPacketID() + "}";
            var res_str = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                tmz = "";
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str)");
                // An empty reply gives the same outcome as a false result: null, with tmz set to
                // "".
                return null;
            }
            String strRes = null;
            dynamic res = DynamicJson.Parse(res_str);
            bool isVaild = res["result"];
            if (isVaild)
            {
                // Indexes 0 and 1 follow the order of the sub-calls in the request, so reordering
                // the request would swap these reads.
                strRes = res["params"][0]["params"]["time"];
                tmz = res["params"][1]["params"]["content"]["TimeZone"];
            }
            else
            {
                strRes = null;
                tmz = "";
                string errCode = res["error"]["code"];
            }
            return strRes;
        }
    }
}
