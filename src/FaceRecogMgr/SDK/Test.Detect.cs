/*
 * Reads four door-access settings from a device over JSON-RPC and returns them through out
 * parameters. Detect builds one digest-authenticated HTTP client for channel ch from the
 * instance's address, port, credentials and a fresh session ID, then sends four
 * configCentre.getConfig requests over it in turn. The first two both fetch DoorGlobalTime and
 * take AccessTypeNew and AccessType from its first pass-time entry; the last two fetch
 * TempDetectConfig and MaskDetectConfig and take DetectMode. Each out value is null unless its
 * reply parses, reports a true result and holds the expected path.
 */
using System;
using System.Windows.Forms;
using System.IO.Compression;
using System.Security.Cryptography;

using Codeplex.Data;
using sdk.cs.http;
using sdk.cs.playmanager;
using sdk.cs.netmanager;


namespace FaceRecogMgr.SDK
{
    public partial class Test
    {
        public void Detect(int ch,out string getPermitStranger, out string getAccessType,out string maskDetect,out string tempDetect)
        {
            Console.WriteLine("参照");
            MyHttpClient httpCli = new MyHttpClient(ch);
            // Authentication happens once here, before the first Rpc, and the same client and
            // session carry all four requests.
            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            // Each request string takes one packet ID from Global.GetPacketID, so one Detect call
            // uses four.
            string req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"DoorGlobalTime\"},\"id\":" + Global.GetPacketID().ToString() + "}";

            string res_str = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :Detect : ");

                getPermitStranger = null;
                
            }
            // Assigning null outside the try makes the out parameter definitely assigned on every
            // path, as C# requires. The empty-reply branch above does not return, so control
            // always reaches this line and the parse below.
            getPermitStranger = null;
            dynamic parsedJSON;
            try
            {
                parsedJSON = DynamicJson.Parse(res_str);
                // result is read as a boolean through dynamic access; if that fails, the exception
                // lands in the empty catch and getPermitStranger stays null.
                if (parsedJSON["result"])
                {
                    // Only the first entry of each nested array is read,
                    // content[0][0].PassTimes[0], so any further doors or pass-time entries are
                    // ignored.
                    getPermitStranger = parsedJSON["params"]["content"][0][0]["PassTimes"][0]["AccessTypeNew"].ToString();
                }
                else
                {
                    //error
                    String errorCode = parsedJSON["error"]["code"];
                }
            }
            catch
            {

            }
            
            //getAccessType
            req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"DoorGlobalTime\"},\"id\":" + Global.GetPacketID().ToString() + "}";

            // This is the same DoorGlobalTime request as the first call, sent again under a new
            // packet ID; this reply supplies AccessType rather than AccessTypeNew.
            res_str = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :Detect 1: ");

                getAccessType = null;
                
            }
            // Like the first block, this keeps getAccessType null unless the parse below succeeds.
            getAccessType = null;
            
            try
            {
                parsedJSON = DynamicJson.Parse(res_str);
                if (parsedJSON["result"])
                {
                    getAccessType = parsedJSON["params"]["content"][0][0]["PassTimes"][0]["AccessType"].ToString();
                }
                else
                {
                    //error
                    String errorCode = parsedJSON["error"]["code"];
                }
            }
            catch
            {

            }
            
            //tempDetect
            req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"TempDetectConfig\"},\"id\":" + Global.GetPacketID().ToString() + "}";

            res_str = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :Detect 2: ");

                tempDetect = null;
                
            }
            tempDetect = null;
            try
            {
                parsedJSON = DynamicJson.Parse(res_str);
                if (parsedJSON["result"])
                {
                    // For this config, content is read as an object, not an array, so DetectMode
                    // comes straight from it.
                    tempDetect = parsedJSON["params"]["content"]["DetectMode"].ToString();
                }
                else
                {
                    //error
                    String errorCode = parsedJSON["error"]["code"];
                }
            }
            catch
            {

            }

            //maskDetect
            req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"MaskDetectConfig\"},\"id\":" + Global.GetPacketID().ToString() + "}";

            res_str = httpCli.Rpc(req);
            if (string.IsNullOrEmpty(res_str))
            {
                Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :Detect 3: ");

                maskDetect = null;

            }
            maskDetect = null;
            try
            {
                parsedJSON = DynamicJson.Parse(res_str);
                if (parsedJSON["result"])
                {
                    // MaskDetectConfig is read with the same DetectMode path as TempDetectConfig.
                    maskDetect = parsedJSON["params"]["content"]["DetectMode"].ToString();
                }
                else
                {
                    //error
                    String errorCode = parsedJSON["error"]["code"];
                }
            }
            catch
            {

            }
        }
    }
}
