/*
 * Wraps a single list of strings as tag 0, with matching WriteTo, ReadFrom and Display.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol; 
namespace LANBENOR.Model
{
    public sealed class StocksUpdownsRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until it is set or read. The getter returns this same list, not a copy.
        /// </summary>
        private List<string> vtSecUpdowns_; 

        public List<string> vtSecUpdowns
        {
            get
            {
                return vtSecUpdowns_;
            }

            set
            {
                vtSecUpdowns_ = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            // The whole list is written as the only field, under tag 0.
            oos.Write(vtSecUpdowns_, 0); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces the list with the decoded value for tag 0.
            vtSecUpdowns_ = _is.Read(vtSecUpdowns_, 0, false); 
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(vtSecUpdowns_, "vtSecUpdowns"); 
        }
    }
}
