/*
 * Gathers a quick summary of one change event: a security's code, name, current price and previous
 * close, plus a nested UnusualPlateInfo and a nested UnusualCodeInfo. WriteTo puts the four
 * scalars under tags 0 to 3 and the two nested structs under tags 4 and 5. ReadFrom reads the
 * scalars by passing their current values, but gets the nested structs through the generic Read<T>
 * form, which takes no current value. Display prints all six by name, and UnusualSimpleRsp carries
 * a list of these under its tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  异动简略信息
    /// </summary>
    public sealed class UnusualSimpleInfo : ProtocolStruct
    {
        /// <summary>
        ///证券代码
        /// </summary>
        private string _sSecCode = string.Empty;
        /// <summary>
        ///证券名称
        /// </summary>
        private string _sSecName = string.Empty;
        /// <summary>
        ///当前价格
        /// </summary>
        private float _fNow = 0.0f;
        /// <summary>
        ///前日收盘价
        /// </summary>
        private float _fPreClose = 0.0f;
        /// <summary>
        ///板块信息
        /// </summary>
        private UnusualPlateInfo _stUnusualPlateInfo = null;
        /// <summary>
        ///股票信息
        /// </summary>
        private UnusualCodeInfo _stUnusualCodeInfo = null;
        ///<summary>
        ///证券代码
        ///</summary>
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
        ///当前价格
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

        /// <summary>
        ///板块信息
        /// </summary>
        public UnusualPlateInfo stUnusualPlateInfo
        {
            // Starts as null; the class never creates a UnusualPlateInfo itself, so it stays null
            // until it is set or filled by ReadFrom.
            get
            {
                return _stUnusualPlateInfo;
            }
            set
            {
                this._stUnusualPlateInfo = value;
            }
        }

        /// <summary>
        ///股票信息
        /// </summary>
        public UnusualCodeInfo stUnusualCodeInfo
        {
            get
            {
                return _stUnusualCodeInfo;
            }
            set
            {
                this._stUnusualCodeInfo = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 5 must stay in step with ReadFrom; tags 4 and 5 hold whole nested structs
            // rather than single values.
            var _os = new ProtocolEncodeStream(es);
            _os.Write(sSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(fNow, 2);
            _os.Write(fPreClose, 3);
            _os.Write((stUnusualPlateInfo), 4);
            _os.Write((stUnusualCodeInfo), 5);
        }

        /// <summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecCode = _is.Read(sSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fNow = (float)_is.Read(fNow, 2, false);
            fPreClose = (float)_is.Read(fPreClose, 3, false);
            // Read<T> is given only the tag and false, not the current object, so the property is
            // replaced by whatever Read returns rather than filled in place.
            stUnusualPlateInfo = _is.Read<UnusualPlateInfo>(4, false);
            stUnusualCodeInfo = _is.Read<UnusualCodeInfo>(5, false);
        }

        /// <summary>
        /// Labels are literal strings matching the property names, so a rename needs them edited by
        /// hand.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecCode, "sSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(fNow, "fNow");
            _ds.Display(fPreClose, "fPreClose");
            _ds.Display(stUnusualPlateInfo, "stUnusualPlateInfo");
            _ds.Display(stUnusualCodeInfo, "stUnusualCodeInfo");
        }
    }
}
