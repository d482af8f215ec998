/*
 * Protocol struct for basic security info: a code, a name and two flags, bSt and bNew. WriteTo and
 * ReadFrom use tags 0 to 3 in that order, and Display prints each value under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockBaseInfo : ProtocolStruct
    {
        /// <summary>
        /// Both flags start false and the strings start empty, so a new object sends false and
        /// empty text until set.
        /// </summary>
        private bool _bSt;
        private bool _bNew;
        private string _sDtSecCode = string.Empty;
        private string _sSecName = string.Empty;
        public StockBaseInfo()
        {
        }

        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }

        public string sSecName
        {
            get
            {
                return _sSecName;
            }
            set
            {
                _sSecName = value;
            }
        }

        public bool bSt
        {
            get
            {
                return _bSt;
            }
            set
            {
                _bSt = value;
            }
        }

        public bool bNew
        {
            get
            {
                return _bNew;
            }
            set
            {
                _bNew = value;
            }
        }


        /// <summary>
        /// Wire order puts the two strings before the two flags, the reverse of the field
        /// declaration order; the tags, kept equal to ReadFrom's, fix that order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(bSt, 2);
            _os.Write(bNew, 3);
        }

        /// <summary>
        /// Each field's current value goes to Read with its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            bSt = _is.Read(bSt, 2, false);
            bNew = _is.Read(bNew, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(bSt, "bSt");
            _ds.Display(bNew, "bNew");
        }
    }
   
}
