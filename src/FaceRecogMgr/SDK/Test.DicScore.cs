/*
 * Fetches face access records from a device over one JSON-RPC HTTP client in pages of 1000 and
 * maps each record's local time string to its search score. dicScore authenticates the client
 * once, then calls accessRecord.find with an offset that advances by 1000 until the requested
 * count is covered or a page comes back without records.
 */
using Codeplex.Data;
using sdk.cs.http;
using System;
using System.Collections.Generic;

namespace FaceRecogMgr.SDK
{
    public partial class Test
    {
        /// <summary>
        /// 顔認識機能画面向け :Face recognition list
        /// To 日付時刻index,score logs 
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="startDateTime">Gets or sets the Start time of face recognition history query. Required.</param>
        /// <param name="endDateTime">Gets or sets the End time of face recognition history query. Required.</param>
        /// <param name="recordCount">取得するcount</param>
        /// <returns></returns>
        public Dictionary<string, double> dicScore(int ch, int startDateTime, int endDateTime, int recordCount)
        {
            Console.WriteLine("参照");
            MyHttpClient cli = new MyHttpClient(ch);
            // The client is authenticated once with a fresh session id, and that same client is
            // reused for every page request below.
            cli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());
            String req;
            String res_str;
            Dictionary<string, double> dic = new Dictionary<string, double>();
            int offset = 0;
            int resulitRecordCount = 1000;//recordCount毎で(1000固定）回して、lastのresulitRecordCountは余りで

            int rem;
            // This rounds the page count up: recordCount 2500 gives 2 with rem 500, so 3 pages;
            // recordCount 0 gives no pages and an empty dictionary.
            int pageCount = Math.DivRem(recordCount, 1000, out rem);//remainder
            if (rem != 0)
            {
                pageCount = pageCount + 1;
            }
            for (int i = 0; i < pageCount; i++)
            {
                // Limit is always 1000 here, even on the last page; the count is trimmed on the
                // read side.
                req = @"{""method"":""accessRecord.find"",""params"":{""Condition"":{""AccessType"":""Face"",""StartTime"":" + startDateTime.ToString() + @",""EndTime"":" + endDateTime.ToString() + @",""Offset"":" + offset.ToString() + @",""Limit"":" + 1000 + @"}},""id"":" + sdk.cs.http.Global.GetPacketID() + @"}";
                res_str = cli.Rpc(req);
                if (string.IsNullOrEmpty(res_str))
                {
                    Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :dicScore : ");
                    // An empty reply on any page discards the records gathered from earlier pages
                    // and returns null.
                    return null;
                }
                dynamic j = DynamicJson.Parse(res_str);
                bool isSuccess = j["result"];
                dynamic records = j["params"]["Records"];
                double score = -1;
                string DateString = "";
                if (isSuccess && records != null)//Records[]不在結果も想定内
                {
                    // For recordCount 2500 the pages read 1000, 1000, then 500 records; a single
                    // page of 800 reads 800.
                    if (pageCount == 1)
                    {
                        resulitRecordCount = recordCount;
                    }
                    else if (pageCount - (i + 1) == 0 && rem != 0)//last
                    {
                        resulitRecordCount = rem;
                    }
                    else
                    {
                        resulitRecordCount = 1000;
                    }
                    // The read count can exceed what the device returned, so indexing past the
                    // array throws and is caught below.
                    for (int j2 = 0; j2 < resulitRecordCount; j2++)
                    {
                        try
                        {
                            int t = (int)j["params"]["Records"][j2]["Time"];
                            // Time is in Unix seconds, so the key has one-second resolution.
                            DateTime date = DateTimeOffset.FromUnixTimeSeconds(t).LocalDateTime;
                            DateString = date.ToString();
                            score = (double)j["params"]["Records"][j2]["AccessInfo"]["SearchScore"];
                        }
                        catch (System.Exception)
                        {
                            //おそらくAccessInfoが無い　（人物、メガネのレコードのはず。）
                        }
                        // Records sharing the same second keep only the first score seen.
                        if(!dic.ContainsKey(DateString))
                            dic.Add(DateString, score);
                    }
                }
                else
                {
                    if (records == null)
                    {
                        // Leaving here returns the scores gathered so far instead of null.
                        break;
                    }
                    string errorCode = j["error"]["code"];//期間分終わったか、期間内に履歴がまったくない場合はrecodeCountが1000未満でもerrorが返る
                }
                // The offset always advances by a full 1000, matching the fixed Limit.
                offset = offset + 1000;
            }
            return dic;
        }
    }
}
