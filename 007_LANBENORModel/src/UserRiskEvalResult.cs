/*
 * Carries a risk evaluation outcome as a protocol struct. It holds a subject risk level with its
 * description, a user risk type as both an int and a string, an evaluation text, a nested
 * PayUserAddAgreement and a list of RiskMatchResult. WriteTo, ReadFrom and Display visit these
 * seven fields in the same order. Tags 0 to 6 pair each field between writing and reading.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserRiskEvalResult : ProtocolStruct
    {
        public UserRiskEvalResult()
        {
        }
        int _iSubjectRiskLevel = 0;
        public int iSubjectRiskLevel
        {
            get {return _iSubjectRiskLevel;}
            set { _iSubjectRiskLevel = value; }
        }
        string _sSubjectRiskDesc = string.Empty;
        public string sSubjectRiskDesc
        {
            get {return _sSubjectRiskDesc;}
            set { _sSubjectRiskDesc = value; }
        }
        /// <summary>
        /// The user risk type has two fields, an int under tag 2 and a string under tag 3. The code
        /// keeps no link between them, so each one must be set on its own.
        /// </summary>
        int _iUserRiskType = 0;
        public int iUserRiskType
        {
            get {return _iUserRiskType;}
            set { _iUserRiskType = value; }
        }
        string _sUserRiskType = string.Empty;
        public string sUserRiskType
        {
            get {return _sUserRiskType;}
            set { _sUserRiskType = value; }
        }
        string _sEvalResult = string.Empty;
        public string sEvalResult
        {
            get {return _sEvalResult;}
            set { _sEvalResult = value; }
        }
        /// <summary>
        /// Starts null. ReadFrom fills it through the generic Read&lt;PayUserAddAgreement&gt;(5,
        /// false), the form this code uses for single nested structs.
        /// </summary>
        PayUserAddAgreement _stAddAgreement = null;
        public PayUserAddAgreement stAddAgreement
        {
            get {return _stAddAgreement;}
            set { _stAddAgreement = value; }
        }
        /// <summary>
        /// Also null by default. Unlike the nested struct, it is read through the non-generic Read
        /// with the current list passed in, and displayed with Display&lt;RiskMatchResult&gt;.
        /// </summary>
        List<RiskMatchResult> _vMatchResult = null;
        public List<RiskMatchResult> vMatchResult
        {
            get {return _vMatchResult;}
            set { _vMatchResult = value; }
        }

        /// <summary>
        /// Wraps es in a new encode stream before writing all seven fields under their tags.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._iSubjectRiskLevel, 0);
            _os_.Write(this._sSubjectRiskDesc, 1);
            _os_.Write(this._iUserRiskType, 2);
            _os_.Write(this._sUserRiskType, 3);
            _os_.Write(this._sEvalResult, 4);
            _os_.Write(this._stAddAgreement, 5);
            _os_.Write(this._vMatchResult, 6);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSubjectRiskLevel = _is.Read(iSubjectRiskLevel, 0, false);
            sSubjectRiskDesc = _is.Read(sSubjectRiskDesc, 1, false);
            iUserRiskType = _is.Read(iUserRiskType, 2, false);
            sUserRiskType = _is.Read(sUserRiskType, 3, false);
            sEvalResult = _is.Read(sEvalResult, 4, false);
            stAddAgreement = _is.Read<PayUserAddAgreement>(5, false);
            vMatchResult = _is.Read(vMatchResult, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iSubjectRiskLevel, "iSubjectRiskLevel");
            _ds_.Display(_sSubjectRiskDesc, "sSubjectRiskDesc");
            _ds_.Display(_iUserRiskType, "iUserRiskType");
            _ds_.Display(_sUserRiskType, "sUserRiskType");
            _ds_.Display(_sEvalResult, "sEvalResult");
            _ds_.Display<PayUserAddAgreement>(_stAddAgreement, "stAddAgreement");
            _ds_.Display<RiskMatchResult>(_vMatchResult, "vMatchResult");
        }
    }
}
