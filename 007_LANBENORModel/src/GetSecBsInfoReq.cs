/*
 * Request message built from user info, a DtSecCode string, a date string and two integers, iSize
 * and iFrom, written under tags 0 to 4 in that order. ReadFrom restores each one from the same
 * tag, and Display lists them in the same order, so the three methods must change together.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecBsInfoReq : ProtocolStruct
    {
        public GetSecBsInfoReq()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(stUserInfo, 0);
		_os.Write(sDtSecCode, 1);
		_os.Write(sDate, 2);
		_os.Write(iSize, 3);
		_os.Write(iFrom, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		stUserInfo = _is.Read<UserInfo>(0, false);
		// Scalar and string members pass their current value into Read. The overload is picked
		// from that value's type: string here, and int for tags 3 and 4.
		sDtSecCode = _is.Read(sDtSecCode, 1, false);
		sDate = _is.Read(sDate, 2, false);
		iSize = _is.Read(iSize, 3, false);
		iFrom = _is.Read(iFrom, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(sDate, "sDate");
			_ds.Display(iSize, "iSize");
			_ds.Display(iFrom, "iFrom");
		}

        #endregion

        #region Public properties

		public UserInfo stUserInfo
		{
			set
			{
				this.userInfo = value;
			}

			get
			{
				return this.userInfo;
			}
		}

		public string sDtSecCode
		{
			set
			{
				this.dtSecCode = value;
			}

			get
			{
				return this.dtSecCode;
			}
		}

		public string sDate
		{
			set
			{
				this.date = value;
			}

			get
			{
				return this.date;
			}
		}

		public int iSize
		{
			set
			{
				this.size = value;
			}

			get
			{
				return this.size;
			}
		}

		public int iFrom
		{
			set
			{
				this.from = value;
			}

			get
			{
				return this.from;
			}
		}

        #endregion

        #region Private member variables

		private UserInfo userInfo;
		
		private string dtSecCode = string.Empty;
		
		private string date = string.Empty;
		
		/// <summary>
		/// Both ints are 0 when the object is created, and 0 is what WriteTo passes on if they are
		/// never set.
		/// </summary>
		private int size;
		
		private int from;

        #endregion
    }

}
