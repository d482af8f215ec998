/*
 * Carries the request settings for the list: iSortField, iSortDir, iStrat and iWantNum. They are
 * sent under tags 0 to 3, read back under the same tags, and displayed by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 首页择机研判请求实体
	/// </summary>
	public sealed class ProMarketAnaOtherReq : ProtocolStruct
	{
		public ProMarketAnaOtherReq()
		{
		}
		/// <summary>
		/// iSortField
		/// </summary>
		private int _iSortField;
		/// <summary>
		/// iSortField and iSortDir are plain ints with no range check here, and each defaults to 0
		/// when it is not set.
		/// </summary>
		public int iSortField
		{
			get { return _iSortField;}
			set { _iSortField = value;}
		}
		
		/// <summary>
		/// iSortDir
		/// </summary>
		private int _iSortDir;
		public int iSortDir
		{
			get { return _iSortDir;}
			set { _iSortDir = value;}
		}
		
		/// <summary>
		/// iStrat
		/// </summary>
		private int _iStrat;
		/// <summary>
		/// iStrat and iWantNum are likewise unchecked ints, so a zero or negative value is encoded
		/// exactly as given.
		/// </summary>
		public int iStrat
		{
			get { return _iStrat;}
			set { _iStrat = value;}
		}
		
		/// <summary>
		/// iWantNum
		/// </summary>
		private int _iWantNum;
		public int iWantNum
		{
			get { return _iWantNum;}
			set { _iWantNum = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(iSortField, 0);
			_os.Write(iSortDir, 1);
			_os.Write(iStrat, 2);
			_os.Write(iWantNum, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSortField = _is.Read(iSortField, 0, false);
			iSortDir = _is.Read(iSortDir, 1, false);
			iStrat = _is.Read(iStrat, 2, false);
			iWantNum = _is.Read(iWantNum, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iSortField, "iSortField");
			_ds.Display(iSortDir, "iSortDir");
			_ds.Display(iStrat, "iStrat");
			_ds.Display(iWantNum, "iWantNum");
		}
	}
}
