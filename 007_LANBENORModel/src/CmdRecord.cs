/*
 * Records a command id, a total count, a first time and a list of last times, and moves them
 * through the protocol streams under tags 0 to 3. The list is the only collection field. It is
 * written, read and displayed with the int type argument, which names its element type.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CmdRecord : ProtocolStruct
    {
        int m_iCmdID;
        int m_iTotalCount;
        int m_iFirstTime;
        /// <summary>
        /// Unlike the three ints, the list has no initializer, so it is null on a fresh instance
        /// until it is set or read.
        /// </summary>
        List<int> m_vecLastTimeList;

        public int iCmdID
        {
            get
            {
                return m_iCmdID;
            }
            set
            {
                m_iCmdID = value;
            }
        }

        public int iTotalCount
        {
            get
            {
                return m_iTotalCount;
            }
            set
            {
                m_iTotalCount = value;
            }
        }

        public int iFirstTime
        {
            get
            {
                return m_iFirstTime;
            }
            set
            {
                m_iFirstTime = value;
            }
        }

        public List<int> vecLastTimeList
        {
            get
            {
                return m_vecLastTimeList;
            }
            set
            {
                m_vecLastTimeList = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.iCmdID, 0);
            _os.Write(this.iTotalCount, 1);
            _os.Write(this.iFirstTime, 2);
            // The type argument int gives the element type of the list at tag 3. ReadFrom uses the
            // same argument to get a List<int> back.
            _os.Write<int>(this.vecLastTimeList, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iCmdID = _is.Read<int>(this.iCmdID, 0, false);
            this.iTotalCount = _is.Read<int>(this.iTotalCount, 1, false);
            this.iFirstTime = _is.Read<int>(this.iFirstTime, 2, false);
            // The read returns the list to store, with the current list passed in alongside the
            // tag.
            this.vecLastTimeList = _is.Read<int>(this.vecLastTimeList, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iCmdID, "iCmdID");
            _ds.Display(this.iTotalCount, "iTotalCount");
            _ds.Display(this.iFirstTime, "iFirstTime");
            _ds.Display<int>(this.vecLastTimeList, "vecLastTimeList");
        }
    }
}
