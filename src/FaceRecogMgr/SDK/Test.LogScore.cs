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

			string text = "{\"method\":\"accessRecord.find\",\"params\":{\"Condition\":{\"AccessType\":\"Face\",\"StartTime\":" + startDateTime.ToString() + ",\"EndTime\":" + endDateTime.ToString() + ",\"Offset\":0,\"Limit\":1000}},\"id\":" + Global.GetPacketID().ToString() + "}";
			string text2 = httpClient.Rpc(text);

			if (string.IsNullOrEmpty(text2))
			{
				Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :logScore : ");
				return -1.0;
			}
			var val = DynamicJson.Parse(text2);
			bool flag = val["result"];
			var obj = val["params"]["Records"];
			double num = -1.0;
			if (flag && obj != null)
			{
				for (int i = 0; i < recordCount; i++)
				{
					// Record Time is Unix seconds converted to local time, so entry must equal it
					// to the tick; a later match overwrites an earlier one. Past the last record
					// returned there is no Time to read, and the loop ends.
					DateTime time;
					try
					{
						time = DateTimeOffset.FromUnixTimeSeconds((int)val["params"]["Records"][i]["Time"]).LocalDateTime;
					}
					catch (Exception)
					{
						break;
					}
					if (time == entry)
					{
						try
						{
							num = val["params"]["Records"][i]["AccessInfo"]["SearchScore"];
						}
						catch (Exception)
						{
						}
					}
				}
			}
			else if (obj != null)
			{
				string text3 = val["error"]["code"];
			}
			return num;
		}
	}
}
