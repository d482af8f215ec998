/*
 * Carries one marquee message for a portfolio search view: a portfolio code and the message text.
 * Both strings are encoded under tags 0 and 1, decoded from the same tags and shown in that order
 * by Display.
 */
#region Using directives

using System.Text;
using LANBENOR.Core.Protocol;

using LANBENOR.Model;

#endregion

namespace LANBENOR.Model
{
    /// <summary>
    /// 智投理财-组合搜索中间跑马灯
    /// </summary>
    public sealed class InvestRunlampMsg : ProtocolStruct
    {
        public InvestRunlampMsg() 
        {
        }

        /// <summary>
        /// Both string fields start as string.Empty. An unset field therefore reaches Write or
        /// Display as an empty string, not null.
        /// </summary>
        private string _sProductCode = string.Empty;

        /// <summary>
        /// 组合代码
        /// </summary>
        public string sProductCode
        {
            get { return _sProductCode; }
            set { _sProductCode = value; }
        }

        private string _sLampMsg = string.Empty;

        /// <summary>
        /// 跑马灯数据
        /// </summary>
        public string sLampMsg
        {
            get { return _sLampMsg; }
            set { _sLampMsg = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sProductCode, 0);
            _os.Write(this.sLampMsg, 1);
        }

        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // The existing value is passed to Read together with the tag, and the returned string
            // replaces it.
            this.sProductCode = _is.Read(this.sProductCode, 0, false);
            this.sLampMsg = _is.Read(this.sLampMsg, 1, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sProductCode,"sProductCode");
            _ds.Display(this.sLampMsg,"sLampMsg");
        }
    };
}
