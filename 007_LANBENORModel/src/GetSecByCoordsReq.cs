/*
 * Request message with user info, an iType int, two SecCoordsInfo values, an iPageNo int and an
 * iFullScreen int, under tags 0 to 5. The layout differs from GetSaleDepartByCoordsReq: here iType
 * takes tag 1 and the coordinates move to tags 2 and 3, so the two tag layouts are not
 * interchangeable.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecByCoordsReq : ProtocolStruct
    {
        public GetSecByCoordsReq()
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
		_os.Write(iType, 1);
		_os.Write(stFCoords, 2);
		_os.Write(stSCoords, 3);
		_os.Write(iPageNo, 4);
		_os.Write(iFullScreen, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		stUserInfo = _is.Read<UserInfo>(0, false);
		iType = _is.Read(iType, 1, false);
		// stFCoords and stSCoords have the same type, so tags 2 and 3 are the only thing that
		// keeps the first and second coordinates apart. They must match the order used in WriteTo.
		stFCoords = _is.Read<SecCoordsInfo>(2, false);
		stSCoords = _is.Read<SecCoordsInfo>(3, false);
		iPageNo = _is.Read(iPageNo, 4, false);
		iFullScreen = _is.Read(iFullScreen, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(iType, "iType");
			_ds.Display(stFCoords, "stFCoords");
			_ds.Display(stSCoords, "stSCoords");
			_ds.Display(iPageNo, "iPageNo");
			_ds.Display(iFullScreen, "iFullScreen");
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

		public int iType
		{
			set
			{
				this.type = value;
			}

			get
			{
				return this.type;
			}
		}

		public SecCoordsInfo stFCoords
		{
			set
			{
				this.firstCoords = value;
			}

			get
			{
				return this.firstCoords;
			}
		}

		public SecCoordsInfo stSCoords
		{
			set
			{
				this.secondCoords = value;
			}

			get
			{
				return this.secondCoords;
			}
		}

		public int iPageNo
		{
			set
			{
				this.pageNo = value;
			}

			get
			{
				return this.pageNo;
			}
		}

		public int iFullScreen
		{
			set
			{
				this.fullScreen = value;
			}

			get
			{
				return this.fullScreen;
			}
		}

        #endregion

        #region Private member variables

		private UserInfo userInfo;
		
		private int type;
		
		private SecCoordsInfo firstCoords;
		
		private SecCoordsInfo secondCoords;
		
		/// <summary>
		/// pageNo and fullScreen start at 0 and are written as 0 unless they are set.
		/// </summary>
		private int pageNo;
		
		private int fullScreen;

        #endregion
    }

}
