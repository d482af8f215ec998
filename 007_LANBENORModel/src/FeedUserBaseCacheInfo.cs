/*
 * Wraps a dictionary from long keys to AccountValue entries and sends it as one map under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedUserBaseCacheInfo : ProtocolStruct
	{
		private Dictionary<long, AccountValue> accounts;
		public Dictionary<long, AccountValue> value
		{
			get
			{
				return this.accounts;
			}
			set
			{
				// Here value is the setter's implicit parameter, not the property of the same
				// name. Everywhere else in the class, this.value refers to the property.
				this.accounts = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<long, AccountValue>(this.value, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.value = _is.Read<long, AccountValue>(this.value, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<long, AccountValue>(this.value, l.ej(1628071876));
		}
	}
}
