/*
 * Holds one special recommendation: its text content and a red-dot flag, encoded under tags 0 and
 * 1. ReadFrom decodes the same two tags, and Display prints both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 特别推荐
    /// </summary>
    public sealed class SpecialRecommend : ProtocolStruct
    {

        public SpecialRecommend()
        {
        }

        private string _sRecommendContent = string.Empty;
        
        /// <summary>
        /// 内容
        /// </summary>
        public string sRecommendContent
        {
            get { return _sRecommendContent; }
            set { _sRecommendContent = value; }
        }

        /// <summary>
        /// iIsRed is an int flag, not a bool, so it uses the int overloads at tag 1; nothing here
        /// limits it to 0 or 1.
        /// </summary>
        private int _iIsRed;
        
        /// <summary>
        /// 是否显示红点
        /// </summary>
        public int iIsRed
        {
            get { return _iIsRed; }
            set { _iIsRed = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(sRecommendContent, 0);
            _es.Write(iIsRed, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The read order and tags match WriteTo; swapping tags 0 and 1 on one side only would
            // break decoding.
            sRecommendContent = _is.Read(sRecommendContent, 0, false);
            iIsRed = _is.Read(iIsRed, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sRecommendContent, "sRecommendContent");
            _ds.Display(iIsRed, "iIsRed");
        }
    }
}
