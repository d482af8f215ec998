/*
 * Carries a single string, sUrl, under tag 0. WriteTo writes it, ReadFrom reads it back into the
 * property, and Display appends it to a StringBuilder.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtOpenBlessingPack :  ProtocolStruct 
	{
		
		private string _sUrl = string.Empty;

		public DtOpenBlessingPack()
		{
		}

		public string sUrl
		{
			get
			{
				return _sUrl;
			}
			set
			{
				_sUrl = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sUrl, 0);
		
		}

		/// <summary>
		/// The string.Empty default is what Read receives on a fresh instance. Its result replaces
		/// sUrl.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.sUrl = _is.Read(this.sUrl, 0, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sUrl, l.ej(1628061789));
		}	
	}
}
