/*
 * Request message that packs user info, two SecCoordsInfo values and a sale department name under
 * tags 0 to 3. WriteTo, ReadFrom and Display walk the four properties in the same tag order, so a
 * new field needs the next free tag in all three methods.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSaleDepartByCoordsReq : ProtocolStruct
    {
        public GetSaleDepartByCoordsReq()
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
		_os.Write(stFCoords, 1);
		_os.Write(stSCoords, 2);
		_os.Write(sSaleDepName, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		// Members typed UserInfo and SecCoordsInfo use the generic Read<T>(tag, false) form, which
		// takes no current value. The string at tag 3 passes its current value in.
		stUserInfo = _is.Read<UserInfo>(0, false);
		stFCoords = _is.Read<SecCoordsInfo>(1, false);
		stSCoords = _is.Read<SecCoordsInfo>(2, false);
		sSaleDepName = _is.Read(sSaleDepName, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(stFCoords, "stFCoords");
			_ds.Display(stSCoords, "stSCoords");
			_ds.Display(sSaleDepName, "sSaleDepName");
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

		public string sSaleDepName
		{
			set
			{
				this.saleDepName = value;
			}

			get
			{
				return this.saleDepName;
			}
		}

        #endregion

        #region Private member variables

		private UserInfo userInfo;
		
		private SecCoordsInfo firstCoords;
		
		private SecCoordsInfo secondCoords;
		
		/// <summary>
		/// Starts as an empty string, not null, until it is set or read.
		/// </summary>
		private string saleDepName = string.Empty;

        #endregion
    }

}
