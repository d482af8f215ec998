/*
 * Carries a result code, a list of AdditionDesc entries, an sNextId string and a total count,
 * encoded under tags 0 to 3. ReadFrom reads back those four tags in the same order, and Display
 * prints them. The first two tags have the same layout as AdditionDetailRsp.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionListRsp : ProtocolStruct
    {
        public AdditionListRsp()
        {
        }

        public int iRet
        {
            get
            {
                return this.ret;
            }
            set
            {
                this.ret = value;
            }
        }

        public List<AdditionDesc> vAdditionDesc
        {
            get
            {
                return this.additionDescList;
            }
            set
            {
                this.additionDescList = value;
            }
        }

        public string sNextId
        {
            get
            {
                return this.nextId;
            }
            set
            {
                this.nextId = value;
            }
        }

        /// <summary>
        /// Set separately from vAdditionDesc, and no code here derives it from the list, so it may
        /// differ from vAdditionDesc.Count.
        /// </summary>
        public int iTotalCount
        {
            get
            {
                return this.totalCount;
            }
            set
            {
                this.totalCount = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iRet, 0);
            stream.Write<AdditionDesc>(this.vAdditionDesc, 1);
            stream.Write(this.sNextId, 2);
            stream.Write(this.iTotalCount, 3);
        }

        /// <summary>
        /// Each property is replaced by the value read for its tag. Tags 0 to 3 match WriteTo one
        /// for one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRet = _is.Read(this.iRet, 0, false);
            this.vAdditionDesc = _is.Read<AdditionDesc>(this.vAdditionDesc, 1, false);
            this.sNextId = _is.Read(this.sNextId, 2, false);
            this.iTotalCount = _is.Read(this.iTotalCount, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iRet, l.ej(1628062713));
            displayer.Display<AdditionDesc>(this.vAdditionDesc, l.ej(1628062702));
            displayer.Display(this.sNextId, l.ej(1628062619));
            displayer.Display(this.iTotalCount, l.ej(1628062605));
        }

        private int ret;

        private List<AdditionDesc> additionDescList;

        /// <summary>
        /// nextId is string.Empty, not null, on a new instance; ret and totalCount start at 0 and
        /// the list at null.
        /// </summary>
        private string nextId = string.Empty;

        private int totalCount;
    }
}
