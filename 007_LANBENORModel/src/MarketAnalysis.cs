/*
 * Holds one analysis entry: an identifier, a pool id, text content and a creation time, at tags 0
 * to 3. WriteTo and ReadFrom handle the four fields in that tag order, and Display prints them
 * under l.ej labels. The three strings start empty and the time starts at 0.
 */
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//jce strcut: MarketAnalysis
//index=0  name=sAnalysisId
//index=1  name=sPoolId
//index=2  name=sContent
//index=3  name=lCreateTime


namespace LANBENOR.Model
{
    /// <summary>
    /// 题材-创富密码数据详细结构
    /// </summary>
    public sealed class MarketAnalysis : ProtocolStruct
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        private long _lCreateTime;

        /// <summary>
        /// 标识
        /// </summary>
        private string _sAnalysisId = string.Empty;

        /// <summary>
        /// 题材档次
        /// </summary>
        private string _sPoolId = string.Empty;

        /// <summary>
        /// 内容
        /// </summary>
        private string _sContent = string.Empty;

        public MarketAnalysis()
        {
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string sAnalysisId
        {
            get { return _sAnalysisId; }
            set { _sAnalysisId = value; }
        }

        /// <summary>
        /// 题材档次
        /// </summary>
        public string sPoolId
        {
            get { return _sPoolId; }
            set { _sPoolId = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public long lCreateTime
        {
            get { return _lCreateTime; }
            set { _lCreateTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sAnalysisId, 0);
            _os.Write(sPoolId, 1);
            _os.Write(sContent, 2);
            // lCreateTime is a long at tag 3; it is kept as a raw number, with no date conversion
            // done here.
            _os.Write(lCreateTime, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The field declarations list lCreateTime first, but the tags put it last; only the
            // tag numbers here and in WriteTo decide where each value is read from.
            sAnalysisId = _is.Read(sAnalysisId, 0, false);
            sPoolId = _is.Read(sPoolId, 1, false);
            sContent = _is.Read(sContent, 2, false);
            // Tag 3 must match WriteTo, so that the long read here is the same creation time that
            // was written.
            lCreateTime = _is.Read(lCreateTime, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAnalysisId, l.ej(1628108943));
            _ds.Display(sPoolId, l.ej(1628059707));
            _ds.Display(sContent, l.ej(1628067473));
            _ds.Display(lCreateTime, l.ej(1628069103));
        }
    }
}
