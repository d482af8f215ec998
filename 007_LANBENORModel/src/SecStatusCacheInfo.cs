/*
 * Wraps a map from string key to a list of SecStatusInfo entries as a single tagged value, tag 0,
 * so a whole status cache can be encoded, decoded or printed in one call.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 证券状态缓存
	/// </summary>
	public sealed class SecStatusCacheInfo : ProtocolStruct
	{
		/// <summary>
		/// Null until set or read. Dictionary keeps exactly one list per key, so any statuses
		/// sharing a key must live in that key's list.
		/// </summary>
		private Dictionary<string,List<SecStatusInfo>> m_value;	/// <summary>
		/// 证券状态缓存
		/// </summary>


		public SecStatusCacheInfo()
		{
		}

		// Properties

		public Dictionary<string,List<SecStatusInfo>> value
		{
			get { return this.m_value;	}
			set {  this.m_value = value; }
		}


		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_value, 0 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_value =  _is.Read( this.m_value,  0, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_value, "value");
		}

	}
}
