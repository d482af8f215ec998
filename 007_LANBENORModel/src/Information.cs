/*
 * Plain classes that Newtonsoft.Json fills from a JSON reply. InformationMineModel carries code,
 * msg, detail, timestamp and a data list, and each data entry groups InformationMineItem records
 * under a publish time and a creation time. Each property is bound to its JSON key by
 * JsonProperty, so renaming a C# property does not change the key it reads.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LANBENOR.Model
{
    /// <summary>
    /// girDateTime is marked JsonIgnore, so deserialization leaves it at default(DateTime). It
    /// holds a value only after other code sets it from gmtCreate.
    /// </summary>
    public class InformationMineDataItem
    {
        [JsonProperty("publishTime")]
        public string publishTime{ get; set; }
        [JsonProperty("list")]
        public List<InformationMineItem> list { get; set; }

        /// <summary>
        /// 创建时间（自1970年起的毫秒）
        /// </summary>
        [JsonProperty("gmtCreate")]
        public long gmtCreate { get; set; }

        /// <summary>
        /// gmtCreate 换算出的本地时间
        /// </summary>
        [JsonIgnore]
        public System.DateTime girDateTime { get; set; }

    }

    public class InformationMineItem
    {
        [JsonProperty("stockCode")]
        public string stockCode { get; set; }
        [JsonProperty("infoCode")]
        public string infoCode { get; set; }
        [JsonProperty("title")]
        public string title { get; set; }
        [JsonProperty("pdfUrl")]
        public string pdfUrl { get; set; }
    }



    public class InformationMineModel
    {
        [JsonProperty("code")]
        public int code { get; set; }
        [JsonProperty("msg")]
        public string msg { get; set; }
        [JsonProperty("detail")]
        public string detail { get; set; }
        [JsonProperty("data")]
        public List<InformationMineDataItem> data { get; set; }
        /// <summary>
        /// timestamp is bound as a string, while gmtCreate on the data items is a long.
        /// </summary>
        [JsonProperty("timestamp")]
        public string timestamp { get; set; }
    }
}
