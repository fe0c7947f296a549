/*
 * Writes the device's temperature detection settings over JSON-RPC by reading the current
 * "TempDetectConfig" first and then sending a full replacement with "configCentre.setConfig".
 * Caller-supplied fields from td are mixed with values copied from the read reply for the fields
 * td does not carry, so the read must come before the write. Both calls go through one HTTP client
 * that is set up for digest authentication before any request. The method returns false when
 * either call gets no answer; otherwise it returns the device's "result" flag.
 */
using System;

using static FaceRecogMgr.NetHandle;
namespace FaceRecogMgr.SDK
{
    public partial class Test
    {
        /// <summary>
        /// Returns true only when the write reply reports result true; the read reply is never
        /// checked for success, only mined for values.
        /// </summary>
        public bool setTempDetectConfig(fr_STU_DOOR_CFG_TEMPERATURE_DETECT td)
        {
            sdk.cs.http.MyHttpClient c = new sdk.cs.http.MyHttpClient(m_ch);
            // Sets up digest authentication with the stored address, port and credentials before
            // both Rpc calls; later requests reuse this client.
            c.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            
            // Each request takes its own id from GetPacketID, so the read and the write carry
            // separate ids.
            string req =
                                    "{\"method\":\"configCentre.getConfig\"" +
                                        ",\"params\":{ \"name\":\"TempDetectConfig\"}" +
                                        ",\"id\":" + sdk.cs.http.Global.GetPacketID().ToString() + "}";
            // The reply is parsed only to copy its "params.content" values into the write request.
            // No answer means the device cannot be written either, so the method returns false.
            string res_str = c.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                return false;
            }
            dynamic res = Codeplex.Data.DynamicJson.Parse(res_str);
            // Appending "" turns the dynamic value into text. If any step of the lookup throws,
            // for example because "content" or the key is absent, it returns "null", which becomes
            // a JSON null in the write request.
            Func<string, string> getPrimitvie = (name) =>
            {
                try
                {
                    return (res["params"]["content"][name]) + "";
                }
                catch (Exception)
                {
                    return "null";
                }
            };
            // Reads one element of an array field. For example, a reply with "TempPicAreaOffset":
            // [5, 8] gives "5" for index 0 and "8" for index 1. A missing array or index gives
            // "null".
            Func<string, int, string> getPrimitvie_Collection = (name, index) =>
            {
                try
                {
                    return (res["params"]["content"][name][index]) + "";
                }
                catch (Exception)
                {
                    return "null";
                }
            };
            // Reads a named member of an object field, such as "Normal" then "VoiceEnable". A
            // device value of true comes back as "True", which is why the write request compares
            // against that text.
            Func<string, string, string> getPrimitvie_Child = (name, index) =>
            {
                try
                {
                    return res["params"]["content"][name][index] + "";
                }
                catch (Exception)
                {
                    return "null";
                }
            };
            // TempUnit is always sent as 0. VoiceEnable is true only when the device reported
            // "True"; a missing value becomes false. Backslashes in the tips are escaped and double
            // quotes replaced with ” so the text cannot close the JSON string early.
            req = "{\"method\":\"configCentre.setConfig\"" +
                                       ",\"params\":{ \"name\":\"TempDetectConfig\""+
                                                    ", \"content\":{\"Enable\":" + (td.bEnable ? "true" : "false") +
                                                                    ",\"DetectMode\":" + td.nDetectMode +
         
                                                                    ",\"ValueRange\":[" + td.fNormalMinimum + ", " + td.fNormalMaximum + "]" +
                                                                    ",\"Correction\":" + td.fCorrection +
                                                                    ", \"MinPixel\": " + getPrimitvie("MinPixel") +
                                                                    ",\"LowTempCorrection\": " + getPrimitvie("LowTempCorrection") +
                                                                    ",\"HighTempJudgeSensibilityThreshold\": " + getPrimitvie("HighTempJudgeSensibilityThreshold") +
                                                                    ",\"SurfaceTempCorrection\": " + getPrimitvie("SurfaceTempCorrection") +
                                                                    ",\"TempPicAreaOffset\": [" + getPrimitvie_Collection("TempPicAreaOffset", 0) + ", " + getPrimitvie_Collection("TempPicAreaOffset", 1) + "]" +
                                                                    ",\"TempUnit\": 0, " +
                                                                    "\"Normal\":{ \"VoiceEnable\":" + (getPrimitvie_Child("Normal", "VoiceEnable").ToString() == "True" ? "true" : "false") + " , \"ShowEnable\":" + (td.stNormalTips.bShowEnable ? "true" : "false") + ", \"ShowTips\":\"" + td.stNormalTips.szShowTips.Replace("\\", "\\\\").Replace("\"", "”") + "\" } " +
                                                                    ", \"Abnormal\":{ \"VoiceEnable\":" + (getPrimitvie_Child("Abnormal", "VoiceEnable").ToString() == "True" ? "true" : "false") + ", \"ShowEnable\":" + (td.stAbnormalTips.bShowEnable ? "true" : "false") + ", \"ShowTips\":\"" + td.stAbnormalTips.szShowTips.Replace("\\", "\\\\").Replace("\"", "”") + "\" } " +
                                                                    " } " +
                                       "},\"id\":" + sdk.cs.http.Global.GetPacketID().ToString() + "}";
            // Sends the merged configuration built from td and the read reply.
            res_str = c.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine(@"##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :setTempDetectConfig : ");
                return false;
            }
            res = Codeplex.Data.DynamicJson.Parse(res_str);
            // The write reply's "result" is read as a bool and decides the return value.
            bool bSucceed = (bool)res["result"];
            if (!bSucceed)
            {
                // On failure, the error code is read from the reply but is not passed back;
                // callers only see false.
                string code = res["error"]["code"];
            }
            return bSucceed;
        }
    }
}
