/*
 * Builds a request from a UserInfo, two lists of MutilChooseStock conditions and an int iPageNum.
 * WriteTo stores them under tags 0 to 3, and ReadFrom reads the same tags back. The two lists
 * share one element type and differ only by their tags, 1 and 2. Changing a tag in one method but
 * not the other would swap them without any error. Display prints all four in tag order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class MutilChooseStockReq : ProtocolStruct
    {

        /// <summary>
        /// The user info and both lists start as null and stay so until assigned or read.
        /// </summary>
        private UserInfo m_tmpLANBENOR_stUserInfo = null;
        private List<MutilChooseStock> m_tmpLANBENOR_vtMustMutilChooseStock = null;
        private List<MutilChooseStock> m_tmpLANBENOR_vtShouldMutilChooseStock = null;
        private int m_tmpLANBENOR_iPageNum = 0; //翻页页码


        public MutilChooseStockReq()
        {
        }

        public UserInfo stUserInfo { get { return m_tmpLANBENOR_stUserInfo; } set { m_tmpLANBENOR_stUserInfo = value; } }
        public List<MutilChooseStock> vtMustMutilChooseStock { get { return m_tmpLANBENOR_vtMustMutilChooseStock; } set { m_tmpLANBENOR_vtMustMutilChooseStock = value; } }
        public List<MutilChooseStock> vtShouldMutilChooseStock { get { return m_tmpLANBENOR_vtShouldMutilChooseStock; } set { m_tmpLANBENOR_vtShouldMutilChooseStock = value; } }
        public int iPageNum { get { return m_tmpLANBENOR_iPageNum; } set { m_tmpLANBENOR_iPageNum = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The UserInfo object is written under tag 0, ahead of the two condition lists.
            _os.Write(m_tmpLANBENOR_stUserInfo, 0);
            _os.Write<MutilChooseStock>(m_tmpLANBENOR_vtMustMutilChooseStock, 1);
            _os.Write<MutilChooseStock>(m_tmpLANBENOR_vtShouldMutilChooseStock, 2);
            _os.Write(m_tmpLANBENOR_iPageNum, 3);

        }


        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // The UserInfo is read by type and tag alone, without passing the current value in, so
            // the field takes whatever object the stream returns.
            m_tmpLANBENOR_stUserInfo = _is.Read<UserInfo>(0, false);
            // The lists at tags 1 and 2 each replace the field's previous list.
            m_tmpLANBENOR_vtMustMutilChooseStock = _is.Read<MutilChooseStock>(m_tmpLANBENOR_vtMustMutilChooseStock, 1, false);
            m_tmpLANBENOR_vtShouldMutilChooseStock = _is.Read<MutilChooseStock>(m_tmpLANBENOR_vtShouldMutilChooseStock, 2, false);
            m_tmpLANBENOR_iPageNum = _is.Read(m_tmpLANBENOR_iPageNum, 3, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The UserInfo label uses the same protocol_define.E argument as in
            // MutilConditionSearchReq.
            _ds.Display<UserInfo>(m_tmpLANBENOR_stUserInfo, protocol_define.E(1628065617));
            _ds.Display<MutilChooseStock>(m_tmpLANBENOR_vtMustMutilChooseStock, protocol_define.E(1628081594));
            _ds.Display<MutilChooseStock>(m_tmpLANBENOR_vtShouldMutilChooseStock, protocol_define.E(1628081565));
            _ds.Display(m_tmpLANBENOR_iPageNum, protocol_define.E(1628107228));
        }
    }
}
