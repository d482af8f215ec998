/*
 * Response message returning a list of TransferLog entries with status and total integers at tags
 * 0, 1 and 2. Its layout matches GetStockTransferRecordRsp field for field apart from the element
 * type, and WriteTo, ReadFrom and Display all follow that tag order.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetTransferLogListRsp : ProtocolStruct
    {

        public GetTransferLogListRsp()
        {
        }

        #region Public properties
        /// <summary>
        /// Null until ReadFrom or a setter assigns a list.
        /// </summary>
        private List<TransferLog> _vItem = null; 
        public List<TransferLog> vItem
        {
            get
            {
                return _vItem;
            }
            set
            {
                _vItem = value;
            }
        }

        private int _iStatus = 0; 
        public int iStatus
        {
            get
            {
                return _iStatus;
            }
            set
            {
                _iStatus = value;
            }
        }

        /// <summary>
        /// Held apart from vItem, so for example a response may carry iTotal 50 with only 10 items;
        /// this class does not relate the two.
        /// </summary>
        private int _iTotal = 0; 
        public int iTotal
        {
            get
            {
                return _iTotal;
            }
            set
            {
                _iTotal = value;
            }
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vItem, 0);
            _os.Write(iStatus, 1);
            _os.Write(iTotal, 2);

        }

        /// <summary>
        /// Reads tags 0, 1 and 2 into vItem, iStatus and iTotal.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vItem = _is.Read(vItem, 0, false);
            iStatus = _is.Read(iStatus, 1, false);
            iTotal = _is.Read(iTotal, 2, false);
       
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.vItem, "vItem");
            _ds.Display(this.iStatus, "iStatus");
            _ds.Display(this.iTotal, "iTotal");
        }
        #endregion
    }
}
