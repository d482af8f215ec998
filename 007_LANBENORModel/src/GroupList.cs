/*
 * Pairs a numeric group id with a group name and moves both through the protocol streams under
 * tags 0 and 1.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class GroupList : ProtocolStruct
    {
        public GroupList ()
        {
        }
        /// <summary>
        /// Held as a long but written and read with the UInt32 methods. A long holds the whole
        /// unsigned 32-bit range, 0 to 4294967295, so both methods must keep using the UInt32
        /// calls.
        /// </summary>
        long __iGroupId;
        public long iGroupId
        {
            get{return __iGroupId;}
            set
            {
                __iGroupId = value;
            }
        } 

        string __sGroupName = string.Empty;
        public string sGroupName
        {
            get{return __sGroupName;}
            set
            {
                __sGroupName = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.WriteUInt32(iGroupId , 0); 
            _os.Write(sGroupName , 1); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iGroupId = _is.ReadUInt32(iGroupId, 0 , false); 
            sGroupName = _is.Read(sGroupName, 1 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iGroupId, ("iGroupId")); 
            _ds.Display(sGroupName, ("sGroupName")); 
        }
    }
}
