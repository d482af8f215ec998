/*
 * Stores an account record, including a password hash and salt kept as strings and several open
 * and union identifier strings, as a protocol struct. WriteTo encodes its 28 properties as
 * numbered fields 0 to 27, ReadFrom reads the same numbers back in the same order, and Display
 * prints every one under its property name, hash and salt included. Many properties share names
 * with AccountInfo but carry different numbers here; for example iGender is 11 here and 7 there,
 * so numbers cannot be copied between the two classes.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// All fields are private and reached only through their properties; strings start empty,
	/// numbers at zero, bMerged at false and stMember at null.
	/// </summary>
	public sealed class AccountValue : ProtocolStruct
	{
		private long accountId;

		private string userName = string.Empty;

		private string passwordHash = string.Empty;

		private string passwordSalt = string.Empty;

		private string phone = string.Empty;

		private string wxOpenId = string.Empty;

		private string qqOpenId = string.Empty;

		private string wbOpenId = string.Empty;

		private string faceUrl = string.Empty;

		private int updateTime;

		private string wxUnionId = string.Empty;

		private int gender;

		private string province = string.Empty;

		private string city = string.Empty;

		private string profile = string.Empty;

		private string verifyDesc = string.Empty;

		private string qqUnionId = string.Empty;

		private int userType;

		private bool merged;

		private DtMemberInfo member;

		private string userRealName = string.Empty;

		private string userIdNumber = string.Empty;

		private long genTimeStamp;

		private string xcxPhoneNum = string.Empty;

		private int sharesAge;

		private string email = string.Empty;

		private string address = string.Empty;

		private string source = string.Empty;

		/// <summary>
		/// Tag 0 is written with WriteUInt32 and read with ReadUInt32 although the value is a long,
		/// so the pair must stay matched.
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
		/// The hash and salt are plain strings on tags 2 and 3, unlike the byte-array password
		/// fields of AccountInfo.
		/// </summary>
		public string sPasswordHash
		{
			get
			{
				return passwordHash;
			}
			set
			{
				passwordHash = value;
			}
		}

		public string sPasswordSalt
		{
			get
			{
				return passwordSalt;
			}
			set
			{
				passwordSalt = value;
			}
		}

		public string sPhone
		{
			get
			{
				return phone;
			}
			set
			{
				phone = value;
			}
		}

		public string sWxOpenId
		{
			get
			{
				return wxOpenId;
			}
			set
			{
				wxOpenId = value;
			}
		}

		public string sQqOpenId
		{
			get
			{
				return qqOpenId;
			}
			set
			{
				qqOpenId = value;
			}
		}

		public string sWbOpenId
		{
			get
			{
				return wbOpenId;
			}
			set
			{
				wbOpenId = value;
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

		/// <summary>
		/// An int, while lGenTimeStamp below is a long; each is written and read with the generic
		/// Write and Read for its own type, on tags 9 and 22.
		/// </summary>
		public int iUpdateTime
		{
			get
			{
				return updateTime;
			}
			set
			{
				updateTime = value;
			}
		}

		public string sWxUnionId
		{
			get
			{
				return wxUnionId;
			}
			set
			{
				wxUnionId = value;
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

		public string sQqUnionId
		{
			get
			{
				return qqUnionId;
			}
			set
			{
				qqUnionId = value;
			}
		}

		public int iUserType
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
		/// The only bool in this class, on tag 18; it stays false until set or read.
		/// </summary>
		public bool bMerged
		{
			get
			{
				return merged;
			}
			set
			{
				merged = value;
			}
		}

		/// <summary>
		/// Null until set; ReadFrom replaces it with the result of Read&lt;DtMemberInfo&gt; on tag
		/// 19, which is given no current value.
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

		/// <summary>
		/// Writes tags 0 to 27 in ascending order through a wrapper built around es; the number
		/// beside each property must match the one ReadFrom uses for the same property.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.WriteUInt32(iAccountId, 0);
			protocolEncodeStream.Write(sUserName, 1);
			protocolEncodeStream.Write(sPasswordHash, 2);
			protocolEncodeStream.Write(sPasswordSalt, 3);
			protocolEncodeStream.Write(sPhone, 4);
			protocolEncodeStream.Write(sWxOpenId, 5);
			protocolEncodeStream.Write(sQqOpenId, 6);
			protocolEncodeStream.Write(sWbOpenId, 7);
			protocolEncodeStream.Write(sFaceUrl, 8);
			protocolEncodeStream.Write(iUpdateTime, 9);
			protocolEncodeStream.Write(sWxUnionId, 10);
			protocolEncodeStream.Write(iGender, 11);
			protocolEncodeStream.Write(sProvince, 12);
			protocolEncodeStream.Write(sCity, 13);
			protocolEncodeStream.Write(sProfile, 14);
			protocolEncodeStream.Write(sVerifyDesc, 15);
			protocolEncodeStream.Write(sQqUnionId, 16);
			protocolEncodeStream.Write(iUserType, 17);
			protocolEncodeStream.Write(bMerged, 18);
			protocolEncodeStream.Write(stMember, 19);
			protocolEncodeStream.Write(sUserRealName, 20);
			protocolEncodeStream.Write(sUserIDNumber, 21);
			protocolEncodeStream.Write(lGenTimeStamp, 22);
			protocolEncodeStream.Write(sXcxPhoneNum, 23);
			protocolEncodeStream.Write(iSharesAge, 24);
			protocolEncodeStream.Write(sEmail, 25);
			protocolEncodeStream.Write(sAddress, 26);
			protocolEncodeStream.Write(sSource, 27);
		}

		/// <summary>
		/// Reads each tag into its property, passing the current value and false with it, and
		/// assigns the result back; tag 0 uses ReadUInt32 to mirror WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iAccountId = _is.ReadUInt32(iAccountId, 0, false);
			sUserName = _is.Read(sUserName, 1, false);
			sPasswordHash = _is.Read(sPasswordHash, 2, false);
			sPasswordSalt = _is.Read(sPasswordSalt, 3, false);
			sPhone = _is.Read(sPhone, 4, false);
			sWxOpenId = _is.Read(sWxOpenId, 5, false);
			sQqOpenId = _is.Read(sQqOpenId, 6, false);
			sWbOpenId = _is.Read(sWbOpenId, 7, false);
			sFaceUrl = _is.Read(sFaceUrl, 8, false);
			iUpdateTime = _is.Read(iUpdateTime, 9, false);
			sWxUnionId = _is.Read(sWxUnionId, 10, false);
			iGender = _is.Read(iGender, 11, false);
			sProvince = _is.Read(sProvince, 12, false);
			sCity = _is.Read(sCity, 13, false);
			sProfile = _is.Read(sProfile, 14, false);
			sVerifyDesc = _is.Read(sVerifyDesc, 15, false);
			sQqUnionId = _is.Read(sQqUnionId, 16, false);
			iUserType = _is.Read(iUserType, 17, false);
			bMerged = _is.Read(bMerged, 18, false);
			stMember = _is.Read<DtMemberInfo>(19, false);
			sUserRealName = _is.Read(sUserRealName, 20, false);
			sUserIDNumber = _is.Read(sUserIDNumber, 21, false);
			lGenTimeStamp = _is.Read(lGenTimeStamp, 22, false);
			sXcxPhoneNum = _is.Read(sXcxPhoneNum, 23, false);
			iSharesAge = _is.Read(iSharesAge, 24, false);
			sEmail = _is.Read(sEmail, 25, false);
			sAddress = _is.Read(sAddress, 26, false);
			sSource = _is.Read(sSource, 27, false);
		}

		/// <summary>
		/// Prints all 28 properties in tag order under their property names, sPasswordHash and
		/// sPasswordSalt among them.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(iAccountId, "iAccountId");
			protocolDisplayer.Display(sUserName, "sUserName");
			protocolDisplayer.Display(sPasswordHash, "sPasswordHash");
			protocolDisplayer.Display(sPasswordSalt, "sPasswordSalt");
			protocolDisplayer.Display(sPhone, "sPhone");
			protocolDisplayer.Display(sWxOpenId, "sWxOpenId");
			protocolDisplayer.Display(sQqOpenId, "sQqOpenId");
			protocolDisplayer.Display(sWbOpenId, "sWbOpenId");
			protocolDisplayer.Display(sFaceUrl, "sFaceUrl");
			protocolDisplayer.Display(iUpdateTime, "iUpdateTime");
			protocolDisplayer.Display(sWxUnionId, "sWxUnionId");
			protocolDisplayer.Display(iGender, "iGender");
			protocolDisplayer.Display(sProvince, "sProvince");
			protocolDisplayer.Display(sCity, "sCity");
			protocolDisplayer.Display(sProfile, "sProfile");
			protocolDisplayer.Display(sVerifyDesc, "sVerifyDesc");
			protocolDisplayer.Display(sQqUnionId, "sQqUnionId");
			protocolDisplayer.Display(iUserType, "iUserType");
			protocolDisplayer.Display(bMerged, "bMerged");
			protocolDisplayer.Display(stMember, "stMember");
			protocolDisplayer.Display(sUserRealName, "sUserRealName");
			protocolDisplayer.Display(sUserIDNumber, "sUserIDNumber");
			protocolDisplayer.Display(lGenTimeStamp, "lGenTimeStamp");
			protocolDisplayer.Display(sXcxPhoneNum, "sXcxPhoneNum");
			protocolDisplayer.Display(iSharesAge, "iSharesAge");
			protocolDisplayer.Display(sEmail, "sEmail");
			protocolDisplayer.Display(sAddress, "sAddress");
			protocolDisplayer.Display(sSource, "sSource");
		}
	}
}
