using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;

namespace PP
{
    /// <summary>
    /// Client of the YouDao dictionary's open API: English to simplified Chinese, signed with the
    /// app key and secret from the settings.
    /// </summary>
    public class TranslateByYouDao
    {
        public static YouDaoResult GetYouDaoAPIResult(string word)
        {
            string appKey = ConfigurationManager.AppSettings["YouDaoAppKey"];
            string appSecret = ConfigurationManager.AppSettings["YouDaoAppSecret"];
            string salt = Guid.NewGuid().ToString();
            string curtime = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            // The signature covers the word itself, or for a word over 20 characters its first 10,
            // its length and its last 10.
            string input = word.Length <= 20 ? word : word.Substring(0, 10) + word.Length + word.Substring(word.Length - 10);
            string sign = "";
            foreach (byte b in SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(appKey + input + salt + curtime + appSecret)))
            {
                sign += b.ToString("x2");
            }
            string url = "http://openapi.youdao.com/api?q=" + Uri.EscapeDataString(word) + "&from=en&to=zh-CHS&appKey=" + Uri.EscapeDataString(appKey)
                + "&salt=" + salt + "&sign=" + sign + "&signType=v3&curtime=" + curtime;
            using (WebResponse response = WebRequest.Create(url).GetResponse())
            {
                return (YouDaoResult)new DataContractJsonSerializer(typeof(YouDaoResult)).ReadObject(response.GetResponseStream());
            }
        }
    }

    [DataContract]
    public class YouDaoResult
    {
        /// <summary>
        /// Null when the service has no basic entry for the word.
        /// </summary>
        [DataMember(Name = "basic")]
        public YouDaoBasicTranslation BasicTranslation { get; set; }
    }

    [DataContract]
    public class YouDaoBasicTranslation
    {
        [DataMember(Name = "explains")]
        public List<string> Explains { get; set; }
        [DataMember(Name = "us-phonetic")]
        public string UsPhonetic { get; set; }
    }
}
