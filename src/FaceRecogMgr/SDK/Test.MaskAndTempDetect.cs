/*
 * Both methods ask the device's configuration centre, over JSON-RPC, for one named config and
 * return its DetectMode as a string. Each builds a client for the given channel, runs digest login
 * with the instance's address, port, credentials and a new session ID, then sends
 * configCentre.getConfig. An empty reply or a false result yields null.
 */
namespace FaceRecogMgr.SDK
{
    using System;
    using Codeplex.Data;
    using sdk.cs.http;

    public partial class Test
    {
        public string MaskDetect(int ch)
        {
            Console.WriteLine("参照");
            var cli = new MyHttpClient(ch);
            // TryDigest runs on the same client before Rpc, and its outcome is not checked here.
            cli.TryDigest(this.m_ip, this.m_httpPort, this.m_userName, this.m_password, getNewSessionID());

            // With GetPacketID returning 42, the body is
            // {"method":"configCentre.getConfig","params":{ "name":"MaskDetectConfig"},"id":42}.
            var q = "{\"method\":\"configCentre.getConfig\",\"params\":{" +
            " \"name\":\"MaskDetectConfig\"},\"id\":"
            + Global.GetPacketID().ToString() + "}";
            string res_str = cli.Rpc(q);

            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :MaskDetect : ");
                return null;
            }
            string ret = null;
            dynamic json = DynamicJson.Parse(res_str);
            // The cast expects result to be a JSON boolean, and a false result leaves ret null.
            if ((bool)json["result"])
            {
                // Calling ToString turns DetectMode into text whatever its JSON type.
                ret = json["params"]["content"]["DetectMode"].ToString();
            }
            else
            {
                string err = json["error"]["code"];
            }

            return ret;
        }

        public string TempDetect(int ch)
        {
            Console.WriteLine("参照");
            var cli = new MyHttpClient(ch);
            cli.TryDigest(this.m_ip, this.m_httpPort, this.m_userName, this.m_password, getNewSessionID());

            // This is the same request as in MaskDetect but names TempDetectConfig, and the reply
            // is handled the same way.
            var q = "{\"method\":\"configCentre.getConfig\",\"params\":{" +
            " \"name\":\"TempDetectConfig\"},\"id\":"
            + Global.GetPacketID().ToString() + "}";
            string res_str = cli.Rpc(q);

            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :TempDetect : ");
                return null;
            }
            string ret = null;
            dynamic json = DynamicJson.Parse(res_str);
            if ((bool)json["result"])
            {
                ret = json["params"]["content"]["DetectMode"].ToString();
            }
            else
            {
                string err = json["error"]["code"];
            }

            return ret;
        }
    }
}
