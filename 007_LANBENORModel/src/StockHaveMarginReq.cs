/*
 * Sends the caller's UserInfo with a list of stock codes under tags 0 and 1, reads them back by
 * the same tags, and prints both through a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockHaveMarginReq : ProtocolStruct
    {
        public StockHaveMarginReq()
        {
        }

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


        List<string> _vtDtSecCode;
        /// <summary>
        /// 股票代码
        /// </summary>
        public List<string> vtDtSecCode
        {
            get
            {
                return _vtDtSecCode;
            }
            set
            {
                _vtDtSecCode = value;
            }
        }

        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.stUserInfo, 0);
            os.Write(this.vtDtSecCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is read by type through Read<UserInfo> rather than by passing in
            // the current value, as the list below is; the property takes whatever that call
            // returns.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.vtDtSecCode = _is.Read(this.vtDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, l.ej(1628065617));
            _ds.Display(vtDtSecCode, l.ej(1628071090));
        }
        #endregion
    }
}
