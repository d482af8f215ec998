/*
 * Carries a user's openid, nickname and sex, the city, country and province strings, headimgurl, a
 * list of privilege strings, and unionid. These are read and written under tags 0 through 8 and
 * listed by Display in that order. The string fields start as string.Empty, but privilege starts
 * as null and goes through the generic list overloads Read<string> and Write<string>. ReadFrom and
 * WriteTo must use matching tags for every field.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonUserInfo : ProtocolStruct
    {
        private string _openid = string.Empty;
        private string _nickname = string.Empty;
        private int _sex = 0;
        private string _city = string.Empty;
        private string _country = string.Empty;
        private string _province = string.Empty;
        private string _headimgurl = string.Empty;
        /// <summary>
        /// Starts as null, not as an empty list. Code that reads privilege on an instance that was
        /// never filled must handle null.
        /// </summary>
        private List<string> _privilege = null;
        private string _unionid = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._openid, l.ej(1628116778));
            _param1.Display(this._nickname, l.ej(1628047393));
            _param1.Display(this._sex, l.ej(1628051650));
            _param1.Display(this._city, l.ej(1628047360));
            _param1.Display(this._country, l.ej(1628051625));
            _param1.Display(this._province, l.ej(1628169027));
            _param1.Display(this._headimgurl, l.ej(1628168740));
            // The list goes through the generic Display<string> overload, unlike the scalar fields
            // around it.
            _param1.Display<string>(this._privilege, l.ej(1628168931));
            _param1.Display(this._unionid, l.ej(1628047407));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._openid = _is.Read(this._openid, 0, false);
            this._nickname = _is.Read(this._nickname, 1, false);
            this._sex = _is.Read(this._sex, 2, false);
            this._city = _is.Read(this._city, 3, false);
            this._country = _is.Read(this._country, 4, false);
            this._province = _is.Read(this._province, 5, false);
            this._headimgurl = _is.Read(this._headimgurl, 6, false);
            // The current list is passed in, and the returned list replaces it. Tag 7 matches
            // WriteTo.
            this._privilege = _is.Read<string>(this._privilege, 7, false);
            this._unionid = _is.Read(this._unionid, 8, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._openid, 0);
            _param1.Write(this._nickname, 1);
            _param1.Write(this._sex, 2);
            _param1.Write(this._city, 3);
            _param1.Write(this._country, 4);
            _param1.Write(this._province, 5);
            _param1.Write(this._headimgurl, 6);
            // Written with the generic list overload at tag 7, between headimgurl at tag 6 and
            // unionid at tag 8.
            _param1.Write<string>(this._privilege, 7);
            _param1.Write(this._unionid, 8);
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
        /// Returns the stored list object itself, so any change a caller makes through it is seen
        /// by later WriteTo and Display calls.
        /// </summary>
        public List<string> privilege
        {
            get
            {
                return this._privilege;
            }
            set
            {
                this._privilege = value;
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
    }
}
