/*
 * Carries a single account id through the protocol stream under tag 0, and Display prints it by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class Device2AccountId :  ProtocolStruct 
	{
		long iAccountId_ = 0;

		public Device2AccountId()
		{
		}

		public long iAccountId
		{
			get { return iAccountId_;}
			set { iAccountId_ = value;} 
		}

		/// <summary>
		/// The id is a long but goes through WriteUInt32 and ReadUInt32, so it should stay within 0
		/// to 4294967295.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.WriteUInt32(iAccountId_, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iAccountId = _is.ReadUInt32(iAccountId, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(iAccountId_, "iAccountId");

		}

	}
}
