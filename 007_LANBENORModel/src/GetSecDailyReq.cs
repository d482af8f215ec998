/*
 * Request message of user info, two ints iStart and iCount, an AccountTicket, and two day strings,
 * sTradingDay and sPreTradingDay, under tags 0 to 5. WriteTo, ReadFrom and Display go through the
 * six properties in the same order, and each tag in ReadFrom matches the one used to write that
 * property.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecDailyReq : ProtocolStruct
    {
        public GetSecDailyReq()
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
		_os.Write(iStart, 1);
		_os.Write(iCount, 2);
		_os.Write(stAccountTicket, 3);
		_os.Write(sTradingDay, 4);
		_os.Write(sPreTradingDay, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		stUserInfo = _is.Read<UserInfo>(0, false);
		iStart = _is.Read(iStart, 1, false);
		iCount = _is.Read(iCount, 2, false);
		// The AccountTicket at tag 3 is read like UserInfo, with the generic form that needs no
		// current value. It sits between the int at tag 2 and the strings at tags 4 and 5.
		stAccountTicket = _is.Read<AccountTicket>(3, false);
		sTradingDay = _is.Read(sTradingDay, 4, false);
		sPreTradingDay = _is.Read(sPreTradingDay, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(iStart, "iStart");
			_ds.Display(iCount, "iCount");
			_ds.Display(stAccountTicket, "stAccountTicket");
			_ds.Display(sTradingDay, "sTradingDay");
			_ds.Display(sPreTradingDay, "sPreTradingDay");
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

		public int iStart
		{
			set
			{
				this.start = value;
			}

			get
			{
				return this.start;
			}
		}

		public int iCount
		{
			set
			{
				this.count = value;
			}

			get
			{
				return this.count;
			}
		}

		public AccountTicket stAccountTicket
		{
			set
			{
				this.accountTicket = value;
			}

			get
			{
				return this.accountTicket;
			}
		}

		public string sTradingDay
		{
			set
			{
				this.tradingDay = value;
			}

			get
			{
				return this.tradingDay;
			}
		}

		public string sPreTradingDay
		{
			set
			{
				this.preTradingDay = value;
			}

			get
			{
				return this.preTradingDay;
			}
		}

        #endregion

        #region Private member variables

		private UserInfo userInfo;
		
		private int start;
		
		private int count;
		
		private AccountTicket accountTicket;
		
		/// <summary>
		/// Both day strings start empty rather than null. iStart and iCount start at 0, so a
		/// request sent without setting them carries 0 for both.
		/// </summary>
		private string tradingDay = string.Empty;
		
		private string preTradingDay = string.Empty;

        #endregion
    }

}
