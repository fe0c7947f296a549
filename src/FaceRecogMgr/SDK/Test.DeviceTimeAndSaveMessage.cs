/*
 * Reads and writes a device's clock, time zone and a stored key=value message list over JSON-RPC
 * calls sent through MyHttpClient. Each public method opens its own digest-authenticated client
 * with the shared connection fields and a fresh session ID, sends one request and reads the result
 * flag of the parsed reply. The message list is kept on the device as a single comma-separated
 * string, so getSavedMessage and setSaveMessage both start by reading the whole list through
 * getSaveMessage, and setSaveMessage writes the whole list back.
 */
using Codeplex.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sdk.cs.http;

namespace FaceRecogMgr.SDK
{
    public partial class Test
    {
        //================================================================

        public bool SetDeviceTime(DateTime tm, string tmzone)
        {
            MyHttpClient httpCli = new MyHttpClient(m_ch);
            // Authentication is set up before the Rpc call below, so that call runs under a new
            // session.
            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

            string req;
            // Both changes go in one specific.multicall request: the time zone is set under
            // Locales with delaySave, then the clock is set in the yyyy-MM-dd HH:mm:ss form; each
            // inner call and the outer call take their own packet ID.
            req = "{\"method\":\"specific.multicall\",\"params\":[{\"method\":\"configCentre.setConfig\",\"params\":{\"name\":\"Locales\",\"content\":{\"TimeZone\":\"" + tmzone + "\"},\"execute\":[\"delaySave\"]},\"id\":" + Global.GetPacketID().ToString() + "},{\"method\":\"global.setTime\",\"params\":{\"time\":\"" + tm.ToString("yyyy-MM-dd HH:mm:ss") + "\"},\"id\":" + Global.GetPacketID().ToString() + "}],\"id\":" + Global.GetPacketID().ToString() + "}";

            string res_str;
            res_str = httpCli.Rpc(req);
            // A null or empty reply means no answer was received, and is reported as false without
            // parsing.
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str)");
                return false;
            }
            dynamic output = DynamicJson.Parse(res_str);
            // The reply's result flag alone decides the return value; the error code is read but
            // nothing more is done with it.
            bool bResult = output["result"];
            if (!bResult)
            {
                string code = output["error"]["code"];
                //エラー処理
            }

            return bResult;
        }

        /// <summary>
        /// 配置図アラーム情報を取得する
        /// </summary>
        public Dictionary<string,string> getSaveMessage()
        {
            Console.WriteLine("参照");
            MyHttpClient httpCli = new MyHttpClient(m_ch);
            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            //params->content->Message
            string req;
            // Only the SaveMessage configuration is asked for; the list is read from
            // params.content.Message of the reply.
            req = "{"+
                "\"method\":\"configCentre.getConfig\","+
                "\"params\":{ "+
                " \"name\":\"SaveMessage\""+
                "}," + 
                "\"id\":" + Global.GetPacketID().ToString() + "}";

            string res_str;
            res_str = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str)");
                return null;
            }
            //エラーが起こらなかったらtrue
            Dictionary<string,string> dic = new Dictionary<string, string>();
            dynamic res = DynamicJson.Parse(res_str);
            Console.WriteLine("" + res);
            // An empty or whitespace-only Message gives an empty dictionary, not null.
            if ((bool)res["result"])
            {
                try
                {
                    // A missing path in the reply, or a duplicate key hitting Add below, throws
                    // and makes the method return null.
                    string contentStr = res["params"]["content"]["Message"].ToString();
                    if(!string.IsNullOrWhiteSpace(contentStr))
                    {
                        // For example, a Message of "a=1, b = 2" gives {a:1, b:2}, because every
                        // entry and each of its parts are trimmed.
                        foreach (string item in contentStr.Trim().Split(','))
                        {
                            string[] list = item.Trim().Split('=');
                            if (list.Length != 2)
                            {
                                // An entry without exactly one equals sign keeps its first part as
                                // both key and value: "flag" gives flag→flag, and "a=b=c" gives
                                // a→a.
                                dic.Add( list[0].Trim(),  list[0].Trim());
                            }
                            else
                            {
                                dic.Add(list[0].Trim(), list[1].Trim());
                            }
                        }
                    }
                }
                catch (Exception e) { return null; }
            }
            else
            {
                try
                {
                    // When the reply has an error code the method returns null; only a reply with
                    // no readable code reaches the catch below.
                    string code = res["error"]["code"];
                    //エラー処理
                    return null;
                }
                catch (Exception e) { 
                    //エラー処理 不明なエラー
                    dic.Clear();
                    // The marker is the only entry, so callers can tell this case apart from a
                    // real list.
                    dic.Add("999", "ds-S-versionErr");
                    return dic;
                }
            }

            return dic;
        }

        public string getSavedMessage(string key)
        {
            Dictionary<string, string> res = getSaveMessage();
            // A failed read and a missing key both give "", as does a key whose stored value is
            // empty.
            if (res == null) return "";
            if (res.ContainsKey(key))
            {
                return res[key];
            }else
            {
                return "";
            }
        }

        /// <summary>
        /// 配置図アラーム情報を設定する
        /// </summary>
        public bool setSaveMessage(string key,string value)
        {
            // The full list is read first because the write below replaces the whole Message
            // string.
            Dictionary<string, string> res = getSaveMessage();
            // The "999" marker stands for a failed read with no error code, not for the store.
            if (res == null || (res.Count == 1 && res.ContainsKey("999") && res["999"] == "ds-S-versionErr"))
            {
                return false;
            }
            else
            {
                // This adds the key or overwrites an existing value; every other entry is kept. An
                // entry read without an equals sign is written back as key=key.
                res[key] = value;
            }
            Console.WriteLine("参照");
            MyHttpClient httpCli = new MyHttpClient(m_ch);
            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

            string req;
            StringBuilder stb = new StringBuilder();
            // Entries are joined in the dictionary's enumeration order as key=value pairs with
            // commas between them.
            foreach (var item in res)
            {
                if (stb.Length != 0)
                {
                    stb.Append(",");
                }
                // Commas, equals signs and quotes in keys and values are swapped for their
                // full-width forms, so they cannot split entries, split a pair or end the JSON
                // string. For example, a value of a,b is stored as a，b and is not changed back
                // when read. A backslash is escaped for the JSON string and read back as it was.
                stb.Append(item.Key.Replace("\\", "\\\\").Replace(",", "，").Replace("=", "＝").Replace("\"", "”"));
                stb.Append("=");
                stb.Append(item.Value.Replace("\\", "\\\\").Replace(",", "，").Replace("=", "＝").Replace("\"", "”"));
            }
            // The JSON string is built from the escaped pairs, so the write has the same shape as
            // the read in getSaveMessage.
            req = "{" +
                "\"method\":\"configCentre.setConfig\"," +
                "\"params\":{ " +
                " \"name\":\"SaveMessage\", " +
                " \"content\":{\"Message\":\""+ stb +"\"}" +
                "}," +
                "\"id\":" + Global.GetPacketID().ToString() + "}";

            string result;
            result = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(result))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str)");
                return false;
            }

            dynamic output = DynamicJson.Parse(result);
            // As in SetDeviceTime, only the result flag is returned; an empty reply above counts
            // as false.
            bool bResult = output["result"];
            if (bResult == false)
            {
                string code = output["error"]["code"];
                //エラー処理
            }

            return bResult;
        }
        //================================================================
    }
}
