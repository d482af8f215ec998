/*
 * Carries yearly statistics for one security: code, name, a day, the year's previous close, a
 * nested SecAttr, the yearly limit-up count, a type flag and the name's initials. It encodes,
 * decodes and prints them with tags 0 to 7. The nested SecAttr sits at tag 4 in the middle rather
 * than at the end, so the order of calls in WriteTo, ReadFrom and Display must be kept field for
 * field.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 证券统计信息
	/// </summary>
	public sealed class SecStatInfo : ProtocolStruct
	{
		/// <summary>
		/// The string fields start as string.Empty. m_iDate holds a day as a yyyymmdd integer such
		/// as 20130801, so comparing two of these ints also compares the dates.
		/// </summary>
		private string m_sSecCode = string.Empty;	/// <summary>
		/// 证券代码
		/// </summary>

		private string m_sSecName = string.Empty;	/// <summary>
		/// 证券名称
		/// </summary>

		private int m_iDate;	/// <summary>
		/// 某统计信息的某一天 20130801
		/// </summary>

		private float m_fYearPrevClose;	/// <summary>
		/// 统计年度对应的年昨收价
		/// </summary>

		private SecAttr m_stSecAttr;	/// <summary>
		/// 证券属性
		/// </summary>

		private int m_iYearUpLimitNum;	/// <summary>
		/// 该证券对应的统计年度涨停次数
		/// </summary>

		private int m_iTpFlag;	/// <summary>
		/// 区分是个股统计信息还是指数,板块的
		/// </summary>

		private string m_sSecPinYin = string.Empty;	/// <summary>
		/// 简称首字母
		/// </summary>


		public SecStatInfo()
		{
		}

		// Properties

		public string sSecCode
		{
			get { return this.m_sSecCode;	}
			set {  this.m_sSecCode = value; }
		}

		// Properties

		public string sSecName
		{
			get { return this.m_sSecName;	}
			set {  this.m_sSecName = value; }
		}

		// Properties

		public int iDate
		{
			get { return this.m_iDate;	}
			set {  this.m_iDate = value; }
		}

		// Properties

		public float fYearPrevClose
		{
			get { return this.m_fYearPrevClose;	}
			set {  this.m_fYearPrevClose = value; }
		}

		// Properties

		public SecAttr stSecAttr
		{
			get { return this.m_stSecAttr;	}
			set {  this.m_stSecAttr = value; }
		}

		// Properties

		public int iYearUpLimitNum
		{
			get { return this.m_iYearUpLimitNum;	}
			set {  this.m_iYearUpLimitNum = value; }
		}

		// Properties

		public int iTpFlag
		{
			get { return this.m_iTpFlag;	}
			set {  this.m_iTpFlag = value; }
		}

		// Properties

		public string sSecPinYin
		{
			get { return this.m_sSecPinYin;	}
			set {  this.m_sSecPinYin = value; }
		}


		/// <summary>
		/// Writes the eight fields in tag order through a new ProtocolEncodeStream wrapped around
		/// es.
		/// </summary>
		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_sSecCode, 0 );
				writer.Write( this.m_sSecName, 1 );
				writer.Write( this.m_iDate, 2 );
				writer.Write( this.m_fYearPrevClose, 3 );
				// The SecAttr value is written as one tagged item between the scalar fields.
				writer.Write( this.m_stSecAttr, 4 );
				writer.Write( this.m_iYearUpLimitNum, 5 );
				writer.Write( this.m_iTpFlag, 6 );
				writer.Write( this.m_sSecPinYin, 7 );
		}

		/// <summary>
		/// Reads the fields back under the same tags WriteTo used; changing a tag on one side only
		/// would put a value into the wrong field.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_sSecCode = _is.Read( this.m_sSecCode,  0, false);
			this.m_sSecName = _is.Read( this.m_sSecName,  1, false);
			this.m_iDate = _is.Read( this.m_iDate,  2, false);
			this.m_fYearPrevClose = _is.Read( this.m_fYearPrevClose,  3, false);
			// Uses the generic Read<SecAttr>, which takes no current value, unlike the other reads
			// here.
			this.m_stSecAttr = _is.Read<SecAttr>( 4, false);
			this.m_iYearUpLimitNum = _is.Read( this.m_iYearUpLimitNum,  5, false);
			this.m_iTpFlag = _is.Read( this.m_iTpFlag,  6, false);
			this.m_sSecPinYin = _is.Read( this.m_sSecPinYin,  7, false);
		}


		/// <summary>
		/// Prints each field under its property name in tag order.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_sSecCode, "sSecCode");
				_disp.Display(this.m_sSecName, "sSecName");
				_disp.Display(this.m_iDate, "iDate");
				_disp.Display(this.m_fYearPrevClose, "fYearPrevClose");
				_disp.Display(this.m_stSecAttr, "stSecAttr");
				_disp.Display(this.m_iYearUpLimitNum, "iYearUpLimitNum");
				_disp.Display(this.m_iTpFlag, "iTpFlag");
				_disp.Display(this.m_sSecPinYin, "sSecPinYin");
		}

	}
}
