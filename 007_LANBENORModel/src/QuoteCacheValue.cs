/*
 * Pairs one SecQuote record with the int moment it was cached, forming a cache entry value.
 * WriteTo puts the quote at tag 0 and the time at tag 1. ReadFrom reads them back under the same
 * tags, and Display prints both.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// QuoteCache的值。
	/// </summary>
	public sealed class QuoteCacheValue : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteCacheValue()
	    {
	    }
	    private SecQuote m_secQuote;
	    /// <summary>
	    /// 记录
	    /// </summary>
	    public SecQuote stSecQuote
	    {
	        get { return m_secQuote; }
	        set { m_secQuote = value;    }
	    }
	    /// <summary>
	    /// A plain int with no unit fixed here; it is 0 until set or read.
	    /// </summary>
	    private int m_flushTime;
	    /// <summary>
	    /// 记录缓存时刻。
	    /// </summary>
	    public int iFlushTime
	    {
	        get { return m_flushTime; }
	        set { m_flushTime = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write(this.m_secQuote, 0);
		    es1.Write(this.m_flushTime, 1);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Unlike the int field, the current m_secQuote is not passed in, so the read result
		    // replaces the field outright.
		    this.m_secQuote = _is.Read<SecQuote>(0, false);
		    this.m_flushTime = _is.Read(this.m_flushTime, 1, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<SecQuote>(this.m_secQuote, l.ej(1628073312));
	        ed.Display(this.m_flushTime, l.ej(1628115225));
	    }
	    #endregion //ProtocolStruct
	}

}
