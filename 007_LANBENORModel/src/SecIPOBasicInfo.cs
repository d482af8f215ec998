/*
 * Carries nineteen fields: several strings, float figures, int values and a list of LotNumResult
 * records. WriteTo encodes them under tags 0 to 18 in declaration order, ReadFrom decodes each tag
 * into its property, and Display prints them under their names in the same order. The three
 * methods must stay aligned field by field, because the tag is the only link between an encoded
 * value and its property.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecIPOBasicInfo : ProtocolStruct
    {
        /// <summary>
        /// eStatus is a plain int, so any integer passes through encoding and decoding with no
        /// range check.
        /// </summary>
        int _eStatus;

        /// <summary>
        /// String fields start as string.Empty rather than null, so WriteTo and Display see an
        /// empty string for an unset value.
        /// </summary>
        string _sIPOCode = string.Empty;

        string _sDtSecCode = string.Empty;

        string _sSecName = string.Empty;

        float _fIssPrice;

        float _fAplCeil;

        float _fPerCeil;

        float _fAplRatio;

        /// <summary>
        /// Dates are held as strings, and this class does no parsing or format check on them.
        /// </summary>
        string _sListDate = string.Empty;

        float _fChangePct;

        string _sIPODate = string.Empty;

        string _sLotNumberDate = string.Empty;

        string _sPayInDate = string.Empty;

        string _sLotResPubDay = string.Empty;

        /// <summary>
        /// Unlike the strings, the list has no initializer and is null until it is assigned or
        /// decoded.
        /// </summary>
        List<LotNumResult> _vLotNumResult;

        /// <summary>
        /// Like eStatus, eMarketType is a plain int on the wire.
        /// </summary>
        int _eMarketType;

        float _fIncomePerSign;

        int _iTopIncreaseDay;

        int _iIncreseStatus;

        public SecIPOBasicInfo()
        {
        }

        /// <summary>
        /// Each property is a bare get/set over its field with no validation, so a value set here
        /// is encoded unchanged.
        /// </summary>
        public int eStatus { get => _eStatus; set => _eStatus = value; }

        public string sIPOCode { get => _sIPOCode; set => _sIPOCode = value; }

        public string sDtSecCode { get => _sDtSecCode; set => _sDtSecCode = value; }

        public string sSecName { get => _sSecName; set => _sSecName = value; }

        public float fIssPrice { get => _fIssPrice; set => _fIssPrice = value; }

        public float fAplCeil { get => _fAplCeil; set => _fAplCeil = value; }

        public float fPerCeil { get => _fPerCeil; set => _fPerCeil = value; }

        public float fAplRatio { get => _fAplRatio; set => _fAplRatio = value; }

        public string sListDate { get => _sListDate; set => _sListDate = value; }

        public float fChangePct { get => _fChangePct; set => _fChangePct = value; }

        public string sIPODate { get => _sIPODate; set => _sIPODate = value; }

        public string sLotNumberDate { get => _sLotNumberDate; set => _sLotNumberDate = value; }

        public string sPayInDate { get => _sPayInDate; set => _sPayInDate = value; }

        public string sLotResPubDay { get => _sLotResPubDay; set => _sLotResPubDay = value; }

        public List<LotNumResult> vLotNumResult { get => _vLotNumResult; set => _vLotNumResult = value; }

        public int eMarketType { get => _eMarketType; set => _eMarketType = value; }

        public float fIncomePerSign { get => _fIncomePerSign; set => _fIncomePerSign = value; }

        public int iTopIncreaseDay { get => _iTopIncreaseDay; set => _iTopIncreaseDay = value; }

        public int iIncreseStatus { get => _iIncreseStatus; set => _iIncreseStatus = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            // Tag numbers follow declaration order, 0 through 18. Adding a field means giving it
            // an unused tag in both WriteTo and ReadFrom.
            writer.Write(eStatus, 0);
            writer.Write(sIPOCode, 1);
            writer.Write(sDtSecCode, 2);
            writer.Write(sSecName, 3);
            writer.Write(fIssPrice, 4);
            writer.Write(fAplCeil, 5);
            writer.Write(fPerCeil, 6);
            writer.Write(fAplRatio, 7);
            writer.Write(sListDate, 8);
            writer.Write(fChangePct, 9);
            writer.Write(sIPODate, 10);
            writer.Write(sLotNumberDate, 11);
            writer.Write(sPayInDate, 12);
            writer.Write(sLotResPubDay, 13);
            // The ICollection cast routes the list to the collection overload at tag 14.
            writer.Write((ICollection<LotNumResult>)vLotNumResult, 14);
            writer.Write(eMarketType, 15);
            writer.Write(fIncomePerSign, 16);
            writer.Write(iTopIncreaseDay, 17);
            writer.Write(iIncreseStatus, 18);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current value and assigns the result back, in the same tag
            // order that WriteTo used.
            eStatus = _is.Read(eStatus, 0, false);
            sIPOCode = _is.Read(sIPOCode, 1, false);
            sDtSecCode = _is.Read(sDtSecCode, 2, false);
            sSecName = _is.Read(sSecName, 3, false);
            fIssPrice = _is.Read(fIssPrice, 4, false);
            fAplCeil = _is.Read(fAplCeil, 5, false);
            fPerCeil = _is.Read(fPerCeil, 6, false);
            fAplRatio = _is.Read(fAplRatio, 7, false);
            sListDate = _is.Read(sListDate, 8, false);
            fChangePct = _is.Read(fChangePct, 9, false);
            sIPODate = _is.Read(sIPODate, 10, false);
            sLotNumberDate = _is.Read(sLotNumberDate, 11, false);
            sPayInDate = _is.Read(sPayInDate, 12, false);
            sLotResPubDay = _is.Read(sLotResPubDay, 13, false);
            // The result is assigned to vLotNumResult, so the property holds whatever list the
            // reader returns for tag 14.
            vLotNumResult = _is.Read<LotNumResult>(vLotNumResult, 14, false);
            eMarketType = _is.Read(eMarketType, 15, false);
            fIncomePerSign = _is.Read(fIncomePerSign, 16, false);
            iTopIncreaseDay = _is.Read(iTopIncreaseDay, 17, false);
            // iIncreseStatus is read last at tag 18, matching its place in WriteTo.
            iIncreseStatus = _is.Read(iIncreseStatus, 18, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            // Display emits all nineteen fields, the list included, each labelled with its
            // property name.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eStatus, "eStatus");
            _ds.Display(sIPOCode, "sIPOCode");
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(fIssPrice, "fIssPrice");
            _ds.Display(fAplCeil, "fAplCeil");
            _ds.Display(fPerCeil, "fPerCeil");
            _ds.Display(fAplRatio, "fAplRatio");
            _ds.Display(sListDate, "sListDate");
            _ds.Display(fChangePct, "fChangePct");
            _ds.Display(sIPODate, "sIPODate");
            _ds.Display(sLotNumberDate, "sLotNumberDate");
            _ds.Display(sPayInDate, "sPayInDate");
            _ds.Display(sLotResPubDay, "sLotResPubDay");
            _ds.Display<LotNumResult>(vLotNumResult, "vLotNumResult");
            _ds.Display(eMarketType, "eMarketType");
            _ds.Display(fIncomePerSign, "fIncomePerSign");
            _ds.Display(iTopIncreaseDay, "iTopIncreaseDay");
            _ds.Display(iIncreseStatus, "iIncreseStatus");
        }
    };
}
