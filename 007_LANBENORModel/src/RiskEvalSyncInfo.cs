/*
 * Packs twelve values about one evaluation into a protocol struct. These include an ID, a risk
 * level, answers, a risk type carried both as text and as a number, user IP, signature URL,
 * timestamp, version, evaluation type, name and ID number. WriteTo encodes them under indexes 0 to
 * 11. ReadFrom decodes them under the same indexes in the same order. Display prints each under a
 * label from l.ej. The index table shared by WriteTo and ReadFrom is the wire contract.
 */
using LANBENOR.Core.Protocol;
using System.Runtime.CompilerServices;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RiskEvalSyncInfo : ProtocolStruct
	{
		private string evalId;

		private int riskLevel;

		private string riskAnswer;

		/// <summary>
		/// Backs the string property sUserRiskType; the separate int field userRiskType backs
		/// iUserRiskType.
		/// </summary>
		private string userRiskTypeName;

		private string userIp;

		private string userSignPicUrl;

		private long timeStamp;

		private string evalVersion;

		private int userRiskType;

		private int evalType;

		private string realName;

		private string idNumber;

		public string sEvalId
		{
			get
			{
				return this.evalId;
			}
			set
			{
				this.evalId = value;
			}
		}

		public int iRiskLevel
		{
			get
			{
				return this.riskLevel;
			}
			set
			{
				this.riskLevel = value;
			}
		}

		public string sRiskAnswer
		{
			get
			{
				return this.riskAnswer;
			}
			set
			{
				this.riskAnswer = value;
			}
		}

		/// <summary>
		/// The name reads like the int property iUserRiskType, but this one is the text form. It is
		/// written at index 3, while the number goes at index 8.
		/// </summary>
		public string sUserRiskType
		{
			get
			{
				return this.userRiskTypeName;
			}
			set
			{
				this.userRiskTypeName = value;
			}
		}

		public string sUserIp
		{
			get
			{
				return this.userIp;
			}
			set
			{
				this.userIp = value;
			}
		}

		public string sUserSignPicUrl
		{
			get
			{
				return this.userSignPicUrl;
			}
			set
			{
				this.userSignPicUrl = value;
			}
		}

		public long lTimeStamp
		{
			get
			{
				return this.timeStamp;
			}
			set
			{
				this.timeStamp = value;
			}
		}

		public string sEvalVersion
		{
			get
			{
				return this.evalVersion;
			}
			set
			{
				this.evalVersion = value;
			}
		}

		public int iUserRiskType
		{
			get
			{
				return this.userRiskType;
			}
			set
			{
				this.userRiskType = value;
			}
		}

		public int iEvalType
		{
			get
			{
				return this.evalType;
			}
			set
			{
				this.evalType = value;
			}
		}

		public string sRealName
		{
			get
			{
				return this.realName;
			}
			set
			{
				this.realName = value;
			}
		}

		public string sIDNumber
		{
			get
			{
				return this.idNumber;
			}
			set
			{
				this.idNumber = value;
			}
		}

		public RiskEvalSyncInfo()
		{
			this.evalId = string.Empty;
			this.riskAnswer = string.Empty;
			this.userRiskTypeName = string.Empty;
			this.userIp = string.Empty;
			this.userSignPicUrl = string.Empty;
			// The version default comes from l.ej with the same argument RiskConfirmationSyncInfo
			// uses. All other strings start empty, and the ints and the timestamp start at 0.
			this.evalVersion = l.ej(1628074626);
			this.realName = string.Empty;
			this.idNumber = string.Empty;
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			// The order matters only through the indexes. sEvalId is at 0, the timestamp at 6, and
			// the two ints iUserRiskType and iEvalType at 8 and 9. ReadFrom must use the same
			// numbers.
			protocolEncodeStream.Write(this.sEvalId, 0);
			protocolEncodeStream.Write(this.iRiskLevel, 1);
			protocolEncodeStream.Write(this.sRiskAnswer, 2);
			protocolEncodeStream.Write(this.sUserRiskType, 3);
			protocolEncodeStream.Write(this.sUserIp, 4);
			protocolEncodeStream.Write(this.sUserSignPicUrl, 5);
			protocolEncodeStream.Write(this.lTimeStamp, 6);
			protocolEncodeStream.Write(this.sEvalVersion, 7);
			protocolEncodeStream.Write(this.iUserRiskType, 8);
			protocolEncodeStream.Write(this.iEvalType, 9);
			protocolEncodeStream.Write(this.sRealName, 10);
			protocolEncodeStream.Write(this.sIDNumber, 11);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Every Read passes the field's current value and false, mirroring the indexes of
			// WriteTo one for one.
			this.sEvalId = _is.Read(this.sEvalId, 0, false);
			this.iRiskLevel = _is.Read(this.iRiskLevel, 1, false);
			this.sRiskAnswer = _is.Read(this.sRiskAnswer, 2, false);
			this.sUserRiskType = _is.Read(this.sUserRiskType, 3, false);
			this.sUserIp = _is.Read(this.sUserIp, 4, false);
			this.sUserSignPicUrl = _is.Read(this.sUserSignPicUrl, 5, false);
			this.lTimeStamp = _is.Read(this.lTimeStamp, 6, false);
			this.sEvalVersion = _is.Read(this.sEvalVersion, 7, false);
			this.iUserRiskType = _is.Read(this.iUserRiskType, 8, false);
			this.iEvalType = _is.Read(this.iEvalType, 9, false);
			this.sRealName = _is.Read(this.sRealName, 10, false);
			this.sIDNumber = _is.Read(this.sIDNumber, 11, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sEvalId, l.ej(1628121202));
			protocolDisplayer.Display(this.iRiskLevel, l.ej(1628050021));
			protocolDisplayer.Display(this.sRiskAnswer, l.ej(1628057853));
			protocolDisplayer.Display(this.sUserRiskType, l.ej(1628078208));
			// sUserIp, sUserSignPicUrl, lTimeStamp, sRealName and sIDNumber use the same l.ej
			// arguments as in RiskConfirmationSyncInfo, so these fields print under the same
			// labels in both structs.
			protocolDisplayer.Display(this.sUserIp, l.ej(1628049600));
			protocolDisplayer.Display(this.sUserSignPicUrl, l.ej(1628121491));
			protocolDisplayer.Display(this.lTimeStamp, l.ej(1628064751));
			protocolDisplayer.Display(this.sEvalVersion, l.ej(1628063565));
			protocolDisplayer.Display(this.iUserRiskType, l.ej(1628078228));
			protocolDisplayer.Display(this.iEvalType, l.ej(1628062932));
			protocolDisplayer.Display(this.sRealName, l.ej(1628078956));
			protocolDisplayer.Display(this.sIDNumber, l.ej(1628078940));
		}
	}
}
