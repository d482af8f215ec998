/*
 * Holds a security's code, name, current price and previous close and serializes them for the
 * protocol layer. WriteTo writes the four values under tags 0 to 3, and ReadFrom reads the same
 * tags in the same order. Display prints them with their property names. UnusualSimpleInfo embeds
 * one of these as a whole under its own tag 4.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  异动板块信息
    /// </summary>
    public sealed class UnusualPlateInfo : ProtocolStruct
    {
        /// <summary>
        ///  证券代码
        /// </summary>
        private string _sSecCode = string.Empty;
        /// <summary>
        ///  证券名称
        /// </summary>
        private string _sSecName = string.Empty;
        /// <summary>
        ///  当前价格
        /// </summary>
        private float _fNow = 0.0f;
        /// <summary>
        ///  前日收盘价
        /// </summary>
        private float _fPreClose = 0.0f;
        /// <summary>
        /// 证券代码
        /// </summary>
        public string sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                this._sSecCode = value;
            }
        }
        ///<summary>
        ///证券名称
        ///</summary>
        public string sSecName
        {
            get
            {
                return _sSecName;
            }
            set
            {
                this._sSecName = value;
            }
        }

        /// <summary>
        ///  当前价格
        /// </summary>
        public float fNow
        {
            get
            {
                return _fNow;
            }
            set
            {
                this._fNow = value;
            }
        }

        ///<summary>
        ///前日收盘价
        ///</summary>
        public float fPreClose
        {
            get
            {
                return _fPreClose;
            }
            set
            {
                this._fPreClose = value;
            }
        }

        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 3 must stay paired with those in ReadFrom. Swapping the two float tags on
            // one side only would, for example, put the previous close into fNow on read.
            var _os = new ProtocolEncodeStream(es);
            _os.Write(sSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(fNow, 2);
            _os.Write(fPreClose, 3);
        }

        /// <summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each call is given the property's current value, the matching tag and false, and its
            // result replaces the property.
            sSecCode = _is.Read(sSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fNow = (float)_is.Read(fNow, 2, false);
            fPreClose = (float)_is.Read(fPreClose, 3, false);
        }


        /// <summary>
        /// Labels are literal strings, so they have to be edited by hand if a property is renamed.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecCode, "sSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(fNow, "fNow");
            _ds.Display(fPreClose, "fPreClose");
        }
    }
}
