/*
 * Holds a mobile AI feature entry: a security code, a security name and a list of jump links,
 * encoded under tags 0, 1 and 2. WriteTo, ReadFrom and Display walk the three properties in the
 * same order, and the tag numbers in WriteTo and ReadFrom have to stay paired.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{

    /// <summary>
    /// 手机端AI功能
    /// </summary>
    public sealed class IAFunction : ProtocolStruct
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// 证券名称
        /// </summary>
        private string _sSecName = string.Empty;
        /// <summary>
        /// 跳转列表
        /// </summary>
        private List<IAJumpUrl> _vtIAJumpUrl;

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }

        /// <summary>
        /// 跳转列表
        /// </summary>
        public List<IAJumpUrl> vtIAJumpUrl
        {
            // Returns the stored list itself, which stays null until it is set or read.
            get { return _vtIAJumpUrl; }
            set { _vtIAJumpUrl = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(vtIAJumpUrl, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Strings are read with their current value, string.Empty on a new instance, passed in
            // beside the tag.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            vtIAJumpUrl = _is.Read<IAJumpUrl>(this.vtIAJumpUrl, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(vtIAJumpUrl, "vtIAJumpUrl");

        }
    }

}
