/*
 * Carries one int switch value through the protocol stream under tag 0, and Display prints it by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class EvrazoPaySwitch :  ProtocolStruct 
	{
		/// <summary>
		/// Starts at 1, not 0, so a new instance writes 1 under tag 0 unless the value is changed.
		/// </summary>
		int iSwitch_ = 1;

		public EvrazoPaySwitch()
		{
		}

		public int iSwitch
		{
			get { return iSwitch_;}
			set { iSwitch_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(iSwitch_, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSwitch = _is.Read(iSwitch, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(iSwitch_, "iSwitch");

		}

	}
}
