// Stand-in for the terminal SDK, with a simulated terminal behind it: the HTTP (JSON RPC) client.
using System;
using System.Threading;
using Codeplex.Data;
using sdk.cs.netmanager;

namespace sdk.cs.http
{
    public static class Global
    {
        static int packetId;
        public static int GetPacketID() { return Interlocked.Increment(ref packetId); }
    }

    public class MyHttpClient
    {
        readonly int ch;
        SimTerminal terminal;
        bool authenticated;

        public MyHttpClient(int ch) { this.ch = ch; }

        /// <summary>Binds to the terminal at ip and checks the account; on failure every later call answers null.</summary>
        public void TryDigest(string ip, int httpPort, string user, string password, string sessionId)
        {
            terminal = SimTerminal.Get(ip);
            authenticated = terminal != null && terminal.Online && user == "admin" && password == "admin";
        }

        SimTerminal T { get { return authenticated && terminal.Online ? terminal : null; } }

        public string Rpc(string request)
        {
            SimTerminal t = T;
            return t == null ? null : t.Rpc(request);
        }

        public dynamic SendReq_PersonManager_InsertPerson(string code, string name, int type, string sex, DateTime birth, string groupName)
        {
            SimTerminal t = T;
            return t == null ? null : DynamicJson.Parse(t.InsertPerson(Global.GetPacketID(), code, name, type, sex, birth, groupName).ToString());
        }

        public dynamic SendReq_FaceInfoUpdate_AddFace(string code, string name, string sex, DateTime birth, string imgName, string imgPath, int registQuality)
        {
            SimTerminal t = T;
            return t == null ? null : DynamicJson.Parse(t.AddFace(Global.GetPacketID(), code, imgPath).ToString());
        }

        public void SendReq_FaceInfoUpdate_deletePerson(uint personID, int n)
        {
            SimTerminal t = T;
            if (t != null) t.DeleteFaces(personID);
        }

        public void SendReq_PersonManager_removePerson(string code)
        {
            SimTerminal t = T;
            if (t != null) t.RemovePerson(code);
        }

        /// <summary>0 on success, else the error code.</summary>
        public int SendReq_PersonManager_UpdatePerson(string code, string name, int type, string sex, DateTime birth, string groupName)
        {
            if (!authenticated) return unchecked((int)0x80000064);
            if (!terminal.Online) return unchecked((int)0xEC0004A1);
            return terminal.UpdatePerson(code, name, type, sex, birth, groupName);
        }
    }
}
