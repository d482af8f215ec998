/*
 * Holds two strings, sFP under tag 0 and sUFP under tag 1, and encodes, decodes and prints them in
 * that order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class TestFP : ProtocolStruct
	{
		/// <summary>
		/// Both strings start empty, not null. ReadFrom hands each current value to Read and keeps
		/// what Read returns.
		/// </summary>
		string _sFP = string.Empty;

		string _sUFP = string.Empty;

		public TestFP() 
		{
		}

		public string sFP
		{
			get
			{
				return _sFP;
			}
			set
			{
				_sFP = value;
			}
		}
		public string sUFP
		{
			get
			{
				return _sUFP;
			}
			set
			{
				_sUFP = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sFP, 0);
			_os.Write(sUFP, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sFP = _is.Read(sFP, 0, false);
			sUFP = _is.Read(sUFP, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sFP, "sFP");
			_ds.Display(sUFP, "sUFP");
		}
	}
}
