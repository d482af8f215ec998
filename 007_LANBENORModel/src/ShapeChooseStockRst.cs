/*
 * Carries one shape-based stock-picking result, a security code and a similarity value, through
 * the protocol layer. WriteTo encodes the two fields under tags 0 and 1, ReadFrom decodes them by
 * the same tags, and Display renders them as labelled text.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 形态选股返回结构体
    /// </summary>
    public sealed class ShapeChooseStockRst : ProtocolStruct
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _SDtSecCode = string.Empty;

        /// <summary>
        /// 相似度
        /// </summary>
        private int _ISimilarVal = 0;

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _SDtSecCode; }
            set { _SDtSecCode = value; }
        }
        /// <summary>
        /// 相似度
        /// </summary>
        public int iSimilarVal
        {
            get { return _ISimilarVal; }
            set { _ISimilarVal = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The tag numbers identify each field, and ReadFrom must use the same pairing: the
            // code at tag 0 and the similarity at tag 1.
            _os.Write(sDtSecCode, 0);
            _os.Write(iSimilarVal, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            iSimilarVal = _is.Read(iSimilarVal, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // These labels are used only for the text output. WriteTo and ReadFrom never see them,
            // so renaming a label leaves the encoding unchanged.
            _ds.Display(sDtSecCode, "DtSecCode");
            _ds.Display(iSimilarVal, "ISimilarVal");
        }
    }
}
