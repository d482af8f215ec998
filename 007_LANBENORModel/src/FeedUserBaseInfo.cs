/*
 * Holds a user's base profile: account id, three counts, nickname, face URL, gender, location,
 * profile text, verify description, user type, invest fields, a nested DtMemberInfo and a phone
 * number. WriteTo sends the sixteen properties under tags 0 to 15 in property order, and ReadFrom
 * reads them back under the same tags. Display lists them in that same order.
 * FeedInvestListCacheInfo stores lists of these per int key.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class FeedUserBaseInfo : ProtocolStruct
	{
		/// <summary>
		/// Fields are grouped by type here, which differs from the tag order. A new field needs the
		/// next free tag, 16, added to WriteTo and ReadFrom, plus a matching line in Display,
		/// regardless of where it is declared.
		/// </summary>
		private long accountId;
		private int dynamic;
		private int follower;
		private int fans;
		private int gender;
		private int userType;
		private int investNum;
		private long investTimeStamp;
		/// <summary>
		/// The nested member struct is null until assigned or read. ReadFrom replaces it instead of
		/// filling an existing instance.
		/// </summary>
		private DtMemberInfo member;
		/// <summary>
		/// All seven string fields start as string.Empty. The numeric fields start at zero.
		/// </summary>
		private string nickName = string.Empty;
		private string faceUrl = string.Empty;
		private string province = string.Empty;
		private string city = string.Empty;
		private string profile = string.Empty;
		private string verifyDesc = string.Empty;
		private string phoneNum = string.Empty;
		public long iAccountId
		{
			get
			{
				return this.accountId;
			}
			set
			{
				this.accountId = value;
			}
		}
		public int iDynamic
		{
			get
			{
				return this.dynamic;
			}
			set
			{
				this.dynamic = value;
			}
		}
		public int iFollower
		{
			get
			{
				return this.follower;
			}
			set
			{
				this.follower = value;
			}
		}
		public int iFans
		{
			get
			{
				return this.fans;
			}
			set
			{
				this.fans = value;
			}
		}
		public string sNickName
		{
			get
			{
				return this.nickName;
			}
			set
			{
				this.nickName = value;
			}
		}
		public string sFaceUrl
		{
			get
			{
				return this.faceUrl;
			}
			set
			{
				this.faceUrl = value;
			}
		}
		public int iGender
		{
			get
			{
				return this.gender;
			}
			set
			{
				this.gender = value;
			}
		}
		public string sProvince
		{
			get
			{
				return this.province;
			}
			set
			{
				this.province = value;
			}
		}
		public string sCity
		{
			get
			{
				return this.city;
			}
			set
			{
				this.city = value;
			}
		}
		public string sProfile
		{
			get
			{
				return this.profile;
			}
			set
			{
				this.profile = value;
			}
		}
		public string sVerifyDesc
		{
			get
			{
				return this.verifyDesc;
			}
			set
			{
				this.verifyDesc = value;
			}
		}
		public int eUserType
		{
			get
			{
				return this.userType;
			}
			set
			{
				this.userType = value;
			}
		}
		public int iInvestNum
		{
			get
			{
				return this.investNum;
			}
			set
			{
				this.investNum = value;
			}
		}
		public long lInvestTimeStamp
		{
			get
			{
				return this.investTimeStamp;
			}
			set
			{
				this.investTimeStamp = value;
			}
		}
		public DtMemberInfo stMember
		{
			get
			{
				return this.member;
			}
			set
			{
				this.member = value;
			}
		}
		public string sPhoneNum
		{
			get
			{
				return this.phoneNum;
			}
			set
			{
				this.phoneNum = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			// The account id is a long sent through WriteUInt32. lInvestTimeStamp at tag 13 is
			// also a long but uses the plain Write overload.
			protocolEncodeStream.WriteUInt32(this.iAccountId, 0);
			protocolEncodeStream.Write(this.iDynamic, 1);
			protocolEncodeStream.Write(this.iFollower, 2);
			protocolEncodeStream.Write(this.iFans, 3);
			protocolEncodeStream.Write(this.sNickName, 4);
			protocolEncodeStream.Write(this.sFaceUrl, 5);
			protocolEncodeStream.Write(this.iGender, 6);
			protocolEncodeStream.Write(this.sProvince, 7);
			protocolEncodeStream.Write(this.sCity, 8);
			protocolEncodeStream.Write(this.sProfile, 9);
			protocolEncodeStream.Write(this.sVerifyDesc, 10);
			protocolEncodeStream.Write(this.eUserType, 11);
			protocolEncodeStream.Write(this.iInvestNum, 12);
			protocolEncodeStream.Write(this.lInvestTimeStamp, 13);
			protocolEncodeStream.Write(this.stMember, 14);
			protocolEncodeStream.Write(this.sPhoneNum, 15);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// These tags mirror WriteTo one for one. For example, tag 10 fills sVerifyDesc and tag
			// 11 fills eUserType, so swapping two Write lines without swapping the matching reads
			// would load each value into the other property.
			this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
			this.iDynamic = _is.Read(this.iDynamic, 1, false);
			this.iFollower = _is.Read(this.iFollower, 2, false);
			this.iFans = _is.Read(this.iFans, 3, false);
			this.sNickName = _is.Read(this.sNickName, 4, false);
			this.sFaceUrl = _is.Read(this.sFaceUrl, 5, false);
			this.iGender = _is.Read(this.iGender, 6, false);
			this.sProvince = _is.Read(this.sProvince, 7, false);
			this.sCity = _is.Read(this.sCity, 8, false);
			this.sProfile = _is.Read(this.sProfile, 9, false);
			this.sVerifyDesc = _is.Read(this.sVerifyDesc, 10, false);
			this.eUserType = _is.Read(this.eUserType, 11, false);
			this.iInvestNum = _is.Read(this.iInvestNum, 12, false);
			this.lInvestTimeStamp = _is.Read(this.lInvestTimeStamp, 13, false);
			// Unlike the scalar reads, the nested struct is read by type and tag alone, without
			// the current value.
			this.stMember = _is.Read<DtMemberInfo>(14, false);
			this.sPhoneNum = _is.Read(this.sPhoneNum, 15, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			// Display walks the same sixteen properties in tag order and prints stMember through
			// its generic overload.
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.iAccountId, l.ej(1628065485));
			protocolDisplayer.Display(this.iDynamic, l.ej(1628057138));
			protocolDisplayer.Display(this.iFollower, l.ej(1628057123));
			protocolDisplayer.Display(this.iFans, l.ej(1628057107));
			protocolDisplayer.Display(this.sNickName, l.ej(1628057095));
			protocolDisplayer.Display(this.sFaceUrl, l.ej(1628064097));
			protocolDisplayer.Display(this.iGender, l.ej(1628064082));
			protocolDisplayer.Display(this.sProvince, l.ej(1628064068));
			protocolDisplayer.Display(this.sCity, l.ej(1628064052));
			protocolDisplayer.Display(this.sProfile, l.ej(1628064040));
			protocolDisplayer.Display(this.sVerifyDesc, l.ej(1628064025));
			protocolDisplayer.Display(this.eUserType, l.ej(1628064007));
			protocolDisplayer.Display(this.iInvestNum, l.ej(1628057335));
			protocolDisplayer.Display(this.lInvestTimeStamp, l.ej(1628057318));
			protocolDisplayer.Display<DtMemberInfo>(this.stMember, l.ej(1628064247));
			protocolDisplayer.Display(this.sPhoneNum, l.ej(1628064113));
		}
	}
}
