/*
 * Holds one numbered set of sub-card data: a set index, its payload as a raw byte array and that
 * set's version number. WriteTo and ReadFrom move the three values under tags 0, 1 and 2, and
 * Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConfigDetail : ProtocolStruct
    {        
        /// <summary>
        /// 用在查询子卡片数据类型，表示第几套
        /// </summary>
        private int _iType;

        /// <summary>
        /// 用在查询子卡片数据类型，表示第几套的数据 blob方式
        /// </summary>
        private byte[] _vData;

        /// <summary>
        /// 用在查询子卡片数据类型，表示第几套的数据版本号
        /// </summary>
        private int _iVersion;
        
        public ConfigDetail()
        {
        }

        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        } 

        /// <summary>
        /// Returns and stores the array reference itself, with no copy made here. A caller that
        /// changes the returned array changes this struct's payload.
        /// </summary>
        public byte[] vData
        {
            get
            {
                return _vData;
            }
            set
            {
                _vData = value;
            }
        } 

        public int iVersion
        {
            get
            {
                return _iVersion;
            }
            set
            {
                _iVersion = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iType, 0);
            // The byte array goes out under tag 1, between the two integers. It has no
            // initializer, so it is null until assigned or decoded.
            _os.Write(this._vData, 1);
            _os.Write(this._iVersion, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iType = _is.Read(_iType, 0, false);
            this._vData = _is.Read(_vData, 1, false);
            this._iVersion = _is.Read(_iVersion, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iType,"iType");
            _ds.Display(this._vData,"vData");
            _ds.Display(this._iVersion,"iVersion");
        }
    }
}
