/*
 * Reads the AccessType setting of the door configuration named DoorGlobalTime over JSON-RPC, after
 * digest authentication with a fresh session ID on the given channel.
 */
using System;
using Codeplex.Data;
using sdk.cs.http;


namespace FaceRecogMgr.SDK
{
  public partial class Test
  {
    public string AccessType(int ch){

      Console.WriteLine("参照");
      MyHttpClient client = new MyHttpClient(ch);
      client.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
      string req = "{\"method\":\"configCentre.getConfig\",\"params\":{ \"name\":\"DoorGlobalTime\"},\"id\":" + Global.GetPacketID().ToString() + "}";
      string res_str = client.Rpc(req);
      // An empty reply yields null, as does a false result below.
      if (string.IsNullOrEmpty(res_str))
      {
        Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str)");
        return null;
      }
      string sResult=null;
      dynamic res = DynamicJson.Parse(res_str);
      if (res["result"])
      {
        // Takes the first entry of the first content row's PassTimes list.
        sResult = res["params"]["content"][0][0]["PassTimes"][0]["AccessType"].ToString();
      }
      else
      {
        string code = res["error"]["code"];
      }
      return sResult;
    }
  }
}
