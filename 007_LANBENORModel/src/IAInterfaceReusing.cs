/*
 * Pairs a security code with an integer interface type in a two-field protocol struct. WriteTo and
 * ReadFrom both use tag 0 for the code and tag 1 for the type, and Display prints them in that
 * order.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    /// <summary>
    /// 部分接口通用接口
    /// </summary>
    public sealed class IAInterfaceReusing : ProtocolStruct
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// 一款模板无法满足后续更复杂的需求，只能分开设计结构体
        /// </summary>
        private int _eInterfaceType;

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        /// <summary>
        /// 一款模板无法满足后续更复杂的需求，只能分开设计结构体
        /// </summary>
        public int eInterfaceType
        {
            // The type is a plain int. This class neither checks its range nor maps it to named
            // values, so any integer is written and read as given.
            get { return _eInterfaceType; }
            set { _eInterfaceType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(eInterfaceType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            // The int is read with its current value, 0 on a fresh instance, passed in beside tag
            // 1.
            eInterfaceType = _is.Read(this.eInterfaceType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(eInterfaceType, "eInterfaceType");

        }
    }

}
