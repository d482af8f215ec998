/*
 * Carries one string, sText, under tag 0 through WriteTo, ReadFrom and Display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class TestText : ProtocolStruct
	{
		/// <summary>
		/// Starts as an empty string until a setter or ReadFrom assigns it.
		/// </summary>
		string _sText = string.Empty;

		public TestText() 
		{
		}

		public string sText
		{
			get
			{
				return _sText;
			}
			set
			{
				_sText = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sText, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sText = _is.Read(sText, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sText, "sText");
		}
	}
}
