/*
 * Serializes a list of strings under tag 0 and a day string under tag 1, with Display printing
 * both by name.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MinLimitSecCacheInfo : ProtocolStruct 
    {
        private List<string> vSecLimitpri;
        private string sDaypri = string.Empty;
       
        public override void WriteTo(ProtocolEncodeStream es) 
        {
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            // The list is written with String as the element type and read back with string, which
            // is the same type under its C# alias.
            ps.Write<String>(this.vSecLimit, 0);
            ps.Write(this.sDay, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            this.vSecLimit = _is.Read<string>(this.vSecLimit, 0, false);
            this.sDay = _is.Read(this.sDay, 1, false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<String>(this.vSecLimit, "vSecLimit");
            _ds.Display(this.sDay, "sDay");
        }

        /// <summary>
        /// sDay starts as an empty string; the list stays null until it is assigned or read.
        /// </summary>
        public List<String> vSecLimit { get => vSecLimitpri; set => vSecLimitpri = value; }
        public String sDay { get => sDaypri; set => sDaypri = value; }
    }
}
