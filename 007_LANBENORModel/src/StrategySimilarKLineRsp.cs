/*
 * Response to the similar K-line request, holding a nested SimilarKLineValue and two display
 * strings, one for the period and one for the similarity. The nested value goes under tag 0 and
 * the strings under 1 and 2, both when writing and when reading.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///相似K线响应
    /// </summary>
    public sealed class StrategySimilarKLineRsp : ProtocolStruct
    {
        
        /// <summary> 相似K线数据 </summary>
        private SimilarKLineValue _stSimilarKLineValue = default(SimilarKLineValue);
        /// <summary> 周期展示字段 </summary>
        private string _sPeriodBanner = string.Empty;
        /// <summary> 相似度展示字段 </summary>
        private string _sSimilarityBanner = string.Empty;
        /// <summary>
        /// 相似K线响应
        /// </summary>
        public StrategySimilarKLineRsp() { }
        /// <summary>
        /// 相似K线数据
        /// </summary>
        public SimilarKLineValue stSimilarKLineValue
        {
            set { _stSimilarKLineValue = value; }
            get { return _stSimilarKLineValue; }
        }
        /// <summary>
        /// 周期展示字段
        /// </summary>
        public string sPeriodBanner
        {
            set { _sPeriodBanner = value; }
            get { return _sPeriodBanner; }
        }
        /// <summary>
        /// 相似度展示字段
        /// </summary>
        public string sSimilarityBanner
        {
            set { _sSimilarityBanner = value; }
            get { return _sSimilarityBanner; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );

            _os.Write( this._stSimilarKLineValue, 0);
            _os.Write( this._sPeriodBanner, 1);
            _os.Write( this._sSimilarityBanner, 2);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            // The nested value is read by type through Read<SimilarKLineValue> without the current
            // value; the banner strings pass theirs, as the other string fields do.
            stSimilarKLineValue = _is.Read<SimilarKLineValue>( 0, false );
            sPeriodBanner = _is.Read( this._sPeriodBanner, 1, false );
            sSimilarityBanner = _is.Read( this._sSimilarityBanner, 2, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._stSimilarKLineValue, "stSimilarKLineValue" );
            _ds.Display( this._sPeriodBanner, "sPeriodBanner" );
            _ds.Display( this._sSimilarityBanner, "sSimilarityBanner" );
        }
    }
}
