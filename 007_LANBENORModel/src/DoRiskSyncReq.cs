/*
 * Sends a risk-disclosure sync request made up of the caller's UserInfo, an AccountTicket, a
 * sync-type code, a raw byte payload and an evaluation-type code. WriteTo writes them under tags 0
 * to 4, ReadFrom reads them under the same tags, and Display prints each one. To this class the
 * payload is opaque bytes: it neither builds nor interprets them.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 风险告知书同步 同步账号 , 一定要是当前账号[VIP验证修改]
    /// </summary>
    public sealed class DoRiskSyncReq : ProtocolStruct
    {
        public DoRiskSyncReq()
        {
        }
        private UserInfo stUserInfo_;
        /// <summary>
        /// (用户信息)
        /// <br>Type: UserInfo</br>
        /// <br>Null: false</br>
        /// </summary>
        public UserInfo stUserInfo
        {
            get
            {
                return stUserInfo_;
            }
            set
            {
                stUserInfo_ = value;
            }
        }

        private AccountTicket stAccountTicket_;
        /// <summary>
        /// (账户信息)
        /// <br>Type: AccountTicket</br>
        /// <br>Null: false</br>
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get
            {
                return stAccountTicket_;
            }
            set
            {
                stAccountTicket_ = value;
            }
        }

        /// <summary>
        /// A plain int, so any code is accepted here; it is 0 when never set, which is the first
        /// type in the list above.
        /// </summary>
        private int iSyncType_;
        /// <summary>
        /// (告知书同步类型 0-同步签署 1-同步展示 2-删除同步数据 3-查询同步数据)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iSyncType
        {
            get
            {
                return iSyncType_;
            }
            set
            {
                iSyncType_ = value;
            }
        }

        /// <summary>
        /// A byte array that stands for the wire vector of char; it starts null and is set only by
        /// a caller or by ReadFrom.
        /// </summary>
        private byte[] vData_;
        /// <summary>
        /// (告知书敏感数据 交互协议)
        /// <br>Type: vector&lt;char&gt;</br>
        /// <br>Null: false</br>
        /// </summary>
        public byte[] vData
        {
            get
            {
                return vData_;
            }
            set
            {
                vData_ = value;
            }
        }

        /// <summary>
        /// Defaults to 0 when the caller leaves it unset.
        /// </summary>
        private int iEvalType_;
        /// <summary>
        /// (测评类型, 0-原有测评 1-新版测评)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iEvalType
        {
            get
            {
                return iEvalType_;
            }
            set
            {
                iEvalType_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iSyncType, 2);
            // The byte array is written with the same Write call pattern as the scalar fields,
            // keyed by tag 3.
            _os.Write(vData, 3);
            _os.Write(iEvalType, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iSyncType = _is.Read(iSyncType, 2, false);
            // The current array is passed into the read, and the returned array replaces it.
            vData = _is.Read(vData, 3, false);
            iEvalType = _is.Read(iEvalType, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, @"stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, @"stAccountTicket");
            _ds.Display(iSyncType, @"iSyncType");
            _ds.Display(vData, @"vData");
            _ds.Display(iEvalType, @"iEvalType");
        }
    }
}
