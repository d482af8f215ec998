/*
 * Pairs an integer iRet with a list of SecInfo results as a protocol struct, written and read
 * under tags 0 and 1 and printed by Display in that same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecResult : ProtocolStruct
    {
        int _iRet;

        /// <summary>
        /// Null until the property or ReadFrom assigns it; WriteTo and Display pass it on as it is.
        /// </summary>
        List<SecInfo> _vtSecInfoResultItem;

        public SecResult()
        {
        }
        
        public int iRet { get => _iRet; set => _iRet = value; }
        
        public List<SecInfo> vtSecInfoResultItem { get => _vtSecInfoResultItem; set => _vtSecInfoResultItem = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iRet, 0);
            _os.Write(vtSecInfoResultItem, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRet = _is.Read(iRet, 0, false);
            vtSecInfoResultItem = _is.Read(vtSecInfoResultItem, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iRet, nameof(iRet));
            _ds.Display(vtSecInfoResultItem, nameof(vtSecInfoResultItem));
        }
    }
}
