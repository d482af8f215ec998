/*
 * Response wrapper that carries a list of SecSimpleQuote records under tag 0. WriteTo writes the
 * list, ReadFrom sets the field from what the stream holds at that tag, and Display prints it.
 */
using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// 服务器返回给客户端的简单行情。
	/// </summary>
	public sealed class QuoteSimpleRsp : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteSimpleRsp()
	    {
	    }
	    /// <summary>
	    /// Null after construction, because the class never creates the list itself; callers
	    /// reading vSecSimpleQuote must allow for null.
	    /// </summary>
	    private List<SecSimpleQuote> m_secSimpleQuote;
	    /// <summary>
	    /// 请求的行情列表
	    /// </summary>
	    public List<SecSimpleQuote> vSecSimpleQuote
	    {
	        get { return m_secSimpleQuote; }
	        set { m_secSimpleQuote = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write<SecSimpleQuote>(this.m_secSimpleQuote, 0);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // The current list is passed in with tag 0, the same tag WriteTo uses.
		    this.m_secSimpleQuote = _is.Read<SecSimpleQuote>(this.m_secSimpleQuote, 0, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<SecSimpleQuote>(this.m_secSimpleQuote, l.ej(1628111838));
	    }
	    #endregion //ProtocolStruct
	}

}
