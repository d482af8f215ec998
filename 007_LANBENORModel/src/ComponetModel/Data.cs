/*
 * Holds a user profile record whose property names keep the lowercase and underscored spellings
 * they are given, and copies five of its values into a string dictionary. Most members are
 * strings; only is_lost and ret are ints. CopyToDic is the only method and reads just unionId,
 * nickname, accessToken, city and Appkey. The other values are held on the object but never
 * copied.
 */
namespace LANBENOR.Model.ComponetModel
{
    using System.Collections.Generic;

    public class Data
    {
        private string _appkey;
        private string _accessToken;
        private string _city;
        private string _constellation;
        private string _figureUrl;
        private string _figureUrl1;
        private string _figureUrl2;
        private string _figureUrlQq1;
        private string _figureUrlQq2;
        private string _gender;
        /// <summary>
        /// One of the two int fields, so it defaults to 0 rather than null like the string fields.
        /// </summary>
        private int _isLost;
        private string _isYellowVip;
        private string _isYellowYearVip;
        private string _level;
        private string _msg;
        private string _nickname;
        private string _openId;
        private string _province;
        private int _ret;
        private string _unionId;
        private string _vip;
        private string _year;
        private string _yellowVipLevel;
        private string _headImgUrl;

        /// <summary>
        /// Adds five entries under the keys unionId, name, accessToken, city and Appkey. The
        /// nickname goes in under the key name, not nickname. Dictionary.Add throws
        /// ArgumentException if any of these keys is already present, and entries added before the
        /// failing one stay in the dictionary. Values may be null, which the dictionary accepts.
        /// </summary>
        public void CopyToDic(Dictionary<string, string> keyValuePairs)
        {
            keyValuePairs.Add("unionId", this.unionId);
            keyValuePairs.Add("name", this.nickname);
            keyValuePairs.Add("accessToken", this.accessToken);
            keyValuePairs.Add("city", this.city);
            // The key Appkey starts with a capital letter while the other four keys start
            // lowercase. Readers must use this exact case unless the dictionary was built with a
            // case-insensitive comparer.
            keyValuePairs.Add("Appkey", this.Appkey);
        }

        /// <summary>
        /// Appkey is the only property here that starts with an uppercase letter. The others keep
        /// lowercase or underscored names, and any code that maps them by name must match those
        /// names exactly.
        /// </summary>
        public string Appkey
        {
            get => 
                this._appkey;
            set => 
                this._appkey = value;
        }

        public string accessToken
        {
            get => 
                this._accessToken;
            set => 
                this._accessToken = value;
        }

        public string city
        {
            get => 
                this._city;
            set => 
                this._city = value;
        }

        public string constellation
        {
            get => 
                this._constellation;
            set => 
                this._constellation = value;
        }

        public string figureurl
        {
            get => 
                this._figureUrl;
            set => 
                this._figureUrl = value;
        }

        public string figureurl_1
        {
            get => 
                this._figureUrl1;
            set => 
                this._figureUrl1 = value;
        }

        public string figureurl_2
        {
            get => 
                this._figureUrl2;
            set => 
                this._figureUrl2 = value;
        }

        public string figureurl_qq_1
        {
            get => 
                this._figureUrlQq1;
            set => 
                this._figureUrlQq1 = value;
        }

        public string figureurl_qq_2
        {
            get => 
                this._figureUrlQq2;
            set => 
                this._figureUrlQq2 = value;
        }

        public string gender
        {
            get => 
                this._gender;
            set => 
                this._gender = value;
        }

        public int is_lost
        {
            get => 
                this._isLost;
            set => 
                this._isLost = value;
        }

        public string is_yellow_vip
        {
            get => 
                this._isYellowVip;
            set => 
                this._isYellowVip = value;
        }

        public string is_yellow_year_vip
        {
            get => 
                this._isYellowYearVip;
            set => 
                this._isYellowYearVip = value;
        }

        public string level
        {
            get => 
                this._level;
            set => 
                this._level = value;
        }

        public string msg
        {
            get => 
                this._msg;
            set => 
                this._msg = value;
        }

        public string nickname
        {
            get => 
                this._nickname;
            set => 
                this._nickname = value;
        }

        public string openId
        {
            get => 
                this._openId;
            set => 
                this._openId = value;
        }

        public string province
        {
            get => 
                this._province;
            set => 
                this._province = value;
        }

        /// <summary>
        /// ret is an int like is_lost and defaults to 0. Nothing in this class reads or checks it.
        /// </summary>
        public int ret
        {
            get => 
                this._ret;
            set => 
                this._ret = value;
        }

        public string unionId
        {
            get => 
                this._unionId;
            set => 
                this._unionId = value;
        }

        public string vip
        {
            get => 
                this._vip;
            set => 
                this._vip = value;
        }

        public string year
        {
            get => 
                this._year;
            set => 
                this._year = value;
        }

        public string yellow_vip_level
        {
            get => 
                this._yellowVipLevel;
            set => 
                this._yellowVipLevel = value;
        }

        /// <summary>
        /// Reached only through its accessors and not copied by CopyToDic.
        /// </summary>
        public string headImgUrl
        {
            get => 
                this._headImgUrl;
            set => 
                this._headImgUrl = value;
        }
    }
}
