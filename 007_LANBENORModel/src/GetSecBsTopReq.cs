/*
 * Request message whose only content is a UserInfo, written and read under tag 0 and passed to
 * Display as stUserInfo.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecBsTopReq : ProtocolStruct
    {
        public GetSecBsTopReq()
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
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		// Uses the generic Read<UserInfo>(tag, false) form, which takes no existing value, and
		// assigns the result through the property setter.
		stUserInfo = _is.Read<UserInfo>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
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

        #endregion

        #region Private member variables

		private UserInfo userInfo;

        #endregion
    }

}
