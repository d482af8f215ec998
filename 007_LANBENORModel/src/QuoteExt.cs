/*
 * Carries extra per-security quote attributes: an int-to-string attribute map, a block type and
 * two limit values. WriteTo writes them as tags 0 to 3, ReadFrom reads the same tags back in the
 * same order, and Display lists them. None of the values is checked or computed here; they are
 * stored as given.
 */
using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// QuoteExt 行情扩展数据
	/// </summary>
	public sealed class QuoteExt : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteExt()
	    {
	    }
	    /// <summary>
	    /// Keys are int attribute ids and values are strings; the map is null until assigned or
	    /// read.
	    /// </summary>
	    private Dictionary<int, string> m_secAttr;
	    /// <summary>
	    /// 代码属性标记
	    /// </summary>
	    public Dictionary<int, string> mSecAttr
	    {
	        get { return m_secAttr; }
	        set { m_secAttr = value;    }
	    }
	    /// <summary>
	    /// Stored as an int rather than an enum; the property comment points to ESecBlockType, but
	    /// nothing here limits the range.
	    /// </summary>
	    private int m_blockType;
	    /// <summary>
	    /// 代码板块标记,参考 ESecBlockType
	    /// </summary>
	    public int eBlockType
	    {
	        get { return m_blockType; }
	        set { m_blockType = value;    }
	    }
	    /// <summary>
	    /// Stored as a raw int; this class applies no scaling to it.
	    /// </summary>
	    private int m_stLimit;
	    /// <summary>
	    /// 创业或者科创的涨跌停
	    /// </summary>
	    public int iStLimit
	    {
	        get { return m_stLimit; }
	        set { m_stLimit = value;    }
	    }
	    /// <summary>
	    /// Like iStLimit, this is a raw int that is not checked against the other limit.
	    /// </summary>
	    private int m_newLimit;
	    /// <summary>
	    /// 创业或者科创的新股涨跌停
	    /// </summary>
	    public int iNewLimit
	    {
	        get { return m_newLimit; }
	        set { m_newLimit = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    // The dictionary is written with explicit <int,string> types, and ReadFrom must use
		    // the same pair at tag 0.
		    es1.Write<int,string>(this.m_secAttr, 0);
		    es1.Write(this.m_blockType, 1);
		    es1.Write(this.m_stLimit, 2);
		    es1.Write(this.m_newLimit, 3);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    this.m_secAttr = _is.Read<int,string>(this.m_secAttr, 0, false);
		    this.m_blockType = _is.Read(this.m_blockType, 1, false);
		    this.m_stLimit = _is.Read(this.m_stLimit, 2, false);
		    this.m_newLimit = _is.Read(this.m_newLimit, 3, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<int,string>(this.m_secAttr, l.ej(1628053314));
	        ed.Display(this.m_blockType, l.ej(1628073295));
	        ed.Display(this.m_stLimit, l.ej(1628073278));
	        ed.Display(this.m_newLimit, l.ej(1628073263));
	    }
	    #endregion //ProtocolStruct
	}

}
