/*
 * A request made of a type code, a date and a count, sent through the protocol streams under tags
 * 0 to 2. HSHKCapitalFlowKlineRsp has a matching eType field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class HSHKCapitalFlowKlineReq : ProtocolStruct
    {
        public HSHKCapitalFlowKlineReq ()
        {
        }
        /// <summary>
        /// Held as a plain int, so any value can be set, and no check is made here.
        /// </summary>
        int __eType;
        public int eType
        {
            get{return __eType;}
            set
            {
                __eType = value;
            }
        } 

        int __iDate;
        public int iDate
        {
            get{return __iDate;}
            set
            {
                __iDate = value;
            }
        } 

        /// <summary>
        /// Defaults to 30, so a request built without setting it is written with 30. ReadFrom
        /// passes the current value, 30 on a fresh instance, to Read.
        /// </summary>
        int __iNumber = 30;
        public int iNumber
        {
            get{return __iNumber;}
            set
            {
                __iNumber = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(eType , 0); 
            _os.Write(iDate , 1); 
            _os.Write(iNumber , 2); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eType = _is.Read(eType, 0 , false); 
            iDate = _is.Read(iDate, 1 , false); 
            iNumber = _is.Read(iNumber, 2 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eType, ("eType")); 
            _ds.Display(iDate, ("iDate")); 
            _ds.Display(iNumber, ("iNumber")); 
        }
    }
}
