/*
 * A reply made of a type code and a list of HSHKCapitalFlowKline rows, moved through the protocol
 * streams under tags 0 and 1 and shown by name in Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class HSHKCapitalFlowKlineRsp : ProtocolStruct
    {
        public HSHKCapitalFlowKlineRsp ()
        {
        }
        int __eType;
        public int eType
        {
            get{return __eType;}
            set
            {
                __eType = value;
            }
        } 

        /// <summary>
        /// Null until set or read; the rows stay in the order the list holds them, since nothing
        /// here sorts them.
        /// </summary>
        List<HSHKCapitalFlowKline> __vtHSHKCapitalFlowKline;
        public List<HSHKCapitalFlowKline> vtHSHKCapitalFlowKline
        {
            get{return __vtHSHKCapitalFlowKline;}
            set
            {
                __vtHSHKCapitalFlowKline = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // ReadFrom reads the same two tags, so a new field needs an unused tag in both
            // methods.
            _os.Write(eType , 0); 
            _os.Write(vtHSHKCapitalFlowKline , 1); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eType = _is.Read(eType, 0 , false); 
            vtHSHKCapitalFlowKline = _is.Read(vtHSHKCapitalFlowKline, 1 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eType, ("eType")); 
            _ds.Display(vtHSHKCapitalFlowKline, ("vtHSHKCapitalFlowKline")); 
        }
    }
}
