/*
 * Collects face access-record search scores for a time window from a device's JSON-RPC interface,
 * keyed by each record's local time text. An HTTP client is authenticated with digest credentials
 * and a fresh session ID. Records are then requested in pages of 1000, and the offset advances
 * after each page. Paging stops when a response has no Records or when reading a record throws; it
 * raises an exception once 100 pages have been requested.
 */
using Codeplex.Data;
using Microsoft.VisualBasic.Logging;
using sdk.cs.http;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

using System.Speech.Synthesis;
using System.Security.Cryptography.X509Certificates;


namespace FaceRecogMgr.SDK
    {
    public partial class Test
        {
        /// <summary>
        /// Returns null on an empty response; otherwise returns whatever scores were gathered,
        /// which may be none.
        /// </summary>
        public Dictionary<String, double> dicScore2(int ch, int startDateTime, int endDateTime)
            {
            Console.WriteLine("参照");
            Dictionary<String, double> dicScore2 = new Dictionary<string, double>(); ;
            MyHttpClient httpCli = new MyHttpClient(ch);

            httpCli.TryDigest(m_ip, m_httpPort, m_userName, m_password, getNewSessionID());

            int Offset = 0;
            int max = 0;

            string req;
            string res_str = "";
            bool flg_break = false;
            while (true)
                {
                // max counts requests: the 101st pass sees 100 and throws, so at most 100 pages
                // (100,000 records) are read.
                if (max++ >= 100)
                    {
                    throw new Exception("無限ループ防止");
                    }


                req = "{\"method\":\"accessRecord.find\",\"params\":{\"Condition\":{\"AccessType\":\"Face\",\"StartTime\":" + startDateTime.ToString() + ",\"EndTime\":" + endDateTime.ToString() + ",\"Offset\":" + Offset.ToString() + ",\"Limit\":1000}},\"id\":" + sdk.cs.http.Global.GetPacketID() + "}";
                res_str = httpCli.Rpc(req);

                if (string.IsNullOrEmpty(res_str))
                    {
                    System.Console.WriteLine("##########fail m_httpCli.Rpc(req) IsNullOrEmpty(res_str) :dicScore2 : ");
                    return null;
                    }

                dynamic json = DynamicJson.Parse(res_str);//json文字列
                bool result = (bool)json["result"];

                var records = json["params"]["Records"];

                Double SearchScore = -1;
                string Time = "";
                // A missing Records array is taken as the end of the data.
                if (records == null)
                    {
                    break;
                    }
                else
                    {
                    if (result == true && records != null)
                        {

                        // Any exception while reading a record's Time or SearchScore sets
                        // flg_break, which ends this page and the paging as well.
                        for (int i = 0; i < 1000; i++)
                            {
                            try
                                {
                                int unixTime = (int)json["params"]["Records"][i]["Time"];
                                // Time is the record's Unix seconds turned into local time and
                                // formatted with the current culture, so records within the same
                                // second share one key.
                                DateTime t = DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime;
                                Time = t.ToString();
                                SearchScore = (double)json["params"]["Records"][i]["AccessInfo"]["SearchScore"];

                                }
                            catch (System.Exception ex)
                                {
                                flg_break = true;
                                break;

                                }

                            // When keys repeat, the first score read is kept and later ones are
                            // dropped.
                            if (!dicScore2.ContainsKey(Time))
                                {

                                dicScore2.Add(Time, SearchScore);
                                }


                            }
                        }
                    else
                        {
                        string res_err = json["error"]["code"];
                        }
                    }

                if (flg_break)
                    {
                    break;
                    }

                // The offset moves by the page limit, so requests use 0, 1000, 2000 and so on.
                Offset = Offset + 1000;
                }
            return dicScore2;
            }
    

        }
    }
