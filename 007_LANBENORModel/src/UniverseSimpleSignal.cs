/*
 * A five-field signal record: two strings, two ints and a float, written under tags 0 to 4, read
 * back under the same tags and printed by label. The class is also typed as ISignalProperty
 * besides ProtocolStruct. It shares field names with UniverseSignal but numbers them differently,
 * so the two encodings are not interchangeable.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class UniverseSimpleSignal : ProtocolStruct, ISignalProperty
    {
        /// <summary>
        /// Strings start empty rather than null; the ints and the float start at zero.
        /// </summary>
        private string _sSecCode = "";
        private string _sSecName = "";
        private int _iType;
        private int _iDate;
        private float _fProfitRatio;
        public UniverseSimpleSignal()
        {
        }

        public string sSecCode
        {
            get
            {
                return this._sSecCode;
            }
            set
            {
                this._sSecCode = value;
            }
        }
        public string sSecName
        {
            get
            {
                return this._sSecName;
            }
            set
            {
                this._sSecName = value;
            }
        }
        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
            }
        }
        public int iDate
        {
            get
            {
                return this._iDate;
            }
            set
            {
                this._iDate = value;
            }
        }
        public float fProfitRatio
        {
            get
            {
                return this._fProfitRatio;
            }
            set
            {
                this._fProfitRatio = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Here iType is tag 2, iDate tag 3 and fProfitRatio tag 4. In UniverseSignal the same
            // names use tags 9, 8 and 5, so data written by one class cannot be read as the other.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._sSecCode, 0);
            os.Write(this._sSecName, 1);
            os.Write(this._iType, 2);
            os.Write(this._iDate, 3);
            os.Write(this._fProfitRatio, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read hands the current value to Read and stores the result, in the same tag
            // order WriteTo uses.
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            this._iType = _is.Read(this._iType, 2, false);
            this._iDate = _is.Read(this._iDate, 3, false);
            this._fProfitRatio = _is.Read(this._fProfitRatio, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, "sSecCode");
            _ds.Display(this._sSecName, "sSecName");
            _ds.Display(this._iType, "iType");
            _ds.Display(this._iDate, "iDate");
            _ds.Display(this._fProfitRatio, "fProfitRatio");
        }
    }
}
