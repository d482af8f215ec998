/*
 * Represents one change event for a security: a time value, the security's code and name, its
 * rise, its five-minute change speed and a list of related UnusualMarketRelateStock entries.
 * WriteTo emits the six values under tags 0 to 5, and ReadFrom reads them back under the same tags
 * in the same order. Display prints them by property name. UnusualRecordSecondRsp carries a list
 * of these records under its tag 2, so each record's encoding nests inside that reply.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  异动记录对象
    /// </summary>
    public sealed class UnusualRecord : ProtocolStruct
    {
        /// <summary>
        ///  异动时间
        /// </summary>
        private int _iUnusualTime = 0;
        /// <summary>
        ///  异动证券代码
        /// </summary>
        private string _sUnusualSecCode = string.Empty;
        /// <summary>
        ///  异动证券名称
        /// </summary>
        private string _sUnusualSecName = string.Empty;
        /// <summary>
        ///  异动涨幅
        /// </summary>
        private float _fUnusualRise = 0.0f;
        /// <summary>
        ///  五分钟涨速
        /// </summary>
        private float _fFiveMinChangeSpeed = 0.0f;
        /// <summary>
        ///概念板块涨跌幅
        /// </summary>
        private List<UnusualMarketRelateStock> _vRelate = null;
        
        ///<summary>
        ///异动时间
        ///</summary>
        public int iUnusualTime
        {
            // Returns the int as stored; the class applies no conversion or range check, so its
            // units are whatever the sender wrote.
            get
            {
                return _iUnusualTime;
            }
            set
            {
                this._iUnusualTime = value;
            }
        }
        ///<summary>
        ///异动证券代码
        ///</summary>
        public string sUnusualSecCode
        {
            get
            {
                return _sUnusualSecCode;
            }
            set
            {
                this._sUnusualSecCode = value;
            }
        }
        ///<summary>
        ///异动证券名称
        ///</summary>
        public string sUnusualSecName
        {
            get
            {
                return _sUnusualSecName;
            }
            set
            {
                this._sUnusualSecName = value;
            }
        }

        /// <summary>
        ///异动涨幅
        /// </summary>
        public float fUnusualRise
        {
            get
            {
                return _fUnusualRise;
            }
            set
            {
                this._fUnusualRise = value;
            }
        }

        ///<summary>
        ///五分钟涨速
        ///</summary>
        public float fFiveMinChangeSpeed
        {
            get
            {
                return _fFiveMinChangeSpeed;
            }
            set
            {
                this._fFiveMinChangeSpeed = value;
            }
        }

        /// <summary>
        ///概念板块涨跌幅
        /// </summary>
        public List<UnusualMarketRelateStock> vRelate
        {
            // Starts as null; nothing here creates the list, so code reading vRelate before
            // ReadFrom or a setter runs gets null.
            get
            {
                return _vRelate;
            }
            set
            {
                this._vRelate = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The tag numbers are the wire contract: ReadFrom must use the same number for each
            // field, and a new field would take tag 6 in both methods.
            var _os = new ProtocolEncodeStream(es);
            _os.Write(iUnusualTime, 0);
            _os.Write(sUnusualSecCode, 1);
            _os.Write(sUnusualSecName, 2);
            _os.Write(fUnusualRise, 3);
            _os.Write(fFiveMinChangeSpeed, 4);
            // The related-stock list is written as one value under tag 5, after the five scalar
            // fields.
            _os.Write(vRelate, 5);
        }
        ///<summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the current value, the tag WriteTo used and false, and its result
            // replaces the property.
            iUnusualTime = _is.Read(iUnusualTime, 0, false);
            sUnusualSecCode = _is.Read(sUnusualSecCode, 1, false);
            sUnusualSecName = _is.Read(sUnusualSecName, 2, false);
            fUnusualRise = (float)_is.Read(fUnusualRise, 3, false);
            fFiveMinChangeSpeed = (float)_is.Read(fFiveMinChangeSpeed, 4, false);
            vRelate = _is.Read(vRelate, 5, false);
        }

        /// <summary>
        /// Display order and labels mirror WriteTo; the labels are literal strings and do not
        /// follow a property rename.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iUnusualTime, "iUnusualTime");
            _ds.Display(sUnusualSecCode, "sUnusualSecCode");
            _ds.Display(sUnusualSecName, "sUnusualSecName");
            _ds.Display(fUnusualRise, "fUnusualRise");
            _ds.Display(fFiveMinChangeSpeed, "fFiveMinChangeSpeed");
            _ds.Display(vRelate, "vRelate");
        }
    }
}
