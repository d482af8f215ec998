/*
 * Pairs a SecBaseInfo with a float and carries them under tags 0 and 1 of the tagged protocol.
 * WriteTo and ReadFrom keep those tags in the same order, and Display logs both by name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockRela : ProtocolStruct
    {
        /// <summary>
        /// Starts null, and has no initializer.
        /// </summary>
        private SecBaseInfo _stSecBaseInfo;
        /// <summary>
        ///  相关性的大小
        /// </summary>
        private float _fRela;
        public StockRela()
        {

        }
        public SecBaseInfo stSecBaseInfo
        {
            get
            {
                return _stSecBaseInfo;
            }
            set
            {
                _stSecBaseInfo = value;
            }
        }
        public float fRela
        {
            get
            {
                return _fRela;
            }
            set
            {
                _fRela = value;
            }
        }
        #region 序列化辅助函数

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stSecBaseInfo, 0);
            _os.Write(fRela, 1);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested struct uses the generic Read and is not given the current value. The
            // result from the stream replaces the field entirely.
            stSecBaseInfo = _is.Read<SecBaseInfo>(0, false);
            // The float is read like the simple fields: the current value is passed in, and the
            // result overwrites it.
            fRela = _is.Read(fRela, 1, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stSecBaseInfo, "stSecBaseInfo");
            _ds.Display(fRela, "fRela");
        }

        #endregion
    }
}
