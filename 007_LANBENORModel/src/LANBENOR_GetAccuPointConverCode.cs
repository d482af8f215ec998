using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Encodes and decodes a request for conversion codes and the list of code strings returned.
    /// The request carries user info and an account ticket as nested structs at tags 0 and 1, then
    /// seven scalar fields at tags 2 to 8, and its WriteTo, ReadFrom and Display walk them in that
    /// same order. Two fields start at non-zero values, and ReadFrom hands each scalar field's
    /// current value to Read alongside its tag.
    /// </summary>
    public sealed class GetAccuPointConverCodeReq : ProtocolStruct
    {
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        private UserInfo _stUserInfo;
        public AccountTicket stAccountTicket { get { return _stAccountTicket; } set { _stAccountTicket = value; } }
        private AccountTicket _stAccountTicket;
        public int iCodeType { get { return _iCodeType; } set { _iCodeType = value; } }
        /// <summary>
        /// Starts at 2, so a request built without setting iCodeType writes 2 at tag 2 rather than
        /// 0.
        /// </summary>
        private int _iCodeType = 2;
        public int iSubjectType { get { return _iSubjectType; } set { _iSubjectType = value; } }
        private int _iSubjectType;
        public int iOpenNumber { get { return _iOpenNumber; } set { _iOpenNumber = value; } }
        private int _iOpenNumber;
        public int iOpenUnit { get { return _iOpenUnit; } set { _iOpenUnit = value; } }
        private int _iOpenUnit;
        public string sDesc { get { return _sDesc; } set { _sDesc = value; } }
        private string _sDesc = string.Empty;
        public int iSize { get { return _iSize; } set { _iSize = value; } }
        /// <summary>
        /// Starts at 20; likewise a request that leaves iSize alone writes 20 at tag 7.
        /// </summary>
        private int _iSize = 20;
        public Int64 lInvalidTimeStamp { get { return _lInvalidTimeStamp; } set { _lInvalidTimeStamp = value; } }
        /// <summary>
        /// A 64-bit value at tag 8 that starts at 0 on a new request.
        /// </summary>
        private Int64 _lInvalidTimeStamp;

        public GetAccuPointConverCodeReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.iCodeType, 2);
            _os.Write(this.iSubjectType, 3);
            _os.Write(this.iOpenNumber, 4);
            _os.Write(this.iOpenUnit, 5);
            _os.Write(this.sDesc, 6);
            _os.Write(this.iSize, 7);
            _os.Write(this.lInvalidTimeStamp, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested structs are read by type only, so any stUserInfo or stAccountTicket set
            // before ReadFrom is overwritten by the decoded result.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            // Unlike the structs, each scalar read receives the field's current value, for example
            // 2 for iCodeType and 20 for iSize on a fresh object.
            this.iCodeType = _is.Read(this.iCodeType, 2, false);
            this.iSubjectType = _is.Read(this.iSubjectType, 3, false);
            this.iOpenNumber = _is.Read(this.iOpenNumber, 4, false);
            this.iOpenUnit = _is.Read(this.iOpenUnit, 5, false);
            this.sDesc = _is.Read(this.sDesc, 6, false);
            this.iSize = _is.Read(this.iSize, 7, false);
            this.lInvalidTimeStamp = _is.Read(this.lInvalidTimeStamp, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iCodeType, "iCodeType");
            _ds.Display(this.iSubjectType, "iSubjectType");
            _ds.Display(this.iOpenNumber, "iOpenNumber");
            _ds.Display(this.iOpenUnit, "iOpenUnit");
            _ds.Display(this.sDesc, "sDesc");
            _ds.Display(this.iSize, "iSize");
            _ds.Display(this.lInvalidTimeStamp, "lInvalidTimeStamp");
        }
    }

    public sealed class GetAccuPointConverCodeRsp : ProtocolStruct
    {
        public List<string> vConversionCode { get { return _vConversionCode; } set { _vConversionCode = value; } }
        /// <summary>
        /// Starts null with no initializer and stays null until assigned, directly or by ReadFrom.
        /// </summary>
        private List<string> _vConversionCode;

        public GetAccuPointConverCodeRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vConversionCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vConversionCode = _is.Read(this.vConversionCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vConversionCode, "vConversionCode");
        }
    }

}
