/*
 * Bundles a list of TradeNoteBase records at tag 0 with an int version at tag 1 for encoding,
 * decoding and display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TradeNoteInfoList : ProtocolStruct
    {
        /// <summary>
        /// Neither auto-property has an initializer, so the list is null and the version 0 until
        /// set or decoded.
        /// </summary>
        public List<TradeNoteBase> vTradeNoteBase { set; get; }
        public int iVersion { set; get; }
        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(vTradeNoteBase, 0);
            _os.Write(iVersion, 1);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // The current list is passed into Read at tag 0 and replaced by the result. Each
            // element is decoded by TradeNoteBase.ReadFrom.
            vTradeNoteBase = _is.Read(vTradeNoteBase, 0, false);
            iVersion = _is.Read(iVersion, 1, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level)
        {

            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vTradeNoteBase, "vTradeNoteBase");
            _ds.Display(iVersion, "iVersion");

        }

        #endregion


    }
}
