/*
 * Pairs a security code with one generated value, held both as a float and as a string, and
 * serialises them under tags 0, 1 and 2. ReadFrom mirrors WriteTo tag for tag, and Display lists
 * the three fields by name. SortGenDataRsp carries a list of these entries.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class SortGenData : ProtocolStruct
    {

        public SortGenData()
        {
        }

        private string _sDtSecCode = string.Empty;
        
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        /// <summary>
        /// _fGenData starts at 0 while both strings start empty; nothing here keeps the float and
        /// the string in step, so callers set each one.
        /// </summary>
        private float _fGenData;
        
        public float fGenData
        {
            get { return _fGenData; }
            set { _fGenData = value; }
        }

        private string _sGenData = string.Empty;
        
        public string sGenData
        {
            get { return _sGenData; }
            set { _sGenData = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(sDtSecCode, 0);
            _es.Write(fGenData, 1);
            _es.Write(sGenData, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tags 0 to 2 must stay identical to those in WriteTo.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fGenData = _is.Read(fGenData, 1, false);
            sGenData = _is.Read(sGenData, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(fGenData, "fGenData");
            _ds.Display(sGenData, "sGenData");
        }
    }
}
