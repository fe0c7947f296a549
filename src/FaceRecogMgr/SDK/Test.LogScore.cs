using Codeplex.Data;
using sdk.cs.http;
using System;

namespace FaceRecogMgr.SDK
{
	public partial class Test
	{
		/// <summary>
		/// Returns the SearchScore of the face record logged at entry, or -1 when the reply is
		/// empty or no record matches.
		/// </summary>
		public double logScore(int ch, int startDateTime, int endDateTime, int recordCount, DateTime entry)
		{
			Console.WriteLine("参照");
			MyHttpClient httpClient = new MyHttpClient(ch);
			httpClient.TryDigest(this.m_ip, this.m_httpPort, this.m_userName, this.m_password, getNewSessionID());

			string req = "{\"method\":\"accessRecord.find\",\"params\":{\"Condition\":{\"AccessType\":\"Face\",\"StartTime\":" + startDateTime.ToString() + ",\"EndTime\":" + endDateTime.ToString() + ",\"Offset\":0,\"Limit\":1000}},\"id\":" + Global.GetPacketID().ToString() + "}";
			string res_str = httpClient.Rpc(req);

			if (string.IsNullOrEmpty(res_str))
			{
				Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :logScore : ");
				return -1.0;
			}
			var res = DynamicJson.Parse(res_str);
			bool isSuccess = res["result"];
			var records = res["params"]["Records"];
			double score = -1.0;
			if (isSuccess && records != null)
			{
				for (int i = 0; i < recordCount; i++)
				{
					// Record Time is Unix seconds converted to local time, so entry must equal it
					// to the tick; a later match overwrites an earlier one. Past the last record
					// returned there is no Time to read, and the loop ends.
					DateTime time;
					try
					{
						time = DateTimeOffset.FromUnixTimeSeconds((int)res["params"]["Records"][i]["Time"]).LocalDateTime;
					}
					catch (Exception)
					{
						break;
					}
					if (time == entry)
					{
						try
						{
							score = res["params"]["Records"][i]["AccessInfo"]["SearchScore"];
						}
						catch (Exception)
						{
						}
					}
				}
			}
			else if (records != null)
			{
				string code = res["error"]["code"];
			}
			return score;
		}
	}
}
