/*
 * One dated row holding a net balance and a close value as floats, moved through the protocol
 * streams under tags 0 to 2, with matching WriteTo, ReadFrom and Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class HSHKNetBalance : ProtocolStruct
    {
        public HSHKNetBalance ()
        {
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
        /// Both values are float, so they carry about seven significant digits; nothing here rounds
        /// or checks them.
        /// </summary>
        float __fNetBalance;
        public float fNetBalance
        {
            get{return __fNetBalance;}
            set
            {
                __fNetBalance = value;
            }
        } 

        float __fClose;
        public float fClose
        {
            get{return __fClose;}
            set
            {
                __fClose = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Date, net balance and close take tags 0, 1 and 2 here and in ReadFrom, so both
            // methods must change together.
            _os.Write(iDate , 0); 
            _os.Write(fNetBalance , 1); 
            _os.Write(fClose , 2); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iDate = _is.Read(iDate, 0 , false); 
            fNetBalance = _is.Read(fNetBalance, 1 , false); 
            fClose = _is.Read(fClose, 2 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, ("iDate")); 
            _ds.Display(fNetBalance, ("fNetBalance")); 
            _ds.Display(fClose, ("fClose")); 
        }
    }
}
