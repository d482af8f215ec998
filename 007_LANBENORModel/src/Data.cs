/*
 * Holds a user profile record and copies part of it into a string dictionary that callers pass in.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class Data
    {
        public string subscribe { get; set; }
        public string openId { get; set; }
        public string nickname { get; set; }

        public string sex { get; set; }
        public string language { get; set; }
        public string city { get; set; }
        public string province { get; set; }
        public string country { get; set; }
        public string headImgUrl { get; set; }
        public string subscribeTime { get; set; }
        public string unionId { get; set; }
        public int sexId { get; set; }
        public string remark { get; set; }
        public string groupId { get; set; }
        public string accessToken { get; set; }

        /// <summary>
        /// Adds seven entries keyed userID, nickName, sexId, sex, language, city and country, with
        /// userID taken from unionId rather than openId. Dictionary.Add throws if a key is already
        /// there, so the dictionary must not hold these keys yet, and a second call on the same
        /// dictionary throws.
        /// </summary>
        public void CopyToDic(Dictionary<string, string> keyValuePairs)
        {
            keyValuePairs.Add("userID", unionId);
            keyValuePairs.Add("nickName", nickname);
            keyValuePairs.Add("sexId", sexId.ToString());
            keyValuePairs.Add("sex", sex);
            keyValuePairs.Add("language", language);
            keyValuePairs.Add("city", city);
            keyValuePairs.Add("country", country);
        }
    }
}
