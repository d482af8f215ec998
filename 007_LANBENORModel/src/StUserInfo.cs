/*
 * Holds device and account details for one user as a plain property bag. It has a bool, two ints,
 * an MpDeviceTokens value and eight strings, each property reading and writing its own field with
 * no checks. It has no encode, decode or display methods, so no tag numbers apply. Every field
 * starts at its type's default.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public class StUserInfo
	{
		private bool m_bHWTokenStatus;
		/// <summary>
		/// An int here, while StAccountInfo keeps its account id as double?, so moving a value
		/// between the two classes needs an explicit cast and a null check.
		/// </summary>
		private int m_iAccountId;
		private int m_iMember;
		/// <summary>
		/// Separate from the string m_sDeviceTokens; setting one leaves the other unchanged.
		/// </summary>
		private MpDeviceTokens m_mpDeviceTokens;
		private string m_sAndroidID;
		private string m_sDUA;
		private string m_sDeviceTokens;
		private string m_sMAC;
		private string m_sPackageName;
		private string m_sTag;
		private string m_sUUID;
		private string m_vGUID;
		public bool bHWTokenStatus
		{
			get
			{
				return this.m_bHWTokenStatus;
			}
			set
			{
				this.m_bHWTokenStatus = value;
			}
		}
		public int iAccountId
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
		public int iMember
		{
			get
			{
				return this.m_iMember;
			}
			set
			{
				this.m_iMember = value;
			}
		}
		public MpDeviceTokens mpDeviceTokens
		{
			get
			{
				return this.m_mpDeviceTokens;
			}
			set
			{
				this.m_mpDeviceTokens = value;
			}
		}
		public string sAndroidID
		{
			get
			{
				return this.m_sAndroidID;
			}
			set
			{
				this.m_sAndroidID = value;
			}
		}
		public string sDUA
		{
			get
			{
				return this.m_sDUA;
			}
			set
			{
				this.m_sDUA = value;
			}
		}
		public string sDeviceTokens
		{
			get
			{
				return this.m_sDeviceTokens;
			}
			set
			{
				this.m_sDeviceTokens = value;
			}
		}
		public string sMAC
		{
			get
			{
				return this.m_sMAC;
			}
			set
			{
				this.m_sMAC = value;
			}
		}
		public string sPackageName
		{
			get
			{
				return this.m_sPackageName;
			}
			set
			{
				this.m_sPackageName = value;
			}
		}
		public string sTag
		{
			get
			{
				return this.m_sTag;
			}
			set
			{
				this.m_sTag = value;
			}
		}
		public string sUUID
		{
			get
			{
				return this.m_sUUID;
			}
			set
			{
				this.m_sUUID = value;
			}
		}
		public string vGUID
		{
			get
			{
				return this.m_vGUID;
			}
			set
			{
				this.m_vGUID = value;
			}
		}
	}
}
