/*
 * A request carrying one PushData payload and a list of tag strings under tags 0 and 1, with
 * matching WriteTo, ReadFrom and Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class GroupcastPushReq : ProtocolStruct
    {
        public GroupcastPushReq ()
        {
        }
        /// <summary>
        /// Null until set or filled by ReadFrom.
        /// </summary>
        PushData __stPushData;
        public PushData stPushData
        {
            get{return __stPushData;}
            set
            {
                __stPushData = value;
            }
        } 

        List<string> __vTags;
        public List<string> vTags
        {
            get{return __vTags;}
            set
            {
                __vTags = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stPushData , 0); 
            _os.Write(vTags , 1); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested PushData is read with the generic Read<PushData> overload, which takes no
            // current value, unlike the list below, which passes its own.
            stPushData = _is.Read<PushData>(0 , false); 
            vTags = _is.Read(vTags, 1 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stPushData, ("stPushData")); 
            _ds.Display(vTags, ("vTags")); 
        }
    }
}
