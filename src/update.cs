using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace ZalreNor
{
    class update
    {
        /// <summary>
        /// Fetches the update list file from URL into folder and returns its lines (line 1 holds the
        /// offered version), trying up to tries times. Returns null when it can't be fetched.
        /// </summary>
        public static List<string> getUpdateInfo(string URL, string file, string folder, int tries)
        {
            for (int i = 0; i < tries; i++)
            {
                try
                {
                    WebRequest wr = WebRequest.Create(URL + file);
                    wr.Timeout = 10000;
                    using (WebResponse response = wr.GetResponse())
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        string text = sr.ReadToEnd();
                        File.WriteAllText(folder + file, text);
                        return new List<string>(text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None));
                    }
                }
                catch (Exception ex)
                {
                    General.WriteLog("Update check failed: " + ex.Message, true);
                }
            }
            return null;
        }
    }
}
