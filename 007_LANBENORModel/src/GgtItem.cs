/*
 * One row of data built from three strings, seven floats, an int and a long, plus a final float.
 * WriteTo writes the twelve fields at tags 0 through 11 in declaration order, ReadFrom decodes the
 * same tags in the same order, and Display prints them in that order. GgtTopTen holds these rows
 * in its vGgtItem list.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GgtItem : ProtocolStruct
    {
        /// <summary>
        /// The strings start empty and the numeric fields start at 0, so an unset row still encodes
        /// every tag.
        /// </summary>
        string _sSecCode = string.Empty;
        string _sCodeName = string.Empty;
        string _sCurrency = string.Empty;
        /// <summary>
        /// The money, close and rate values are single-precision floats, so large amounts keep only
        /// about seven significant digits.
        /// </summary>
        float _fSellMoney = 0;
        float _fBuyMoney = 0;
        float _fAllMoney = 0;
        float _fJMoney = 0;
        float _fClose = 0;
        float _fChgRate = 0;
        int _iRank = 0;
        /// <summary>
        /// The only long field, and it is written and read at tag 10.
        /// </summary>
        long _lPosition = 0;
        float _fPositionInARate = 0;


        public GgtItem()
        {
        }

        public string sSecCode
        {
            get { return _sSecCode; }
            set { _sSecCode = value; }
        }

        public string sCodeName
        {
            get { return _sCodeName; }
            set { _sCodeName = value; }
        }

        public string sCurrency
        {
            get { return _sCurrency; }
            set { _sCurrency = value; }
        }

        public float fSellMoney
        {
            get { return _fSellMoney; }
            set { _fSellMoney = value; }
        }

        public float fBuyMoney
        {
            get { return _fBuyMoney; }
            set { _fBuyMoney = value; }
        }

        public float fAllMoney
        {
            get { return _fAllMoney; }
            set { _fAllMoney = value; }
        }

        public float fJMoney
        {
            get { return _fJMoney; }
            set { _fJMoney = value; }
        }

        public float fClose
        {
            get { return _fClose; }
            set { _fClose = value; }
        }

        public float fChgRate
        {
            get { return _fChgRate; }
            set { _fChgRate = value; }
        }

        public int iRank
        {
            get { return _iRank; }
            set { _iRank = value; }
        }

        public long lPosition
        {
            get { return _lPosition; }
            set { _lPosition = value; }
        }

        public float fPositionInARate
        {
            get { return _fPositionInARate; }
            set { _fPositionInARate = value; }
        }

        /// <summary>
        /// Tags 0 to 11 follow declaration order. Inserting a field in the middle means renumbering
        /// both here and in ReadFrom, or older encoded data decodes into the wrong properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sSecCode, 0);
            _es.Write(sCodeName, 1);
            _es.Write(sCurrency, 2);
            _es.Write(fSellMoney, 3);
            _es.Write(fBuyMoney, 4);
            _es.Write(fAllMoney, 5);
            _es.Write(fJMoney, 6);
            _es.Write(fClose, 7);
            _es.Write(fChgRate, 8);
            _es.Write(iRank, 9);
            _es.Write(lPosition, 10);
            _es.Write(fPositionInARate, 11);
        }

        /// <summary>
        /// Each Read call passes the field's current value, so the field's declared type decides
        /// which Read is used. For example, changing lPosition from long would change how tag 10 is
        /// decoded. All twelve reads pass the flag false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecCode = _is.Read(sSecCode, 0, false);
            sCodeName = _is.Read(sCodeName, 1, false);
            sCurrency = _is.Read(sCurrency, 2, false);
            fSellMoney = _is.Read(fSellMoney, 3, false);
            fBuyMoney = _is.Read(fBuyMoney, 4, false);
            fAllMoney = _is.Read(fAllMoney, 5, false);
            fJMoney = _is.Read(fJMoney, 6, false);
            fClose = _is.Read(fClose, 7, false);
            fChgRate = _is.Read(fChgRate, 8, false);
            iRank = _is.Read(iRank, 9, false);
            lPosition = _is.Read(lPosition, 10, false);
            fPositionInARate = _is.Read(fPositionInARate, 11, false);
        }

        /// <summary>
        /// Display order matches the tag order, so printed output lists fields from tag 0 to tag
        /// 11.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecCode, "sSecCode");
            _ds.Display(sCodeName, "sCodeName");
            _ds.Display(sCurrency, "sCurrency");
            _ds.Display(fSellMoney, "fSellMoney");
            _ds.Display(fBuyMoney, "fBuyMoney");
            _ds.Display(fAllMoney, "fAllMoney");
            _ds.Display(fJMoney, "fJMoney");
            _ds.Display(fClose, "fClose");
            _ds.Display(fChgRate, "fChgRate");
            _ds.Display(iRank, "iRank");
            _ds.Display(lPosition, "lPosition");
            _ds.Display(fPositionInARate, "fPositionInARate");
        }


    } // class GgtItem
}
