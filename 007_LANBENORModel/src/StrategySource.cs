/*
 * Wraps a single string-to-integer map under tag 0, with write, read and display routines for the
 * protocol stream.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///精选列表信息
    /// </summary>
    public sealed class StrategySource : ProtocolStruct
    {
        
        /// <summary>Map </summary>
        private Dictionary<string,int> _value = default(Dictionary<string,int>);
        /// <summary>
        /// 精选列表信息
        /// </summary>
        public StrategySource() { }
        /// <summary>
        /// Map
        /// </summary>
        public Dictionary<string,int> value
        {
            // Inside this setter, value is the C# implicit setter parameter, not the property of
            // the same name, so the map passed in is stored as given; elsewhere in the class, as
            // in ReadFrom, value means the property.
            set { _value = value; }
            get { return _value; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._value, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            value = _is.Read( this._value, 0, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._value, "value" );
        }
    }
}
