/*
 * Carries seventeen fields: nine strings, six floats, one long and a list of LotNumResult records.
 * WriteTo encodes them under tags 0 to 16, ReadFrom decodes each tag back into its property, and
 * Display prints them by name in that order. The three methods are kept in step field by field, so
 * a change to one field's tag or type has to be made in all three.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecIPODetailInfo : ProtocolStruct
    {

        /// <summary>
        /// Strings start as string.Empty, while the list at the end has no initializer and starts
        /// as null.
        /// </summary>
        string _sDtSecCode = string.Empty;

        string _sSecName = string.Empty;

        string _sIPOCode = string.Empty;

        string _sIPODate = string.Empty;

        string _sLotDeclDate = string.Empty;

        float _fAplRatio;

        string _sListDate = string.Empty;

        float _fIssPrice;

        float _fPerCeil;

        /// <summary>
        /// _fShareNum is a long despite sharing the f prefix of the float fields. Changing its type
        /// changes which Write and Read overloads handle tag 9.
        /// </summary>
        long _fShareNum;

        /// <summary>
        /// _fOnlineShareNum, by contrast, is a float.
        /// </summary>
        float _fOnlineShareNum;

        float _fAplCeil;

        float _fAplFundCeil;

        /// <summary>
        /// sCompanyDesc and sMainBusi are free-text strings, and this class sets no length limit on
        /// them.
        /// </summary>
        string _sCompanyDesc = string.Empty;

        string _sMainBusi = string.Empty;

        string _sLotResPubDay = string.Empty;

        List<LotNumResult> _vLotNumResult;
        public SecIPODetailInfo()
        {
        }

        /// <summary>
        /// Properties are plain pass-throughs to their fields with no checks.
        /// </summary>
        public string sDtSecCode { get => _sDtSecCode; set => _sDtSecCode = value; }

        public string sSecName { get => _sSecName; set => _sSecName = value; }

        public string sIPOCode { get => _sIPOCode; set => _sIPOCode = value; }

        public string sIPODate { get => _sIPODate; set => _sIPODate = value; }

        public string sLotDeclDate { get => _sLotDeclDate; set => _sLotDeclDate = value; }

        public float fAplRatio { get => _fAplRatio; set => _fAplRatio = value; }

        public string sListDate { get => _sListDate; set => _sListDate = value; }

        public float fIssPrice { get => _fIssPrice; set => _fIssPrice = value; }

        public float fPerCeil { get => _fPerCeil; set => _fPerCeil = value; }

        public long fShareNum { get => _fShareNum; set => _fShareNum = value; }

        public float fOnlineShareNum { get => _fOnlineShareNum; set => _fOnlineShareNum = value; }

        public float fAplCeil { get => _fAplCeil; set => _fAplCeil = value; }

        public float fAplFundCeil { get => _fAplFundCeil; set => _fAplFundCeil = value; }

        public string sCompanyDesc { get => _sCompanyDesc; set => _sCompanyDesc = value; }

        public string sMainBusi { get => _sMainBusi; set => _sMainBusi = value; }

        public string sLotResPubDay { get => _sLotResPubDay; set => _sLotResPubDay = value; }

        public List<LotNumResult> vLotNumResult { get => _vLotNumResult; set => _vLotNumResult = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            // Tag numbers are local to this class. Fields with the same names carry different tags
            // than in SecIPOBasicInfo: sIPOCode, for example, is tag 1 there and tag 2 here.
            writer.Write(sDtSecCode, 0);
            writer.Write(sSecName, 1);
            writer.Write(sIPOCode, 2);
            writer.Write(sIPODate, 3);
            writer.Write(sLotDeclDate, 4);
            writer.Write(fAplRatio, 5);
            writer.Write(sListDate, 6);
            writer.Write(fIssPrice, 7);
            writer.Write(fPerCeil, 8);
            // fShareNum goes through the long overload at tag 9.
            writer.Write(fShareNum, 9);
            writer.Write(fOnlineShareNum, 10);
            writer.Write(fAplCeil, 11);
            writer.Write(fAplFundCeil, 12);
            writer.Write(sCompanyDesc, 13);
            writer.Write(sMainBusi, 14);
            writer.Write(sLotResPubDay, 15);
            // The ICollection cast selects the collection overload for the list at tag 16.
            writer.Write((ICollection<LotNumResult>)vLotNumResult, 16);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads mirror WriteTo, using the same tags 0 to 16 in the same order, each passing
            // the current value and storing the result.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            sIPOCode = _is.Read(sIPOCode, 2, false);
            sIPODate = _is.Read(sIPODate, 3, false);
            sLotDeclDate = _is.Read(sLotDeclDate, 4, false);
            fAplRatio = _is.Read(fAplRatio, 5, false);
            sListDate = _is.Read(sListDate, 6, false);
            fIssPrice = _is.Read(fIssPrice, 7, false);
            fPerCeil = _is.Read(fPerCeil, 8, false);
            // The long argument fixes the type this read returns.
            fShareNum = _is.Read(fShareNum, 9, false);
            fOnlineShareNum = _is.Read(fOnlineShareNum, 10, false);
            fAplCeil = _is.Read(fAplCeil, 11, false);
            fAplFundCeil = _is.Read(fAplFundCeil, 12, false);
            sCompanyDesc = _is.Read(sCompanyDesc, 13, false);
            sMainBusi = _is.Read(sMainBusi, 14, false);
            sLotResPubDay = _is.Read(sLotResPubDay, 15, false);
            // vLotNumResult takes whatever list the reader returns for tag 16.
            vLotNumResult = _is.Read<LotNumResult>(vLotNumResult, 16, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            // Output follows tag order, one labelled entry per field, ending with the LotNumResult
            // list.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(sIPOCode, "sIPOCode");
            _ds.Display(sIPODate, "sIPODate");
            _ds.Display(sLotDeclDate, "sLotDeclDate");
            _ds.Display(fAplRatio, "fAplRatio");
            _ds.Display(sListDate, "sListDate");
            _ds.Display(fIssPrice, "fIssPrice");
            _ds.Display(fPerCeil, "fPerCeil");
            _ds.Display(fShareNum, "fShareNum");
            _ds.Display(fOnlineShareNum, "fOnlineShareNum");
            _ds.Display(fAplCeil, "fAplCeil");
            _ds.Display(fAplFundCeil, "fAplFundCeil");
            _ds.Display(sCompanyDesc, "sCompanyDesc");
            _ds.Display(sMainBusi, "sMainBusi");
            _ds.Display(sLotResPubDay, "sLotResPubDay");
            _ds.Display<LotNumResult>(vLotNumResult, "vLotNumResult");
        }
    };
}
