/*
 * Holds a short quote summary for one security and moves it to and from the protocol stream: code,
 * name, two price figures, total market value, a type flag, counts of rising and falling members,
 * heat, time, status and a nested SecAttr. WriteTo and ReadFrom walk the fourteen fields in the
 * same order with tags 0 through 13, and Display prints them in that order under their property
 * names. The number each field carries ties the writer and the reader together. A field must keep
 * the same number in WriteTo and ReadFrom, and a new field needs a fresh tag added to all three
 * methods.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 证券概要行情
	/// </summary>
	public sealed class SecSimpleQuote : ProtocolStruct
	{
		/// <summary>
		/// Both string fields start as string.Empty, so a freshly built quote holds no null
		/// strings. The numeric fields start at zero, and m_stSecAttr holds its type's default
		/// until it is set or read.
		/// </summary>
		private string m_sDtSecCode = string.Empty;	/// <summary>
		/// 证券代码
		/// </summary>

		private string m_sSecName = string.Empty;	/// <summary>
		/// 证券简称
		/// </summary>

		private float m_fClose;	/// <summary>
		/// 昨收
		/// </summary>

		private float m_fNow;	/// <summary>
		/// 现价
		/// </summary>

		private float m_fTotalmarketvalue;	/// <summary>
		/// 总市值
		/// </summary>

		private int m_iTpFlag;	/// <summary>
		/// 类型标识
		/// </summary>

		private float m_fFhsl;	/// <summary>
		/// 分红送股
		/// </summary>

		private float m_fSyl;	/// <summary>
		/// 市盈率
		/// </summary>

		private int m_iUpnum;	/// <summary>
		/// 上涨家数
		/// </summary>

		private int m_iDownnum;	/// <summary>
		/// 下跌家数
		/// </summary>

		private float m_fHot;	/// <summary>
		/// 热度
		/// </summary>

		private int m_iTime;	/// <summary>
		/// 时间
		/// </summary>

		private int m_eSecStatus;	/// <summary>
		/// 证券状态
		/// </summary>

		private SecAttr m_stSecAttr;	/// <summary>
		/// 证券属性
		/// </summary>


		public SecSimpleQuote()
		{
		}

		// Properties

		public string sDtSecCode
		{
			// The setters store the value as given with no check, so assigning null replaces the
			// empty default.
			get { return this.m_sDtSecCode;	}
			set {  this.m_sDtSecCode = value; }
		}

		// Properties

		public string sSecName
		{
			get { return this.m_sSecName;	}
			set {  this.m_sSecName = value; }
		}

		// Properties

		public float fClose
		{
			get { return this.m_fClose;	}
			set {  this.m_fClose = value; }
		}

		// Properties

		public float fNow
		{
			get { return this.m_fNow;	}
			set {  this.m_fNow = value; }
		}

		// Properties

		public float fTotalmarketvalue
		{
			get { return this.m_fTotalmarketvalue;	}
			set {  this.m_fTotalmarketvalue = value; }
		}

		// Properties

		public int iTpFlag
		{
			get { return this.m_iTpFlag;	}
			set {  this.m_iTpFlag = value; }
		}

		// Properties

		public float fFhsl
		{
			get { return this.m_fFhsl;	}
			set {  this.m_fFhsl = value; }
		}

		// Properties

		public float fSyl
		{
			get { return this.m_fSyl;	}
			set {  this.m_fSyl = value; }
		}

		// Properties

		public int iUpnum
		{
			get { return this.m_iUpnum;	}
			set {  this.m_iUpnum = value; }
		}

		// Properties

		public int iDownnum
		{
			get { return this.m_iDownnum;	}
			set {  this.m_iDownnum = value; }
		}

		// Properties

		public float fHot
		{
			get { return this.m_fHot;	}
			set {  this.m_fHot = value; }
		}

		// Properties

		public int iTime
		{
			get { return this.m_iTime;	}
			set {  this.m_iTime = value; }
		}

		// Properties

		public int eSecStatus
		{
			// Status is kept as a plain int, so any integer can be stored and sent; nothing here
			// limits it to a fixed set of codes.
			get { return this.m_eSecStatus;	}
			set {  this.m_eSecStatus = value; }
		}

		// Properties

		public SecAttr stSecAttr
		{
			get { return this.m_stSecAttr;	}
			set {  this.m_stSecAttr = value; }
		}


		/// <summary>
		/// Encodes the quote through a new ProtocolEncodeStream built around es, with one Write per
		/// field in tag order.
		/// </summary>
		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_sDtSecCode, 0 );
				writer.Write( this.m_sSecName, 1 );
				writer.Write( this.m_fClose, 2 );
				writer.Write( this.m_fNow, 3 );
				writer.Write( this.m_fTotalmarketvalue, 4 );
				writer.Write( this.m_iTpFlag, 5 );
				writer.Write( this.m_fFhsl, 6 );
				writer.Write( this.m_fSyl, 7 );
				writer.Write( this.m_iUpnum, 8 );
				writer.Write( this.m_iDownnum, 9 );
				writer.Write( this.m_fHot, 10 );
				writer.Write( this.m_iTime, 11 );
				writer.Write( this.m_eSecStatus, 12 );
				// The nested SecAttr goes out as a single tagged value, tag 13, after every scalar
				// field.
				writer.Write( this.m_stSecAttr, 13 );
		}

		/// <summary>
		/// Fills every field from _is by tag. Each scalar read passes the field's current value
		/// along with its tag and false, and the returned value overwrites the field.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_sDtSecCode = _is.Read( this.m_sDtSecCode,  0, false);
			this.m_sSecName = _is.Read( this.m_sSecName,  1, false);
			this.m_fClose = _is.Read( this.m_fClose,  2, false);
			this.m_fNow = _is.Read( this.m_fNow,  3, false);
			this.m_fTotalmarketvalue = _is.Read( this.m_fTotalmarketvalue,  4, false);
			this.m_iTpFlag = _is.Read( this.m_iTpFlag,  5, false);
			this.m_fFhsl = _is.Read( this.m_fFhsl,  6, false);
			this.m_fSyl = _is.Read( this.m_fSyl,  7, false);
			this.m_iUpnum = _is.Read( this.m_iUpnum,  8, false);
			this.m_iDownnum = _is.Read( this.m_iDownnum,  9, false);
			this.m_fHot = _is.Read( this.m_fHot,  10, false);
			this.m_iTime = _is.Read( this.m_iTime,  11, false);
			this.m_eSecStatus = _is.Read( this.m_eSecStatus,  12, false);
			// The nested struct is read with the generic Read<SecAttr> overload, which takes no
			// current value; whatever it returns replaces the SecAttr held before.
			this.m_stSecAttr = _is.Read<SecAttr>( 13, false);
		}


		/// <summary>
		/// Appends each field to _os under its property name, using a ProtocolDisplayer built with
		/// _level, in tag order so the text lines up with the encoded layout.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_sDtSecCode, "sDtSecCode");
				_disp.Display(this.m_sSecName, "sSecName");
				_disp.Display(this.m_fClose, "fClose");
				_disp.Display(this.m_fNow, "fNow");
				_disp.Display(this.m_fTotalmarketvalue, "fTotalmarketvalue");
				_disp.Display(this.m_iTpFlag, "iTpFlag");
				_disp.Display(this.m_fFhsl, "fFhsl");
				_disp.Display(this.m_fSyl, "fSyl");
				_disp.Display(this.m_iUpnum, "iUpnum");
				_disp.Display(this.m_iDownnum, "iDownnum");
				_disp.Display(this.m_fHot, "fHot");
				_disp.Display(this.m_iTime, "iTime");
				_disp.Display(this.m_eSecStatus, "eSecStatus");
				_disp.Display(this.m_stSecAttr, "stSecAttr");
		}

	}
}
