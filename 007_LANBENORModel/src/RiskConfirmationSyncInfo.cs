/*
 * Packs eleven values about one confirmation, such as product fields, user IP, signature picture
 * URL, timestamp, version, name and ID number, into a protocol struct. WriteTo encodes each value
 * under a fixed index from 0 to 10. ReadFrom decodes them with the same indexes in the same order.
 * Display prints each under a label from l.ej. The class holds no logic beyond this mapping, so
 * the index table in WriteTo and ReadFrom is the contract to keep stable.
 */
using LANBENOR.Core.Protocol;
using System.Runtime.CompilerServices;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RiskConfirmationSyncInfo : ProtocolStruct
	{
		private int productType;

		private long timeStamp;

		private string riskLevel;

		private string investType;

		private string investPeriod;

		private string productName;

		private string userIp;

		private string userSignPicUrl;

		private string riskVersion;

		private string realName;

		private string idNumber;

		public int iProductType
		{
			get
			{
				return this.productType;
			}
			set
			{
				this.productType = value;
			}
		}

		public string sRiskLevel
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

		public string sInvestType
		{
			get
			{
				return this.investType;
			}
			set
			{
				this.investType = value;
			}
		}

		public string sInvestPeriod
		{
			get
			{
				return this.investPeriod;
			}
			set
			{
				this.investPeriod = value;
			}
		}

		public string sProductName
		{
			get
			{
				return this.productName;
			}
			set
			{
				this.productName = value;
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

		public string sRiskVersion
		{
			get
			{
				return this.riskVersion;
			}
			set
			{
				this.riskVersion = value;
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

		public RiskConfirmationSyncInfo()
		{
			// Every string starts empty except riskVersion, which takes the result of l.ej;
			// iProductType and lTimeStamp stay 0. A fresh instance therefore encodes with no null
			// strings.
			this.riskLevel = string.Empty;
			this.investType = string.Empty;
			this.investPeriod = string.Empty;
			this.productName = string.Empty;
			this.userIp = string.Empty;
			this.userSignPicUrl = string.Empty;
			// RiskEvalSyncInfo passes this same argument to l.ej for its version default, so both
			// classes start with the same version text.
			this.riskVersion = l.ej(1628074626);
			this.realName = string.Empty;
			this.idNumber = string.Empty;
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			// The indexes follow the order of WriteTo, not the order of the fields. For example,
			// lTimeStamp goes at 7, between the URL at 6 and the version at 8, even though its
			// field is declared second.
			protocolEncodeStream.Write(this.iProductType, 0);
			protocolEncodeStream.Write(this.sRiskLevel, 1);
			protocolEncodeStream.Write(this.sInvestType, 2);
			protocolEncodeStream.Write(this.sInvestPeriod, 3);
			protocolEncodeStream.Write(this.sProductName, 4);
			protocolEncodeStream.Write(this.sUserIp, 5);
			protocolEncodeStream.Write(this.sUserSignPicUrl, 6);
			protocolEncodeStream.Write(this.lTimeStamp, 7);
			protocolEncodeStream.Write(this.sRiskVersion, 8);
			protocolEncodeStream.Write(this.sRealName, 9);
			protocolEncodeStream.Write(this.sIDNumber, 10);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read receives the field's current value along with its index, so on a fresh
			// instance the constructor defaults are what it is handed. Every field here is read
			// with false as the last argument.
			this.iProductType = _is.Read(this.iProductType, 0, false);
			this.sRiskLevel = _is.Read(this.sRiskLevel, 1, false);
			this.sInvestType = _is.Read(this.sInvestType, 2, false);
			this.sInvestPeriod = _is.Read(this.sInvestPeriod, 3, false);
			this.sProductName = _is.Read(this.sProductName, 4, false);
			this.sUserIp = _is.Read(this.sUserIp, 5, false);
			this.sUserSignPicUrl = _is.Read(this.sUserSignPicUrl, 6, false);
			this.lTimeStamp = _is.Read(this.lTimeStamp, 7, false);
			this.sRiskVersion = _is.Read(this.sRiskVersion, 8, false);
			this.sRealName = _is.Read(this.sRealName, 9, false);
			this.sIDNumber = _is.Read(this.sIDNumber, 10, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			// The labels follow the same field order as WriteTo. Label text comes from l.ej and is
			// not stored in this class.
			protocolDisplayer.Display(this.iProductType, l.ej(1628121510));
			protocolDisplayer.Display(this.sRiskLevel, l.ej(1628063128));
			protocolDisplayer.Display(this.sInvestType, l.ej(1628063111));
			protocolDisplayer.Display(this.sInvestPeriod, l.ej(1628062837));
			protocolDisplayer.Display(this.sProductName, l.ej(1628062817));
			protocolDisplayer.Display(this.sUserIp, l.ej(1628049600));
			protocolDisplayer.Display(this.sUserSignPicUrl, l.ej(1628121491));
			protocolDisplayer.Display(this.lTimeStamp, l.ej(1628064751));
			protocolDisplayer.Display(this.sRiskVersion, l.ej(1628121529));
			protocolDisplayer.Display(this.sRealName, l.ej(1628078956));
			protocolDisplayer.Display(this.sIDNumber, l.ej(1628078940));
		}
	}
}
