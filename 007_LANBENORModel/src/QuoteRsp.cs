using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// 服务器返回给客户端的行情。
	/// </summary>
	public sealed class QuoteRsp : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteRsp()
	    {
	    }
	    /// <summary>
	    /// Null until set; the comment calls it the list of requested quotes, but nothing shown
	    /// ties its order or length to the request.
	    /// </summary>
	    private List<SecQuote> m_secQuote;
	    /// <summary>
	    /// 请求的行情列表
	    /// </summary>
	    public List<SecQuote> vSecQuote
	    {
	        get { return m_secQuote; }
	        set { m_secQuote = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    // The whole list is the single field under tag 0; ReadFrom must use the same tag.
		    es1.Write<SecQuote>(this.m_secQuote, 0);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Optional read: a reply without tag 0 keeps the current list, null on a new instance.
		    this.m_secQuote = _is.Read<SecQuote>(this.m_secQuote, 0, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<SecQuote>(this.m_secQuote, l.ej(1628114954));
	    }
	    #endregion //ProtocolStruct
	}

}
