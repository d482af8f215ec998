/*
 * Holds one account record as a flat set of properties, each reading and writing its own private
 * field with no checks, so null, empty or repeated values are stored as given. Most fields appear
 * twice, once under a mixed-case name such as sUserName and once under an all-lowercase name such
 * as suserName. The two spellings are separate storage, so writing one never changes the other.
 * Numeric values are nullable doubles that stay null until set. No member depends on another and
 * no call order is needed; only the two bind-time getters build anything.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// Unlike the protocol structs, it has no WriteTo, ReadFrom or Display methods and uses no tag
	/// numbers; values go in and out only through the properties.
	/// </summary>
	public class StAccountInfo
	{
		/// <summary>
		/// Null on a new instance, and only the iAccountId setter writes it, so null means the
		/// value was never assigned.
		/// </summary>
		private double? m_iAccountId;
		private string m_sUserName;
		/// <summary>
		/// Kept as plain strings exactly as assigned; nothing here compares vtPassword with
		/// vtDupliPassword or vtOldPassword, so any matching is left to the code that uses this
		/// object.
		/// </summary>
		private string m_vtPassword;
		private string m_vtDupliPassword;
		private string m_vtOldPassword;
		private string m_sPhoneNum;
		private string m_sFaceUrl;
		/// <summary>
		/// Any number is kept, including negatives and fractions; no set of allowed codes is
		/// enforced.
		/// </summary>
		private double? m_iGender;
		private string m_sProvince;
		private string m_sCity;
		private string m_sProfile;
		private string m_sVerifyDesc;
		private double? m_eUserType;
		private string m_stMember;
		private string m_sUserRealName;
		private string m_sUserIDNumber;
		/// <summary>
		/// Held as double? rather than an integer type; whole numbers stay exact only up to 2^53
		/// (9,007,199,254,740,992), so larger integers would be rounded when stored here.
		/// </summary>
		private double? m_lGenTimeStamp;
		private string m_sXcxPhoneNum;
		private double? m_iSharesAge;
		private string m_sEmail;
		private string m_sAddress;
		private string m_sSource;
		private string m_sState;
		private string m_sNFToken;
		private string m_mPermission;
		private string m_sUserNumber;
		private string m_mReservedField;
		private double? m_iRoleType;
		private double? m_lExpireDate;
		private double? m_lBornDate;
		private string m_sNational;
		/// <summary>
		/// Has no lowercase or mixed-case twin, unlike most fields, so the userSno property is the
		/// only way to reach it.
		/// </summary>
		private string m_userSno;
		/// <summary>
		/// From here on the fields repeat the ones above in lowercase spellings; C# names are
		/// case-sensitive, so m_sphoneNum and m_sPhoneNum are distinct fields holding separate
		/// values.
		/// </summary>
		private string m_sphoneNum;
		private double? m_iaccountId;
		private string m_semail;
		private string m_saddress;
		private string m_ssource;
		private string m_sstate;
		private string m_snftoken;
		private string m_mpermission;
		private string m_suserNumber;
		private string m_mreservedField;
		private double? m_iroleType;
		private double? m_lexpireDate;
		private double? m_lbornDate;
		private string m_snational;
		private string m_sfaceUrl;
		private string m_suserName;
		private double? m_lgenTimeStamp;
		private double? m_igender;
		private string m_sprovince;
		private string m_scity;
		private string m_sprofile;
		private string m_suserRealName;
		private string m_suserIDNumber;
		private string m_sxcxPhoneNum;
		private double? m_isharesAge;
		private string m_sverifyDesc;
		private double? m_euserType;
		/// <summary>
		/// Reads and writes m_iAccountId only; a value set here is not visible through iaccountId,
		/// which uses m_iaccountId.
		/// </summary>
		public double? iAccountId
		{
			get
			{
				return this.m_iAccountId;
			}
			set
			{
				this.m_iAccountId = value;
			}
		}
		public string sUserName
		{
			get
			{
				return this.m_sUserName;
			}
			set
			{
				this.m_sUserName = value;
			}
		}
		public string vtPassword
		{
			get
			{
				return this.m_vtPassword;
			}
			set
			{
				this.m_vtPassword = value;
			}
		}
		public string vtDupliPassword
		{
			get
			{
				return this.m_vtDupliPassword;
			}
			set
			{
				this.m_vtDupliPassword = value;
			}
		}
		public string vtOldPassword
		{
			get
			{
				return this.m_vtOldPassword;
			}
			set
			{
				this.m_vtOldPassword = value;
			}
		}
		public string sPhoneNum
		{
			get
			{
				return this.m_sPhoneNum;
			}
			set
			{
				this.m_sPhoneNum = value;
			}
		}
		public string sFaceUrl
		{
			get
			{
				return this.m_sFaceUrl;
			}
			set
			{
				this.m_sFaceUrl = value;
			}
		}
		public double? iGender
		{
			get
			{
				return this.m_iGender;
			}
			set
			{
				this.m_iGender = value;
			}
		}
		public string sProvince
		{
			get
			{
				return this.m_sProvince;
			}
			set
			{
				this.m_sProvince = value;
			}
		}
		public string sCity
		{
			get
			{
				return this.m_sCity;
			}
			set
			{
				this.m_sCity = value;
			}
		}
		public string sProfile
		{
			get
			{
				return this.m_sProfile;
			}
			set
			{
				this.m_sProfile = value;
			}
		}
		public string sVerifyDesc
		{
			get
			{
				return this.m_sVerifyDesc;
			}
			set
			{
				this.m_sVerifyDesc = value;
			}
		}
		/// <summary>
		/// A fractional value such as 2.5 is accepted and kept unchanged; no rounding or range
		/// check takes place.
		/// </summary>
		public double? eUserType
		{
			get
			{
				return this.m_eUserType;
			}
			set
			{
				this.m_eUserType = value;
			}
		}
		public string stMember
		{
			get
			{
				return this.m_stMember;
			}
			set
			{
				this.m_stMember = value;
			}
		}
		public string sUserRealName
		{
			get
			{
				return this.m_sUserRealName;
			}
			set
			{
				this.m_sUserRealName = value;
			}
		}
		public string sUserIDNumber
		{
			get
			{
				return this.m_sUserIDNumber;
			}
			set
			{
				this.m_sUserIDNumber = value;
			}
		}
		public double? lGenTimeStamp
		{
			get
			{
				return this.m_lGenTimeStamp;
			}
			set
			{
				this.m_lGenTimeStamp = value;
			}
		}
		public string sXcxPhoneNum
		{
			get
			{
				return this.m_sXcxPhoneNum;
			}
			set
			{
				this.m_sXcxPhoneNum = value;
			}
		}
		/// <summary>
		/// A nullable double, so the value can carry a fraction and reads as null when never set.
		/// </summary>
		public double? iSharesAge
		{
			get
			{
				return this.m_iSharesAge;
			}
			set
			{
				this.m_iSharesAge = value;
			}
		}
		public string sEmail
		{
			get
			{
				return this.m_sEmail;
			}
			set
			{
				this.m_sEmail = value;
			}
		}
		public string sAddress
		{
			get
			{
				return this.m_sAddress;
			}
			set
			{
				this.m_sAddress = value;
			}
		}
		public string sSource
		{
			get
			{
				return this.m_sSource;
			}
			set
			{
				this.m_sSource = value;
			}
		}
		public string sState
		{
			get
			{
				return this.m_sState;
			}
			set
			{
				this.m_sState = value;
			}
		}
		public string sNFToken
		{
			get
			{
				return this.m_sNFToken;
			}
			set
			{
				this.m_sNFToken = value;
			}
		}
		public string mPermission
		{
			get
			{
				return this.m_mPermission;
			}
			set
			{
				this.m_mPermission = value;
			}
		}
		public string sUserNumber
		{
			get
			{
				return this.m_sUserNumber;
			}
			set
			{
				this.m_sUserNumber = value;
			}
		}
		public string mReservedField
		{
			get
			{
				return this.m_mReservedField;
			}
			set
			{
				this.m_mReservedField = value;
			}
		}
		public double? iRoleType
		{
			get
			{
				return this.m_iRoleType;
			}
			set
			{
				this.m_iRoleType = value;
			}
		}
		/// <summary>
		/// Has no setter and returns a new MbindTime on every read. Changes made to the returned
		/// object are lost, and two reads never give the same instance.
		/// </summary>
		public MbindTime mBindTime
		{
			get
			{
				return new MbindTime();
			}
		}
		/// <summary>
		/// Like the other numeric fields, null means unset and no bounds are checked, so 0 and
		/// negative values are stored unchanged.
		/// </summary>
		public double? lExpireDate
		{
			get
			{
				return this.m_lExpireDate;
			}
			set
			{
				this.m_lExpireDate = value;
			}
		}
		public double? lBornDate
		{
			get
			{
				return this.m_lBornDate;
			}
			set
			{
				this.m_lBornDate = value;
			}
		}
		public string sNational
		{
			get
			{
				return this.m_sNational;
			}
			set
			{
				this.m_sNational = value;
			}
		}
		public string userSno
		{
			get
			{
				return this.m_userSno;
			}
			set
			{
				this.m_userSno = value;
			}
		}
		/// <summary>
		/// Differs from sPhoneNum only in letter case and is backed by m_sphoneNum, so a caller
		/// that writes one spelling and reads the other gets null unless both were set.
		/// </summary>
		public string sphoneNum
		{
			get
			{
				return this.m_sphoneNum;
			}
			set
			{
				this.m_sphoneNum = value;
			}
		}
		public double? iaccountId
		{
			get
			{
				return this.m_iaccountId;
			}
			set
			{
				this.m_iaccountId = value;
			}
		}
		public string semail
		{
			get
			{
				return this.m_semail;
			}
			set
			{
				this.m_semail = value;
			}
		}
		public string saddress
		{
			get
			{
				return this.m_saddress;
			}
			set
			{
				this.m_saddress = value;
			}
		}
		public string ssource
		{
			get
			{
				return this.m_ssource;
			}
			set
			{
				this.m_ssource = value;
			}
		}
		public string sstate
		{
			get
			{
				return this.m_sstate;
			}
			set
			{
				this.m_sstate = value;
			}
		}
		public string snftoken
		{
			get
			{
				return this.m_snftoken;
			}
			set
			{
				this.m_snftoken = value;
			}
		}
		public string mpermission
		{
			get
			{
				return this.m_mpermission;
			}
			set
			{
				this.m_mpermission = value;
			}
		}
		public string suserNumber
		{
			get
			{
				return this.m_suserNumber;
			}
			set
			{
				this.m_suserNumber = value;
			}
		}
		public string mreservedField
		{
			get
			{
				return this.m_mreservedField;
			}
			set
			{
				this.m_mreservedField = value;
			}
		}
		public double? iroleType
		{
			get
			{
				return this.m_iroleType;
			}
			set
			{
				this.m_iroleType = value;
			}
		}
		/// <summary>
		/// Like mBindTime, this builds a new MbindTime on each get, and nothing written into the
		/// result is kept.
		/// </summary>
		public MbindTime mbindTime
		{
			get
			{
				return new MbindTime();
			}
		}
		public double? lexpireDate
		{
			get
			{
				return this.m_lexpireDate;
			}
			set
			{
				this.m_lexpireDate = value;
			}
		}
		public double? lbornDate
		{
			get
			{
				return this.m_lbornDate;
			}
			set
			{
				this.m_lbornDate = value;
			}
		}
		public string snational
		{
			get
			{
				return this.m_snational;
			}
			set
			{
				this.m_snational = value;
			}
		}
		/// <summary>
		/// Lowercase twin of sFaceUrl; the two are never kept in step, so copying an account across
		/// spellings needs both properties assigned explicitly.
		/// </summary>
		public string sfaceUrl
		{
			get
			{
				return this.m_sfaceUrl;
			}
			set
			{
				this.m_sfaceUrl = value;
			}
		}
		public string suserName
		{
			get
			{
				return this.m_suserName;
			}
			set
			{
				this.m_suserName = value;
			}
		}
		/// <summary>
		/// Has the same 2^53 exactness limit as lGenTimeStamp, but keeps its own value in
		/// m_lgenTimeStamp.
		/// </summary>
		public double? lgenTimeStamp
		{
			get
			{
				return this.m_lgenTimeStamp;
			}
			set
			{
				this.m_lgenTimeStamp = value;
			}
		}
		public double? igender
		{
			get
			{
				return this.m_igender;
			}
			set
			{
				this.m_igender = value;
			}
		}
		public string sprovince
		{
			get
			{
				return this.m_sprovince;
			}
			set
			{
				this.m_sprovince = value;
			}
		}
		public string scity
		{
			get
			{
				return this.m_scity;
			}
			set
			{
				this.m_scity = value;
			}
		}
		public string sprofile
		{
			get
			{
				return this.m_sprofile;
			}
			set
			{
				this.m_sprofile = value;
			}
		}
		public string suserRealName
		{
			get
			{
				return this.m_suserRealName;
			}
			set
			{
				this.m_suserRealName = value;
			}
		}
		public string suserIDNumber
		{
			get
			{
				return this.m_suserIDNumber;
			}
			set
			{
				this.m_suserIDNumber = value;
			}
		}
		public string sxcxPhoneNum
		{
			get
			{
				return this.m_sxcxPhoneNum;
			}
			set
			{
				this.m_sxcxPhoneNum = value;
			}
		}
		public double? isharesAge
		{
			get
			{
				return this.m_isharesAge;
			}
			set
			{
				this.m_isharesAge = value;
			}
		}
		public string sverifyDesc
		{
			get
			{
				return this.m_sverifyDesc;
			}
			set
			{
				this.m_sverifyDesc = value;
			}
		}
		/// <summary>
		/// Last of the lowercase twins; it pairs with eUserType but, like every pair here, is
		/// stored separately.
		/// </summary>
		public double? euserType
		{
			get
			{
				return this.m_euserType;
			}
			set
			{
				this.m_euserType = value;
			}
		}
	}
}
