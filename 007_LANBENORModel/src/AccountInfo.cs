/*
 * Holds one account's basic and extended profile as a protocol struct that can be encoded, decoded
 * and printed. Callers fill the properties, then WriteTo passes them through a wrapping encode
 * stream as numbered fields 0 to 28. ReadFrom pulls the same numbers back from a decode stream
 * into the properties, and Display prints them with their property names as labels. The number
 * given to each property links WriteTo and ReadFrom, so it must be the same in both. The access
 * token is kept only in memory: no method here writes, reads or displays it.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Each private field backs exactly one public property with a plain getter and setter, and the
	/// methods below go only through those properties. String fields start as string.Empty, while
	/// the byte arrays, the member struct and the three dictionaries start as null until set or
	/// read.
	/// </summary>
	public sealed class AccountInfo : ProtocolStruct
	{
		/// <summary>
		/// access_token
		/// </summary>
		private string accessToken = string.Empty;

		/// <summary>
		/// 基础信息：account_id
		/// </summary>
		private long accountId;

		/// <summary>
		/// 基础信息：username
		/// </summary>
		private string userName = string.Empty;

		/// <summary>
		/// 基础信息：password
		/// </summary>
		private byte[] password;

		/// <summary>
		/// 基础信息：密码确认字段
		/// </summary>
		private byte[] dupliPassword;

		/// <summary>
		/// 基础信息：原密码
		/// </summary>
		private byte[] oldPassword;

		/// <summary>
		/// 基础信息：手机号
		/// </summary>
		private string phoneNum = string.Empty;

		/// <summary>
		/// 基础信息：头像 URL
		/// </summary>
		private string faceUrl = string.Empty;

		/// <summary>
		/// 基础信息：性别
		/// </summary>
		private int gender;

		/// <summary>
		/// 基础信息：省份
		/// </summary>
		private string province = string.Empty;

		/// <summary>
		/// 基础信息：城市
		/// </summary>
		private string city = string.Empty;

		/// <summary>
		/// 基础信息：签名
		/// </summary>
		private string profile = string.Empty;

		/// <summary>
		/// 基础信息：验证描述
		/// </summary>
		private string verifyDesc = string.Empty;

		/// <summary>
		/// 基础信息：用户类型
		/// </summary>
		private int userType;

		/// <summary>
		/// 扩展信息：会员
		/// </summary>
		private DtMemberInfo member;

		/// <summary>
		/// 扩展信息：真实姓名
		/// </summary>
		private string userRealName = string.Empty;

		/// <summary>
		/// 扩展信息：身份证号
		/// </summary>
		private string userIdNumber = string.Empty;

		/// <summary>
		/// 扩展信息：生成时间戳
		/// </summary>
		private long genTimeStamp;

		/// <summary>
		/// 扩展信息：小程序的手机号码
		/// </summary>
		private string xcxPhoneNum = string.Empty;

		/// <summary>
		/// 扩展信息：股龄
		/// </summary>
		private int sharesAge;

		/// <summary>
		/// 扩展信息：邮箱地址
		/// </summary>
		private string email = string.Empty;

		/// <summary>
		/// 扩展信息：地址
		/// </summary>
		private string address = string.Empty;

		/// <summary>
		/// 扩展信息：用户来源
		/// </summary>
		private string source = string.Empty;

		/// <summary>
		/// 扩展信息：state
		/// </summary>
		private string state = string.Empty;

		/// <summary>
		/// 扩展信息：NF 令牌
		/// </summary>
		private string nfToken = string.Empty;

		/// <summary>
		/// 扩展信息：权限表
		/// </summary>
		private Dictionary<string, long> permission;

		/// <summary>
		/// 扩展信息：用户编号
		/// </summary>
		private string userNumber = string.Empty;

		/// <summary>
		/// 扩展信息：后续预留字段
		/// </summary>
		private Dictionary<string, string> reservedField;

		/// <summary>
		/// 扩展信息：角色类型
		/// </summary>
		private int roleType;

		/// <summary>
		/// 扩展信息：绑定时间记录
		/// </summary>
		private Dictionary<string, int> bindTime;

		/// <summary>
		/// No method in this class encodes, decodes or displays this value, so it lasts only as
		/// long as this object and is never filled by ReadFrom.
		/// </summary>
		public string sAccessToken
		{
			get
			{
				return accessToken;
			}
			set
			{
				accessToken = value;
			}
		}

		/// <summary>
		/// Held as a long, but tag 0 is written with WriteUInt32 and read with ReadUInt32 instead
		/// of the generic Write and Read used for the other long, lGenTimeStamp; the two calls must
		/// be changed together.
		/// </summary>
		public long iAccountId
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
			}
		}

		public string sUserName
		{
			get
			{
				return userName;
			}
			set
			{
				userName = value;
			}
		}

		/// <summary>
		/// The three password properties hold raw byte arrays on tags 2, 3 and 4; the setter stores
		/// the caller's array reference, so later changes to that array show through this property.
		/// </summary>
		public byte[] vtPassword
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		public byte[] vtDupliPassword
		{
			get
			{
				return dupliPassword;
			}
			set
			{
				dupliPassword = value;
			}
		}

		public byte[] vtOldPassword
		{
			get
			{
				return oldPassword;
			}
			set
			{
				oldPassword = value;
			}
		}

		public string sPhoneNum
		{
			get
			{
				return phoneNum;
			}
			set
			{
				phoneNum = value;
			}
		}

		public string sFaceUrl
		{
			get
			{
				return faceUrl;
			}
			set
			{
				faceUrl = value;
			}
		}

		public int iGender
		{
			get
			{
				return gender;
			}
			set
			{
				gender = value;
			}
		}

		public string sProvince
		{
			get
			{
				return province;
			}
			set
			{
				province = value;
			}
		}

		public string sCity
		{
			get
			{
				return city;
			}
			set
			{
				city = value;
			}
		}

		public string sProfile
		{
			get
			{
				return profile;
			}
			set
			{
				profile = value;
			}
		}

		public string sVerifyDesc
		{
			get
			{
				return verifyDesc;
			}
			set
			{
				verifyDesc = value;
			}
		}

		/// <summary>
		/// Despite the e prefix this is a plain int; no enumeration type is applied when it is
		/// written on tag 12 or read back.
		/// </summary>
		public int eUserType
		{
			get
			{
				return userType;
			}
			set
			{
				userType = value;
			}
		}

		/// <summary>
		/// Starts null; ReadFrom fills it through the generic Read&lt;DtMemberInfo&gt; on tag 13,
		/// which receives no current value and so replaces whatever object was held here.
		/// </summary>
		public DtMemberInfo stMember
		{
			get
			{
				return member;
			}
			set
			{
				member = value;
			}
		}

		public string sUserRealName
		{
			get
			{
				return userRealName;
			}
			set
			{
				userRealName = value;
			}
		}

		public string sUserIDNumber
		{
			get
			{
				return userIdNumber;
			}
			set
			{
				userIdNumber = value;
			}
		}

		public long lGenTimeStamp
		{
			get
			{
				return genTimeStamp;
			}
			set
			{
				genTimeStamp = value;
			}
		}

		public string sXcxPhoneNum
		{
			get
			{
				return xcxPhoneNum;
			}
			set
			{
				xcxPhoneNum = value;
			}
		}

		public int iSharesAge
		{
			get
			{
				return sharesAge;
			}
			set
			{
				sharesAge = value;
			}
		}

		public string sEmail
		{
			get
			{
				return email;
			}
			set
			{
				email = value;
			}
		}

		public string sAddress
		{
			get
			{
				return address;
			}
			set
			{
				address = value;
			}
		}

		public string sSource
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}

		public string sState
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		public string sNFToken
		{
			get
			{
				return nfToken;
			}
			set
			{
				nfToken = value;
			}
		}

		/// <summary>
		/// This and the other two dictionary properties start null and keep the caller's dictionary
		/// by reference, so entries the caller adds or removes later are what WriteTo encodes.
		/// </summary>
		public Dictionary<string, long> mPermission
		{
			get
			{
				return permission;
			}
			set
			{
				permission = value;
			}
		}

		public string sUserNumber
		{
			get
			{
				return userNumber;
			}
			set
			{
				userNumber = value;
			}
		}

		public Dictionary<string, string> mReservedField
		{
			get
			{
				return reservedField;
			}
			set
			{
				reservedField = value;
			}
		}

		public int iRoleType
		{
			get
			{
				return roleType;
			}
			set
			{
				roleType = value;
			}
		}

		public Dictionary<string, int> mBindTime
		{
			get
			{
				return bindTime;
			}
			set
			{
				bindTime = value;
			}
		}

		/// <summary>
		/// Writes every encoded property in ascending tag order from 0 to 28; ReadFrom reads the
		/// same tags in the same order, so a new member needs one unused number here and the same
		/// number there.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// All writes go through this wrapper built around the given stream, not through es
			// directly.
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.WriteUInt32(iAccountId, 0);
			protocolEncodeStream.Write(sUserName, 1);
			protocolEncodeStream.Write(vtPassword, 2);
			protocolEncodeStream.Write(vtDupliPassword, 3);
			protocolEncodeStream.Write(vtOldPassword, 4);
			protocolEncodeStream.Write(sPhoneNum, 5);
			protocolEncodeStream.Write(sFaceUrl, 6);
			protocolEncodeStream.Write(iGender, 7);
			protocolEncodeStream.Write(sProvince, 8);
			protocolEncodeStream.Write(sCity, 9);
			protocolEncodeStream.Write(sProfile, 10);
			protocolEncodeStream.Write(sVerifyDesc, 11);
			protocolEncodeStream.Write(eUserType, 12);
			// The nested member struct is written as a single value on tag 13.
			protocolEncodeStream.Write(stMember, 13);
			protocolEncodeStream.Write(sUserRealName, 14);
			protocolEncodeStream.Write(sUserIDNumber, 15);
			protocolEncodeStream.Write(lGenTimeStamp, 16);
			protocolEncodeStream.Write(sXcxPhoneNum, 17);
			protocolEncodeStream.Write(iSharesAge, 18);
			protocolEncodeStream.Write(sEmail, 19);
			protocolEncodeStream.Write(sAddress, 20);
			protocolEncodeStream.Write(sSource, 21);
			protocolEncodeStream.Write(sState, 22);
			protocolEncodeStream.Write(sNFToken, 23);
			// The three dictionaries go out on tags 24, 26 and 28, between the plain values, in
			// tag order.
			protocolEncodeStream.Write(mPermission, 24);
			protocolEncodeStream.Write(sUserNumber, 25);
			protocolEncodeStream.Write(mReservedField, 26);
			protocolEncodeStream.Write(iRoleType, 27);
			protocolEncodeStream.Write(mBindTime, 28);
		}

		/// <summary>
		/// Each line passes the property's current value and its tag, then stores the call's result
		/// back through the setter; every call passes false as its last argument.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Tag 0 must use ReadUInt32 to match the WriteUInt32 call in WriteTo.
			iAccountId = _is.ReadUInt32(iAccountId, 0, false);
			sUserName = _is.Read(sUserName, 1, false);
			vtPassword = _is.Read(vtPassword, 2, false);
			vtDupliPassword = _is.Read(vtDupliPassword, 3, false);
			vtOldPassword = _is.Read(vtOldPassword, 4, false);
			sPhoneNum = _is.Read(sPhoneNum, 5, false);
			sFaceUrl = _is.Read(sFaceUrl, 6, false);
			iGender = _is.Read(iGender, 7, false);
			sProvince = _is.Read(sProvince, 8, false);
			sCity = _is.Read(sCity, 9, false);
			sProfile = _is.Read(sProfile, 10, false);
			sVerifyDesc = _is.Read(sVerifyDesc, 11, false);
			eUserType = _is.Read(eUserType, 12, false);
			stMember = _is.Read<DtMemberInfo>(13, false);
			sUserRealName = _is.Read(sUserRealName, 14, false);
			sUserIDNumber = _is.Read(sUserIDNumber, 15, false);
			lGenTimeStamp = _is.Read(lGenTimeStamp, 16, false);
			sXcxPhoneNum = _is.Read(sXcxPhoneNum, 17, false);
			iSharesAge = _is.Read(iSharesAge, 18, false);
			sEmail = _is.Read(sEmail, 19, false);
			sAddress = _is.Read(sAddress, 20, false);
			sSource = _is.Read(sSource, 21, false);
			sState = _is.Read(sState, 22, false);
			sNFToken = _is.Read(sNFToken, 23, false);
			mPermission = _is.Read(mPermission, 24, false);
			sUserNumber = _is.Read(sUserNumber, 25, false);
			mReservedField = _is.Read(mReservedField, 26, false);
			iRoleType = _is.Read(iRoleType, 27, false);
			mBindTime = _is.Read(mBindTime, 28, false);
		}

		/// <summary>
		/// Prints the same 29 members in tag order, each labelled with its own property name;
		/// sAccessToken is left out, so a dump never shows the token.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			// Every line writes into the given StringBuilder through this displayer at the
			// caller's indent level.
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(iAccountId, "iAccountId");
			protocolDisplayer.Display(sUserName, "sUserName");
			protocolDisplayer.Display(vtPassword, "vtPassword");
			protocolDisplayer.Display(vtDupliPassword, "vtDupliPassword");
			protocolDisplayer.Display(vtOldPassword, "vtOldPassword");
			protocolDisplayer.Display(sPhoneNum, "sPhoneNum");
			protocolDisplayer.Display(sFaceUrl, "sFaceUrl");
			protocolDisplayer.Display(iGender, "iGender");
			protocolDisplayer.Display(sProvince, "sProvince");
			protocolDisplayer.Display(sCity, "sCity");
			protocolDisplayer.Display(sProfile, "sProfile");
			protocolDisplayer.Display(sVerifyDesc, "sVerifyDesc");
			protocolDisplayer.Display(eUserType, "eUserType");
			protocolDisplayer.Display(stMember, "stMember");
			protocolDisplayer.Display(sUserRealName, "sUserRealName");
			protocolDisplayer.Display(sUserIDNumber, "sUserIDNumber");
			protocolDisplayer.Display(lGenTimeStamp, "lGenTimeStamp");
			protocolDisplayer.Display(sXcxPhoneNum, "sXcxPhoneNum");
			protocolDisplayer.Display(iSharesAge, "iSharesAge");
			protocolDisplayer.Display(sEmail, "sEmail");
			protocolDisplayer.Display(sAddress, "sAddress");
			protocolDisplayer.Display(sSource, "sSource");
			protocolDisplayer.Display(sState, "sState");
			protocolDisplayer.Display(sNFToken, "sNFToken");
			protocolDisplayer.Display(mPermission, "mPermission");
			protocolDisplayer.Display(sUserNumber, "sUserNumber");
			protocolDisplayer.Display(mReservedField, "mReservedField");
			protocolDisplayer.Display(iRoleType, "iRoleType");
			protocolDisplayer.Display(mBindTime, "mBindTime");
		}
	}
}
