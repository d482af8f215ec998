/*
 * Carries thirteen values describing a user: the ints subscribe, sex and groupid, the long
 * subscribe_time and nine strings. ReadFrom, WriteTo and Display handle them in one order, with
 * tags 0 through 12. Each field keeps the same tag when read and when written. The numeric fields
 * start at 0, the strings start at string.Empty, and the properties pass values through unchanged.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonSubScriptUserInfo : ProtocolStruct
    {
        /// <summary>
        /// subscribe and sex are plain ints, and nothing in this class limits them to a particular
        /// set of values.
        /// </summary>
        private int _subscribe = 0;
        private string _openid = string.Empty;
        private string _nickname = string.Empty;
        private int _sex = 0;
        private string _language = string.Empty;
        private string _city = string.Empty;
        private string _country = string.Empty;
        private string _province = string.Empty;
        private string _headimgurl = string.Empty;
        /// <summary>
        /// subscribe_time is the only 64-bit field here, so it is read and written with the long
        /// overloads.
        /// </summary>
        private long _subscribe_time = 0L;
        private string _unionid = string.Empty;
        private string _remark = string.Empty;
        /// <summary>
        /// groupid is the last field, at tag 12.
        /// </summary>
        private int _groupid = 0;

        /// <summary>
        /// Appends all thirteen fields in tag order with one ProtocolDisplayer. openid, nickname,
        /// city, province and unionid pass the same label argument as the like-named fields in
        /// WXJsonOpenIdRsp and WXJsonQQUserInfo.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._subscribe, l.ej(1628168756));
            _param1.Display(this._openid, l.ej(1628116778));
            _param1.Display(this._nickname, l.ej(1628047393));
            _param1.Display(this._sex, l.ej(1628051650));
            _param1.Display(this._language, l.ej(1628051640));
            _param1.Display(this._city, l.ej(1628047360));
            _param1.Display(this._country, l.ej(1628051625));
            _param1.Display(this._province, l.ej(1628169027));
            _param1.Display(this._headimgurl, l.ej(1628168740));
            _param1.Display(this._subscribe_time, l.ej(1628168723));
            _param1.Display(this._unionid, l.ej(1628047407));
            _param1.Display(this._remark, l.ej(1628168958));
            _param1.Display(this._groupid, l.ej(1628168945));
        }

        /// <summary>
        /// Reads tags 0 to 12 in order, giving each Read the field's current value and storing the
        /// result. These tags must stay equal to the ones in WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._subscribe = _is.Read(this._subscribe, 0, false);
            this._openid = _is.Read(this._openid, 1, false);
            this._nickname = _is.Read(this._nickname, 2, false);
            this._sex = _is.Read(this._sex, 3, false);
            this._language = _is.Read(this._language, 4, false);
            this._city = _is.Read(this._city, 5, false);
            this._country = _is.Read(this._country, 6, false);
            this._province = _is.Read(this._province, 7, false);
            this._headimgurl = _is.Read(this._headimgurl, 8, false);
            // Tag 9 goes through the long overload because _subscribe_time is a long, and WriteTo
            // writes it under the same tag.
            this._subscribe_time = _is.Read(this._subscribe_time, 9, false);
            this._unionid = _is.Read(this._unionid, 10, false);
            this._remark = _is.Read(this._remark, 11, false);
            this._groupid = _is.Read(this._groupid, 12, false);
        }

        /// <summary>
        /// Writes every field under its tag to the stream built from es, in the same order as
        /// ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._subscribe, 0);
            _param1.Write(this._openid, 1);
            _param1.Write(this._nickname, 2);
            _param1.Write(this._sex, 3);
            _param1.Write(this._language, 4);
            _param1.Write(this._city, 5);
            _param1.Write(this._country, 6);
            _param1.Write(this._province, 7);
            _param1.Write(this._headimgurl, 8);
            _param1.Write(this._subscribe_time, 9);
            _param1.Write(this._unionid, 10);
            _param1.Write(this._remark, 11);
            _param1.Write(this._groupid, 12);
        }

        public int subscribe
        {
            get
            {
                return this._subscribe;
            }
            set
            {
                this._subscribe = value;
            }
        }

        public string openid
        {
            get
            {
                return this._openid;
            }
            set
            {
                this._openid = value;
            }
        }

        public string nickname
        {
            get
            {
                return this._nickname;
            }
            set
            {
                this._nickname = value;
            }
        }

        public int sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                this._sex = value;
            }
        }

        public string language
        {
            get
            {
                return this._language;
            }
            set
            {
                this._language = value;
            }
        }

        public string city
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }

        public string country
        {
            get
            {
                return this._country;
            }
            set
            {
                this._country = value;
            }
        }

        public string province
        {
            get
            {
                return this._province;
            }
            set
            {
                this._province = value;
            }
        }

        public string headimgurl
        {
            get
            {
                return this._headimgurl;
            }
            set
            {
                this._headimgurl = value;
            }
        }

        /// <summary>
        /// Exposes the stored long as it is; nothing in this class converts it to a date.
        /// </summary>
        public long subscribe_time
        {
            get
            {
                return this._subscribe_time;
            }
            set
            {
                this._subscribe_time = value;
            }
        }

        public string unionid
        {
            get
            {
                return this._unionid;
            }
            set
            {
                this._unionid = value;
            }
        }

        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }

        public int groupid
        {
            get
            {
                return this._groupid;
            }
            set
            {
                this._groupid = value;
            }
        }
    }
}
