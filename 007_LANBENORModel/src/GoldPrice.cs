/*
 * Holds six text fields: a price, an increase and a name for the dollar quote, and the same three
 * for the RMB quote. They move through the protocol streams under tags 0 to 5. Every value is kept
 * as a string, so nothing here parses or checks a number, and callers that compute with a price
 * must parse it themselves.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class GoldPrice : ProtocolStruct
    {
        public GoldPrice ()
        {
        }
        /// <summary>
        /// Each string field starts as string.Empty rather than null, so a fresh instance holds no
        /// null strings before ReadFrom or a setter runs.
        /// </summary>
        string __sDollarPrice = string.Empty;
        public string sDollarPrice
        {
            get{return __sDollarPrice;}
            set
            {
                __sDollarPrice = value;
            }
        } 

        string __sDollarIncrease = string.Empty;
        public string sDollarIncrease
        {
            get{return __sDollarIncrease;}
            set
            {
                __sDollarIncrease = value;
            }
        } 

        string __sDollarGoldName = string.Empty;
        public string sDollarGoldName
        {
            get{return __sDollarGoldName;}
            set
            {
                __sDollarGoldName = value;
            }
        } 

        string __sRmbPrice = string.Empty;
        public string sRmbPrice
        {
            get{return __sRmbPrice;}
            set
            {
                __sRmbPrice = value;
            }
        } 

        string __sRmbIncrease = string.Empty;
        public string sRmbIncrease
        {
            get{return __sRmbIncrease;}
            set
            {
                __sRmbIncrease = value;
            }
        } 

        string __sRmbGoldName = string.Empty;
        public string sRmbGoldName
        {
            get{return __sRmbGoldName;}
            set
            {
                __sRmbGoldName = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags follow field order, with the dollar fields at 0 to 2 and the RMB fields at 3 to
            // 5. ReadFrom reads the same tags, so both lists must change together.
            _os.Write(sDollarPrice , 0); 
            _os.Write(sDollarIncrease , 1); 
            _os.Write(sDollarGoldName , 2); 
            _os.Write(sRmbPrice , 3); 
            _os.Write(sRmbIncrease , 4); 
            _os.Write(sRmbGoldName , 5); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field passes its current value into Read along with its tag, and the result
            // replaces that value.
            sDollarPrice = _is.Read(sDollarPrice, 0 , false); 
            sDollarIncrease = _is.Read(sDollarIncrease, 1 , false); 
            sDollarGoldName = _is.Read(sDollarGoldName, 2 , false); 
            sRmbPrice = _is.Read(sRmbPrice, 3 , false); 
            sRmbIncrease = _is.Read(sRmbIncrease, 4 , false); 
            sRmbGoldName = _is.Read(sRmbGoldName, 5 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDollarPrice, ("sDollarPrice")); 
            _ds.Display(sDollarIncrease, ("sDollarIncrease")); 
            _ds.Display(sDollarGoldName, ("sDollarGoldName")); 
            _ds.Display(sRmbPrice, ("sRmbPrice")); 
            _ds.Display(sRmbIncrease, ("sRmbIncrease")); 
            _ds.Display(sRmbGoldName, ("sRmbGoldName")); 
        }
    }
}
