/*
 * Carries eighteen values through the protocol layer: two ints, ret and is_lost, and sixteen
 * strings. ReadFrom and WriteTo walk the fields in one fixed order with tags 0 through 17, and
 * Display appends the same fields in that order to a StringBuilder. A field's read call and write
 * call share one tag, so all three methods have to change together when a field is added, removed
 * or moved. The properties only get and set the backing fields, with no checks.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonQQUserInfo : ProtocolStruct
    {
        /// <summary>
        /// ret and is_lost are the only ints here, and a new instance holds 0 in both. Every other
        /// field starts as string.Empty.
        /// </summary>
        private int _ret = 0;
        private string _msg = string.Empty;
        private int _is_lost = 0;
        private string _nickname = string.Empty;
        private string _gender = string.Empty;
        private string _province = string.Empty;
        private string _city = string.Empty;
        /// <summary>
        /// year is kept as a string, not a number, like the level and VIP fields below. It goes
        /// through the string overloads of Read and Write, and nothing in this class parses it.
        /// </summary>
        private string _year = string.Empty;
        private string _figureurl = string.Empty;
        private string _figureurl_1 = string.Empty;
        private string _figureurl_2 = string.Empty;
        private string _figureurl_qq_1 = string.Empty;
        private string _figureurl_qq_2 = string.Empty;
        /// <summary>
        /// is_yellow_vip, vip, yellow_vip_level and is_yellow_year_vip are all strings, even where
        /// a name reads like a flag or a level. Code that tests them must compare text, not ints.
        /// </summary>
        private string _is_yellow_vip = string.Empty;
        private string _vip = string.Empty;
        private string _yellow_vip_level = string.Empty;
        private string _level = string.Empty;
        private string _is_yellow_year_vip = string.Empty;

        /// <summary>
        /// Appends every field in tag order through one ProtocolDisplayer built on _os and _level.
        /// Only the tags in ReadFrom and WriteTo tie a value to its position in the stream; the
        /// order here does not.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._ret, l.ej(1628116008));
            _param1.Display(this._msg, l.ej(1628068603));
            _param1.Display(this._is_lost, l.ej(1628169041));
            _param1.Display(this._nickname, l.ej(1628047393));
            _param1.Display(this._gender, l.ej(1628168290));
            _param1.Display(this._province, l.ej(1628169027));
            _param1.Display(this._city, l.ej(1628047360));
            _param1.Display(this._year, l.ej(1628169012));
            _param1.Display(this._figureurl, l.ej(1628169001));
            _param1.Display(this._figureurl_1, l.ej(1628168985));
            _param1.Display(this._figureurl_2, l.ej(1628168967));
            _param1.Display(this._figureurl_qq_1, l.ej(1628169205));
            _param1.Display(this._figureurl_qq_2, l.ej(1628169184));
            _param1.Display(this._is_yellow_vip, l.ej(1628169163));
            _param1.Display(this._vip, l.ej(1628169143));
            _param1.Display(this._yellow_vip_level, l.ej(1628169133));
            _param1.Display(this._level, l.ej(1628169110));
            _param1.Display(this._is_yellow_year_vip, l.ej(1628169098));
        }

        /// <summary>
        /// Each Read call is given the field's current value and its tag, and the result is stored
        /// back into that field. Each tag must match the one in WriteTo; for example, msg is read
        /// from tag 1 and written to tag 1.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._ret = _is.Read(this._ret, 0, false);
            this._msg = _is.Read(this._msg, 1, false);
            this._is_lost = _is.Read(this._is_lost, 2, false);
            this._nickname = _is.Read(this._nickname, 3, false);
            this._gender = _is.Read(this._gender, 4, false);
            this._province = _is.Read(this._province, 5, false);
            this._city = _is.Read(this._city, 6, false);
            this._year = _is.Read(this._year, 7, false);
            this._figureurl = _is.Read(this._figureurl, 8, false);
            this._figureurl_1 = _is.Read(this._figureurl_1, 9, false);
            this._figureurl_2 = _is.Read(this._figureurl_2, 10, false);
            this._figureurl_qq_1 = _is.Read(this._figureurl_qq_1, 11, false);
            this._figureurl_qq_2 = _is.Read(this._figureurl_qq_2, 12, false);
            this._is_yellow_vip = _is.Read(this._is_yellow_vip, 13, false);
            this._vip = _is.Read(this._vip, 14, false);
            this._yellow_vip_level = _is.Read(this._yellow_vip_level, 15, false);
            // 0x10 and 0x11 are tags 16 and 17 written in hex. They carry on directly after tag 15
            // and belong to the last two fields, level and is_yellow_year_vip.
            this._level = _is.Read(this._level, 0x10, false);
            this._is_yellow_year_vip = _is.Read(this._is_yellow_year_vip, 0x11, false);
        }

        /// <summary>
        /// Emits the fields through a ProtocolEncodeStream built from es. Each write uses the same
        /// tag that ReadFrom reads its field from.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._ret, 0);
            _param1.Write(this._msg, 1);
            _param1.Write(this._is_lost, 2);
            _param1.Write(this._nickname, 3);
            _param1.Write(this._gender, 4);
            _param1.Write(this._province, 5);
            _param1.Write(this._city, 6);
            _param1.Write(this._year, 7);
            _param1.Write(this._figureurl, 8);
            _param1.Write(this._figureurl_1, 9);
            _param1.Write(this._figureurl_2, 10);
            _param1.Write(this._figureurl_qq_1, 11);
            _param1.Write(this._figureurl_qq_2, 12);
            _param1.Write(this._is_yellow_vip, 13);
            _param1.Write(this._vip, 14);
            _param1.Write(this._yellow_vip_level, 15);
            // These two tags, 0x10 and 0x11, must stay equal to the ones used for level and
            // is_yellow_year_vip in ReadFrom.
            _param1.Write(this._level, 0x10);
            _param1.Write(this._is_yellow_year_vip, 0x11);
        }

        public int ret
        {
            get
            {
                return this._ret;
            }
            set
            {
                this._ret = value;
            }
        }

        /// <summary>
        /// The accessors have no checks. Setting a string property to null stores null, unlike the
        /// string.Empty a new instance starts with.
        /// </summary>
        public string msg
        {
            get
            {
                return this._msg;
            }
            set
            {
                this._msg = value;
            }
        }

        public int is_lost
        {
            get
            {
                return this._is_lost;
            }
            set
            {
                this._is_lost = value;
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

        public string gender
        {
            get
            {
                return this._gender;
            }
            set
            {
                this._gender = value;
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

        public string year
        {
            get
            {
                return this._year;
            }
            set
            {
                this._year = value;
            }
        }

        public string figureurl
        {
            get
            {
                return this._figureurl;
            }
            set
            {
                this._figureurl = value;
            }
        }

        public string figureurl_1
        {
            get
            {
                return this._figureurl_1;
            }
            set
            {
                this._figureurl_1 = value;
            }
        }

        public string figureurl_2
        {
            get
            {
                return this._figureurl_2;
            }
            set
            {
                this._figureurl_2 = value;
            }
        }

        public string figureurl_qq_1
        {
            get
            {
                return this._figureurl_qq_1;
            }
            set
            {
                this._figureurl_qq_1 = value;
            }
        }

        public string figureurl_qq_2
        {
            get
            {
                return this._figureurl_qq_2;
            }
            set
            {
                this._figureurl_qq_2 = value;
            }
        }

        /// <summary>
        /// Returns the raw string, which is string.Empty on an instance where the field was never
        /// set or read.
        /// </summary>
        public string is_yellow_vip
        {
            get
            {
                return this._is_yellow_vip;
            }
            set
            {
                this._is_yellow_vip = value;
            }
        }

        public string vip
        {
            get
            {
                return this._vip;
            }
            set
            {
                this._vip = value;
            }
        }

        public string yellow_vip_level
        {
            get
            {
                return this._yellow_vip_level;
            }
            set
            {
                this._yellow_vip_level = value;
            }
        }

        public string level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        public string is_yellow_year_vip
        {
            get
            {
                return this._is_yellow_year_vip;
            }
            set
            {
                this._is_yellow_year_vip = value;
            }
        }
    }
}
