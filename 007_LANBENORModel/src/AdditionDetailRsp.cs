/*
 * Holds a result code and a list of AdditionDesc entries. WriteTo encodes them as tags 0 and 1,
 * ReadFrom decodes the same tags, and Display prints both in that order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionDetailRsp : ProtocolStruct
    {
        public AdditionDetailRsp()
        {
        }

        /// <summary>
        /// Starts at 0 on a new instance; ReadFrom overwrites it with the value decoded at tag 0.
        /// </summary>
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

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iRet, 0);
            stream.Write<AdditionDesc>(this.vAdditionDesc, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each property is replaced by what Read returns for its tag. The tag pairs 0 and 1
            // match WriteTo, which keeps a write-then-read round trip aligned field by field.
            this.iRet = _is.Read(this.iRet, 0, false);
            this.vAdditionDesc = _is.Read<AdditionDesc>(this.vAdditionDesc, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iRet, l.ej(1628062713));
            displayer.Display<AdditionDesc>(this.vAdditionDesc, l.ej(1628062702));
        }

        private int ret;

        private List<AdditionDesc> additionDescList;
    }
}
