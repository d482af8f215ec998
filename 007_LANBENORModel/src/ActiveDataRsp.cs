/*
 * Returns a list of ActiveDataRst results at tag 0 and an int current time at tag 1. The list
 * starts null and moves through the generic list overloads of Write, Read and Display, while the
 * time goes through the int overloads.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActiveDataRsp : ProtocolStruct
    {
        private List<ActiveDataRst> results = null;
        private int nowTime = 0;

        public ActiveDataRsp()
        {
        }

        public List<ActiveDataRst> vtRst
        {
            get { return this.results; }
            set { this.results = value; }
        }
        public int iNowTime
        {
            get { return this.nowTime; }
            set { this.nowTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<ActiveDataRst>(this.vtRst, 0);
            _os.Write(this.iNowTime, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The existing list, null on a new instance, is passed to Read, and the returned list
            // replaces it.
            this.vtRst = _is.Read<ActiveDataRst>(this.vtRst, 0, false);
            this.iNowTime = _is.Read(this.iNowTime, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ActiveDataRst>(this.vtRst, "vtRst");
            _ds.Display(this.iNowTime, "iNowTime");
        }
    }

}
