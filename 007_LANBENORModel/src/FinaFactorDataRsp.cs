/*
 * Returns a factor name together with a two-level map from string keys to inner maps of long keys
 * to FinaValueInfo values. WriteTo encodes the name at tag 0 and the whole nested map at tag 1,
 * ReadFrom decodes both in that order, and Display prints them under their names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FinaFactorDataRsp : ProtocolStruct
    {
    	private string _sFactorName = string.Empty;
    	public string sFactorName
    	{
    		get
    		{
    			return _sFactorName;
    		}
    		set
    		{
    			_sFactorName = value;
    		}
    	}
    	/// <summary>
    	/// This is a nested map: for example, one outer key whose inner map has entries for keys 1
    	/// and 2 holds two FinaValueInfo records under that key. The field starts null on a new
    	/// instance.
    	/// </summary>
    	private Dictionary<string, Dictionary<long, FinaValueInfo>> _mFinaFactorDataDesc;
    	public Dictionary<string, Dictionary<long, FinaValueInfo>> mFinaFactorDataDesc
    	{
    		get
    		{
    			return _mFinaFactorDataDesc;
    		}
    		set
    		{
    			_mFinaFactorDataDesc = value;
    		}
    	}
    	public FinaFactorDataRsp()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_sFactorName, 0);
            _this.Write<string, Dictionary<long, FinaValueInfo>>(_mFinaFactorDataDesc, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            _sFactorName = _this.Read(_sFactorName, 0, false);

            // The generic type arguments must match those in WriteTo exactly, since both sides
            // describe the same nested map at tag 1.
            _mFinaFactorDataDesc = _this.Read<string, Dictionary<long, FinaValueInfo>>(_mFinaFactorDataDesc, 1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_sFactorName, "sFactorName");
            _this.Display<string, Dictionary<long, FinaValueInfo>>(_mFinaFactorDataDesc, "mFinaFactorDataDesc");
        }
    }
}
