/*
 * Carries only a UserInfo structure under number 0, which WriteTo encodes, ReadFrom decodes with
 * the generic Read overload and Display prints by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoSearchReq : ProtocolStruct
	{
		/// <summary>
		/// Null until set or read; nothing in this class creates one.
		/// </summary>
		private UserInfo _stUserInfo;

		public UserInfo stUserInfo
		{
			get
			{
				return _stUserInfo;
			}
			set
			{
				_stUserInfo = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_stUserInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_stUserInfo = _is.Read<UserInfo>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_stUserInfo, "stUserInfo");
		}
	}
}
