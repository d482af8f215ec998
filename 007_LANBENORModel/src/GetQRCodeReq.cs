/*
 * Request message of five flat fields: an app id string, an int eType, a long lExpireSecond, an
 * int iSceneID and a scene string, under tags 0 to 4. WriteTo, ReadFrom and Display all visit them
 * in that tag order. The property types decide which Write and Read overloads are used.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetQRCodeReq : ProtocolStruct
	{
		/// <summary>
		/// The two string fields start as string.Empty, so an unset sAppID or sSceneStr is written
		/// as an empty string rather than null.
		/// </summary>
		private string appId = string.Empty;
		private int type;
		/// <summary>
		/// This is the only long in the message. Changing it to int would move it onto the int
		/// overloads in all three methods.
		/// </summary>
		private long expireSecond;
		private int sceneId;
		private string sceneStr = string.Empty;
		public string sAppID
		{
			get
			{
				return appId;
			}
			set
			{
				appId = value;
			}
		}
		/// <summary>
		/// eType is declared as a plain int even though its name has an e prefix, so it is written
		/// and read with the int overloads.
		/// </summary>
		public int eType
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}
		public long lExpireSecond
		{
			get
			{
				return expireSecond;
			}
			set
			{
				expireSecond = value;
			}
		}
		public int iSceneID
		{
			get
			{
				return sceneId;
			}
			set
			{
				sceneId = value;
			}
		}
		public string sSceneStr
		{
			get
			{
				return sceneStr;
			}
			set
			{
				sceneStr = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(sAppID, 0);
			protocolEncodeStream.Write(eType, 1);
			protocolEncodeStream.Write(lExpireSecond, 2);
			protocolEncodeStream.Write(iSceneID, 3);
			protocolEncodeStream.Write(sSceneStr, 4);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Every Read here gets the field's current value, so each overload matches that
			// field's declared type: string, int, long, int, string.
			sAppID = _is.Read(sAppID, 0, false);
			eType = _is.Read(eType, 1, false);
			lExpireSecond = _is.Read(lExpireSecond, 2, false);
			iSceneID = _is.Read(iSceneID, 3, false);
			sSceneStr = _is.Read(sSceneStr, 4, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(sAppID, "sAppID");
			protocolDisplayer.Display(eType, "eType");
			protocolDisplayer.Display(lExpireSecond, "lExpireSecond");
			protocolDisplayer.Display(iSceneID, "iSceneID");
			protocolDisplayer.Display(sSceneStr, "sSceneStr");
		}
	}
}
