/*
 * Carries a single app name string under tag 0 through the same write, read and display path as
 * the other protocol structs.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class TerminalDownLoadAppReq : ProtocolStruct
	{
		/// <summary>
		/// Defaults to empty rather than null, so WriteTo gets a non-null string unless a caller
		/// assigns null.
		/// </summary>
		string _sAppName = string.Empty;

		public TerminalDownLoadAppReq() 
		{
		}

		public string sAppName
		{
			get
			{
				return _sAppName;
			}
			set
			{
				_sAppName = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sAppName, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sAppName = _is.Read(sAppName, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sAppName, "sAppName");
		}
	}
}
