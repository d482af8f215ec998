/*
 * Carries user info, an int token type and an account ticket through the protocol stream. WriteTo
 * emits them under tags 0, 1 and 2, ReadFrom reads each back from the same tag, and Display prints
 * them in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 请求device_token
	/// </summary>
	public sealed class DeviceTokenReq :  ProtocolStruct 
	{
		int eTokenType_ = 0;

		public DeviceTokenReq()
		{
		}

		/// <summary>
		/// Starts null, as does the ticket; within this class only ReadFrom assigns either one.
		/// </summary>
		public UserInfo stUserInfo  { get;set;} = null;
		
		public int eTokenType
		{
			get { return eTokenType_;}
			set { eTokenType_ = value;} 
		}

		public AccountTicket stAccountTicket  { get;set;} = null;

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write((ProtocolStruct)stUserInfo, 0);
			__os.Write(eTokenType_, 1);
			__os.Write((ProtocolStruct)stAccountTicket, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			eTokenType = _is.Read(eTokenType, 1, false);
			stAccountTicket = _is.Read<AccountTicket>(2, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			ds.Display(eTokenType_, "eTokenType");
			ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");

		}

	}
}
