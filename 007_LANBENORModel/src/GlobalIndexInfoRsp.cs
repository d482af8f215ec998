/*
 * A reply structure holding a return code, a return message and a list of GlobalIndexInfo entries,
 * moved through the protocol streams by numbered tag. WriteTo and ReadFrom use the same tag for
 * each field, and Display lists the fields by name in the same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class GlobalIndexInfoRsp : ProtocolStruct
    {
        public GlobalIndexInfoRsp ()
        {
        }
        int __iRetCode;
        public int iRetCode
        {
            get{return __iRetCode;}
            set
            {
                __iRetCode = value;
            }
        } 

        string __sRetMsg = string.Empty;
        public string sRetMsg
        {
            get{return __sRetMsg;}
            set
            {
                __sRetMsg = value;
            }
        } 

        /// <summary>
        /// Stays null until a caller sets it or ReadFrom fills it; nothing here creates an empty
        /// list.
        /// </summary>
        List<GlobalIndexInfo> __vGlobalIndexInfo;
        public List<GlobalIndexInfo> vGlobalIndexInfo
        {
            get{return __vGlobalIndexInfo;}
            set
            {
                __vGlobalIndexInfo = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRetCode , 0); 
            _os.Write(sRetMsg , 1); 
            // The list uses tag 3 in both WriteTo and ReadFrom, and tag 2 is not used by this
            // type, so the tags in the two methods must stay matched when fields are added.
            _os.Write(vGlobalIndexInfo , 3); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0 , false); 
            sRetMsg = _is.Read(sRetMsg, 1 , false); 
            vGlobalIndexInfo = _is.Read(vGlobalIndexInfo, 3 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, ("iRetCode")); 
            _ds.Display(sRetMsg, ("sRetMsg")); 
            _ds.Display(vGlobalIndexInfo, ("vGlobalIndexInfo")); 
        }
    }
}
