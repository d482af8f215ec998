/*
 * Protocol structure that wraps a single list of IndexDetail entries under tag 0. WriteTo and
 * ReadFrom must keep using the same tag, and Display prints the list under its field name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 返回指标排序表
    ///[protocol]
    /// </summary>
    public sealed class IndexListInfo : ProtocolStruct
    {
        public IndexListInfo()
        {
        }

				/// <summary>
				/// Null until it is assigned or read from a stream.
				/// </summary>
				private List<IndexDetail> _vDtSecCode;

        public List<IndexDetail> vDtSecCode
        {
            get { return _vDtSecCode; }
            set { _vDtSecCode = value; }
        }

        #region ProtocolStructInterface
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream (es);

						_os.Write<IndexDetail>(vDtSecCode, 0);
				}
        
				public override void ReadFrom(ProtocolDecodeStream _is)
        {
						vDtSecCode = _is.Read(vDtSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

						_ds.Display(vDtSecCode, "vDtSecCode");
				}
        #endregion
    }
}
