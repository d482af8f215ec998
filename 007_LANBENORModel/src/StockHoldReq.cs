/*
 * A request holding user info, an app id and one stock code. WriteTo and ReadFrom handle them
 * under tags 0 to 2 in the same order, and Display prints the three in that order.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockHoldReq : ProtocolStruct
    {
        public StockHoldReq()
        {
        }



        /// <summary>
        /// Unlike the strings below, this field has no initialiser and starts null, so WriteTo
        /// passes null under tag 0 if it is never set.
        /// </summary>
        UserInfo _stUserInfo;
        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        }



        string _sAppId = string.Empty;
        public string sAppId
        {
            get
            {
                return _sAppId;
            }
            set
            {
                _sAppId = value;
            }
        }


        string _sDtSecCode = string.Empty;
        /// <summary>
        /// 股票代码
        /// </summary>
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





        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.stUserInfo, 0);
            os.Write(this.sAppId, 1);
            os.Write(this.sDtSecCode, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is read by type with Read<UserInfo>, so its previous value is
            // not passed in. The two strings are read the other way, with the current value passed
            // first.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sAppId = _is.Read(this.sAppId, 1, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 2, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, l.ej(1628065617));
            _ds.Display(sAppId, l.ej(1628065600));
            _ds.Display(sDtSecCode, l.ej(1628065587));
        }
        #endregion
    }
}
