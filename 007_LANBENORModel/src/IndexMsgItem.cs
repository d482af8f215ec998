/*
 * Pushed index record made of a security descriptor and three float values, encoded under tags 0
 * to 3 through the protocol streams. ReadFrom reads each field from the tag WriteTo used for it,
 * so the two methods must change together.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 推送指数数据
    ///[protocol]
    /// </summary>
    public sealed class IndexMsgItem : ProtocolStruct
    {
        public IndexMsgItem()
        {
        }

				private SecSimpleDesc _stSec;
				private float _fUpPct;
				private float _fNow;
				private float _fAmout;

        public SecSimpleDesc stSec
        {
            get { return _stSec; }
            set { _stSec = value; }
        }

        public float fUpPct
        {
            get { return _fUpPct; }
            set { _fUpPct = value; }
        }

        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }

        public float fAmout
        {
            get { return _fAmout; }
            set { _fAmout = value; }
        }

        #region ProtocolStructInterface
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream (es);

						_os.Write(stSec, 0);
                        _os.Write(fUpPct, 1);
                        _os.Write(fNow, 2);
                        _os.Write(fAmout, 3);
				}
        
				public override void ReadFrom(ProtocolDecodeStream _is)
        {
						stSec = _is.Read<SecSimpleDesc>(0, false);
                        // Each float read is cast to float to match the property type, while the
                        // struct under tag 0 is read by type through the generic Read.
                        fUpPct = (float)_is.Read(fUpPct, 1, false);
                        fNow = (float)_is.Read(fNow, 2, false);
                        fAmout = (float)_is.Read(fAmout, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

						_ds.Display(stSec, "stSec");
						_ds.Display(fUpPct, "fUpPct");
						_ds.Display(fNow, "fNow");
						_ds.Display(fAmout, "fAmout");
				}
        #endregion
    }
}
