/*
 * One dated row of two float values, fSHHK and fSZHK, moved through the protocol streams under
 * tags 0 to 2 and listed by Display in the same order. HSHKCapitalFlowKlineRsp carries a list of
 * these rows.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class HSHKCapitalFlowKline : ProtocolStruct
    {
        public HSHKCapitalFlowKline ()
        {
        }
        /// <summary>
        /// An integer date whose format is set by whoever fills it; nothing here checks it.
        /// </summary>
        int __iDate;
        public int iDate
        {
            get{return __iDate;}
            set
            {
                __iDate = value;
            }
        } 

        float __fSHHK;
        public float fSHHK
        {
            get{return __fSHHK;}
            set
            {
                __fSHHK = value;
            }
        } 

        float __fSZHK;
        public float fSZHK
        {
            get{return __fSZHK;}
            set
            {
                __fSZHK = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0, 1 and 2 match ReadFrom, so both methods must change together.
            _os.Write(iDate , 0); 
            _os.Write(fSHHK , 1); 
            _os.Write(fSZHK , 2); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iDate = _is.Read(iDate, 0 , false); 
            fSHHK = _is.Read(fSHHK, 1 , false); 
            fSZHK = _is.Read(fSZHK, 2 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, ("iDate")); 
            _ds.Display(fSHHK, ("fSHHK")); 
            _ds.Display(fSZHK, ("fSZHK")); 
        }
    }
}
