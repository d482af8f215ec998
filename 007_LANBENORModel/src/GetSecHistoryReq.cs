/*
 * Request message naming a security by sDtSecCode and a period by iYear and iMonth, sent as tags
 * 0, 1 and 2. ReadFrom and Display follow the same order as WriteTo.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecHistoryReq : ProtocolStruct
    {
        public GetSecHistoryReq()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(sDtSecCode, 0);
		_os.Write(iYear, 1);
		_os.Write(iMonth, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		sDtSecCode = _is.Read(sDtSecCode, 0, false);
		// Year and month are plain ints read back through the int overload. Nothing here checks
		// their range, so any value, including 0, is written and read as is.
		iYear = _is.Read(iYear, 1, false);
		iMonth = _is.Read(iMonth, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(iYear, "iYear");
			_ds.Display(iMonth, "iMonth");
		}

        #endregion

        #region Public properties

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

		public int iYear
		{
			set
			{
				this.year = value;
			}

			get
			{
				return this.year;
			}
		}

		public int iMonth
		{
			set
			{
				this.month = value;
			}

			get
			{
				return this.month;
			}
		}

        #endregion

        #region Private member variables

		private string dtSecCode = string.Empty;
		
		private int year;
		
		private int month;

        #endregion
    }

}
