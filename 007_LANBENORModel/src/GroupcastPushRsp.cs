/*
 * A reply holding a single integer result, iRet, sent and read under tag 0 and shown by name in
 * Display. It starts at 0 until set or read.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class GroupcastPushRsp : ProtocolStruct
    {
        public GroupcastPushRsp ()
        {
        }
        int __iRet;
        public int iRet
        {
            get{return __iRet;}
            set
            {
                __iRet = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRet , 0); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The only field, so a new field would need a tag other than 0 in both WriteTo and
            // ReadFrom.
            iRet = _is.Read(iRet, 0 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRet, ("iRet")); 
        }
    }
}
