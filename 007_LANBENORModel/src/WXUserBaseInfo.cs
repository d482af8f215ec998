/*
 * Holds eight user values, seven strings and the int iSex, and moves them under tags 0 through 7
 * through ReadFrom and WriteTo. Display appends them in the same order. The fields follow the
 * order of WXJsonUserInfo but leave out its privilege list. As a result, unionid sits at tag 7
 * here but at tag 8 there, so tag numbers are not interchangeable between the two types.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXUserBaseInfo : ProtocolStruct
    {
        private string _sOpenID = string.Empty;
        private string _sNickName = string.Empty;
        /// <summary>
        /// _iSex is the only int; the other seven fields start as string.Empty.
        /// </summary>
        private int _iSex = 0;
        private string _sCity = string.Empty;
        private string _sCountry = string.Empty;
        private string _sProvince = string.Empty;
        private string _sHeadImgUrl = string.Empty;
        private string _sUnionID = string.Empty;

        /// <summary>
        /// Appends the eight fields in tag order. The label arguments here differ from the ones
        /// WXJsonUserInfo passes for its like-named fields.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._sOpenID, l.ej(1628057696));
            _param1.Display(this._sNickName, l.ej(1628057095));
            _param1.Display(this._iSex, l.ej(1628168862));
            _param1.Display(this._sCity, l.ej(1628064052));
            _param1.Display(this._sCountry, l.ej(1628047851));
            _param1.Display(this._sProvince, l.ej(1628064068));
            _param1.Display(this._sHeadImgUrl, l.ej(1628168851));
            _param1.Display(this._sUnionID, l.ej(1628168833));
        }

        /// <summary>
        /// Reads tags 0 to 7 into the fields, giving each Read the field's current value. Tag 7
        /// carries _sUnionID and must match WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sOpenID = _is.Read(this._sOpenID, 0, false);
            this._sNickName = _is.Read(this._sNickName, 1, false);
            this._iSex = _is.Read(this._iSex, 2, false);
            this._sCity = _is.Read(this._sCity, 3, false);
            this._sCountry = _is.Read(this._sCountry, 4, false);
            this._sProvince = _is.Read(this._sProvince, 5, false);
            this._sHeadImgUrl = _is.Read(this._sHeadImgUrl, 6, false);
            this._sUnionID = _is.Read(this._sUnionID, 7, false);
        }

        /// <summary>
        /// Writes the same tags as ReadFrom, in the same order, to a ProtocolEncodeStream built
        /// from es.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._sOpenID, 0);
            _param1.Write(this._sNickName, 1);
            _param1.Write(this._iSex, 2);
            _param1.Write(this._sCity, 3);
            _param1.Write(this._sCountry, 4);
            _param1.Write(this._sProvince, 5);
            _param1.Write(this._sHeadImgUrl, 6);
            _param1.Write(this._sUnionID, 7);
        }

        /// <summary>
        /// The properties are declared in a different order from the tags. Only the tags in
        /// ReadFrom and WriteTo fix the stream layout.
        /// </summary>
        public int iSex
        {
            get
            {
                return this._iSex;
            }
            set
            {
                this._iSex = value;
            }
        }

        public string sCity
        {
            get
            {
                return this._sCity;
            }
            set
            {
                this._sCity = value;
            }
        }

        public string sCountry
        {
            get
            {
                return this._sCountry;
            }
            set
            {
                this._sCountry = value;
            }
        }

        public string sHeadImgUrl
        {
            get
            {
                return this._sHeadImgUrl;
            }
            set
            {
                this._sHeadImgUrl = value;
            }
        }

        public string sNickName
        {
            get
            {
                return this._sNickName;
            }
            set
            {
                this._sNickName = value;
            }
        }

        public string sOpenID
        {
            get
            {
                return this._sOpenID;
            }
            set
            {
                this._sOpenID = value;
            }
        }

        public string sProvince
        {
            get
            {
                return this._sProvince;
            }
            set
            {
                this._sProvince = value;
            }
        }

        public string sUnionID
        {
            get
            {
                return this._sUnionID;
            }
            set
            {
                this._sUnionID = value;
            }
        }
    }
}
