/*
 * Request structure with five fields, written and read in tag order 0 to 4. WriteTo and ReadFrom
 * must use the same tag for each field, or a round trip will not restore it. Display prints the
 * fields by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class IndexLimitInfoReq : ProtocolStruct
    {
        public IndexLimitInfoReq()
        {
        }
				
				/// <summary>
				/// These are the values sent when a caller sets nothing: eCalcPeriod 1, bSt and
				/// bNew true, iClose 0 and iInitType 1.
				/// </summary>
				private int _eCalcPeriod = 1;
                private bool _bSt = true;
                private bool _bNew = true;
				private int _iClose;
				private int _iInitType = 1;

        public int eCalcPeriod
        {
            get { return _eCalcPeriod; }
            set { _eCalcPeriod = value; }
        }

        public bool bSt
        {
            get { return _bSt; }
            set { _bSt = value; }
        }

        public bool bNew
        {
            get { return _bNew; }
            set { _bNew = value; }
        }

        public int iClose
        {
            get { return _iClose; }
            set { _iClose = value; }
        }

        public int iInitType
        {
            get { return _iInitType; }
            set { _iInitType = value; }
        }

        #region ProtocolStructInterface
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream (es);

            _os.Write(eCalcPeriod, 0);
						_os.Write(bSt, 1);
						_os.Write(bNew, 2);
						_os.Write(iClose, 3);
						_os.Write(iInitType, 4);
				}
        
				/// <summary>
				/// Each read receives the field's current value, so a newly built request enters
				/// ReadFrom still holding the defaults above.
				/// </summary>
				public override void ReadFrom(ProtocolDecodeStream _is)
        {
						eCalcPeriod = _is.Read(eCalcPeriod, 0, false);
						bSt = _is.Read(bSt, 1, false);
						bNew = _is.Read(bNew, 2, false);
						iClose = _is.Read(iClose, 3, false);
						iInitType = _is.Read(iInitType, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

						_ds.Display(eCalcPeriod, "eCalcPeriod");
						_ds.Display(bSt, "bSt");
						_ds.Display(bNew, "bNew");
						_ds.Display(iClose, "iClose");
						_ds.Display(iInitType, "iInitType");
				}
        #endregion
    }
}
