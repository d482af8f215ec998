/*
 * Holds one changed-sector record and moves it through the protocol layer: code, name, current
 * price, previous close, five-minute rise speed, turnover change and a list of related
 * CodeSpeedInfo entries. WriteTo emits the seven values under tags 0 to 6. ReadFrom reads them
 * back under the same tags in the same order, and Display prints them by name into a
 * StringBuilder. Each property only stores and returns a private field, so all three methods see
 * exactly what callers last set.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  异动板块详情信息
    /// </summary>
    public sealed class UnusualPlateDetailInfo : ProtocolStruct
    {
        /// <summary>
        ///  板块代码
        /// </summary>
        private string _sPlateCode = string.Empty;
        /// <summary>
        ///  板块名称
        /// </summary>
        private string _sPlateName = string.Empty;
        /// <summary>
        ///  当前价格
        /// </summary>
        private float _fNow = 0.0f;
        /// <summary>
        ///  前日收盘价
        /// </summary>
        private float _fPreClose = 0.0f;
        /// <summary>
        ///  5分钟涨速
        /// </summary>
        private float _f5MinRisingSpeed = 0.0f;
        /// <summary>
        ///  成交时变化
        /// </summary>
        private float _fTurnOver = 0.0f;
        /// <summary>
        ///  相关股票列表
        /// </summary>
        private List<CodeSpeedInfo> _vCodeSpeedInfo = null;
        
        ///<summary>
        ///板块代码
        ///</summary>
        public string sPlateCode
        {
            get
            {
                return _sPlateCode;
            }
            set
            {
                this._sPlateCode = value;
            }
        }

        ///<summary>
        ///板块名称
        ///</summary>
        public string sPlateName
        {
            get
            {
                return _sPlateName;
            }
            set
            {
                this._sPlateName = value;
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
        ///<summary>
        ///5分钟涨速
        ///</summary>
        public float f5MinRisingSpeed
        {
            get
            {
                return _f5MinRisingSpeed;
            }
            set
            {
                this._f5MinRisingSpeed = value;
            }
        }

        ///<summary>
        ///成交时变化
        ///</summary>
        public float fTurnOver
        {
            get
            {
                return _fTurnOver;
            }
            set
            {
                this._fTurnOver = value;
            }
        }

        /// <summary>
        /// 相关股票列表
        /// </summary>
        public List<CodeSpeedInfo> vCodeSpeedInfo
        {
            get
            {
                // Returns the field as stored; it starts as null and nothing in this class creates
                // a list, so readers get null until a caller or ReadFrom assigns one.
                return _vCodeSpeedInfo;
            }
            set
            {
                this._vCodeSpeedInfo = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The values are written through a new ProtocolEncodeStream built over es. The tag
            // numbers 0 to 6 are what ReadFrom relies on, so a new field needs the next free tag
            // in both methods.
            var _os= new ProtocolEncodeStream(es);
            _os.Write(sPlateCode, 0);
            _os.Write(sPlateName, 1);
            _os.Write(fNow, 2);
            _os.Write(fPreClose, 3);
            _os.Write(f5MinRisingSpeed, 4);
            _os.Write(fTurnOver, 5);
            // The whole CodeSpeedInfo list goes out as one value under tag 6, after the six scalar
            // fields.
            _os.Write(vCodeSpeedInfo, 6);
        }

        /// <summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the property's current value, the tag WriteTo used and false, and
            // its result overwrites the property. With the tags matched, WriteTo followed by
            // ReadFrom restores the plate code at tag 0 through the list at tag 6.
            sPlateCode = _is.Read(sPlateCode, 0, false);
            sPlateName = _is.Read(sPlateName, 1, false);
            fNow = (float)_is.Read(fNow, 2, false);
            fPreClose = (float)_is.Read(fPreClose, 3, false);
            f5MinRisingSpeed = (float)_is.Read(f5MinRisingSpeed, 4, false);
            fTurnOver = (float)_is.Read(fTurnOver, 5, false);
            vCodeSpeedInfo = _is.Read(vCodeSpeedInfo, 6, false);
        }

        /// <summary>
        /// Prints each property into _os at depth _level through ProtocolDisplayer, labelled with a
        /// literal string, so renaming a property leaves its label unchanged.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sPlateCode, "sPlateCode");
            _ds.Display(sPlateName, "sPlateName");
            _ds.Display(fNow, "fNow");
            _ds.Display(fPreClose, "fPreClose");
            _ds.Display(f5MinRisingSpeed, "f5MinRisingSpeed");
            _ds.Display(fTurnOver, "fTurnOver");
            _ds.Display(vCodeSpeedInfo, "vCodeSpeedInfo");
        }
    }
}
