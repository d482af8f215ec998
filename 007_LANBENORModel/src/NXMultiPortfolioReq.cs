/*
 * Carries a request holding a UserInfo, a long account id, an AccountTicket and two int sort
 * selectors, encoded with tags 0, 1, 2, 4 and 5. Tag 3 is neither written nor read, so the tag
 * numbers have a gap that both WriteTo and ReadFrom keep. Display prints the five fields by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NXMultiPortfolioReq : ProtocolStruct
    {
        public NXMultiPortfolioReq()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        UserInfo _stUserInfo = null;
        long _iAccountId = 0;
        AccountTicket _stAccountTicket = null;
        int _eSortType = 0;
        int _eSortDirection = 0;
		
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        public long iAccountId
        {
            get { return _iAccountId; }
            set { _iAccountId = value; }
        }
        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }
        public int eSortType
        {
            get { return _eSortType; }
            set { _eSortType = value; }
        }
        public int eSortDirection
        {
            get { return _eSortDirection; }
            set { _eSortDirection = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
			// The long id goes through WriteUInt32, and ReadFrom uses the matching ReadUInt32, so
			// both directions share one encoding call for tag 1.
			_os.WriteUInt32(iAccountId, 1);
			_os.Write(stAccountTicket, 2);
			_os.Write(eSortType, 4);
			_os.Write(eSortDirection, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested structs are read with the generic Read<T> by tag alone, without passing
			// the current value in as the other reads do.
			stUserInfo = _is.Read<UserInfo>(0, false);
			iAccountId = _is.ReadUInt32(iAccountId, 1, false);
			stAccountTicket = _is.Read<AccountTicket>(2, false);
			eSortType = _is.Read(eSortType, 4, false);
			eSortDirection = _is.Read(eSortDirection, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(iAccountId, "iAccountId");
			_ds.Display(stAccountTicket, "stAccountTicket");
			_ds.Display(eSortType, "eSortType");
			_ds.Display(eSortDirection, "eSortDirection");
		}
    }
}
