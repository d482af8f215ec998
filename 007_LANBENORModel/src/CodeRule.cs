using System;
using System.Linq;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
   /// <summary>
   /// Matches stock codes against a comma-separated list of prefixes that identify a board. The
   /// list is serialized under the XML element b0.
   /// </summary>
   public class CodeRule
   { 
        public CodeRule()
        {
        }

        [XmlElement("b0")]
        public string StartStrings
        {
            get { return startStrings; }
            set { startStrings = value; }
        }
        /// <summary>
        /// 比较位数
        /// </summary>
        public int CompareBit
        {
            // The prefix length is taken from the first entry only. For "60,68" it is 2, and it is
            // 0 when the list is empty.
            get
            {
                if (string.IsNullOrEmpty(this.StartStrings))
                    return 0;

                var part = this.StartStrings.Split(',').FirstOrDefault();

                if (part != null)
                    return part.Length;
                else
                    return 0;
            }
        }
        /// <summary>
        /// 判断板块
        /// </summary>
        public bool CheckPlate(string stockCode)
        {
            if (string.IsNullOrEmpty(stockCode))
                return false;

            // Codes shorter than the prefix length never match.
            if (stockCode.Length < this.CompareBit)
                return false;

            var compareStr = stockCode.Substring(0,this.CompareBit);

            // Each entry of the list is compared on its own as a prefix of the code. With
            // "600,688", the code "600519" starts with "600", so it matches.
            if (StartStrings.Split(',').Select(s => s.Trim()).Any(s => s.Length > 0 && stockCode.StartsWith(s, StringComparison.Ordinal)))
                return true;

            return false;
        }

        private string startStrings;
    }
}
