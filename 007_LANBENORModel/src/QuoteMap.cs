/*
 * Wraps a dictionary of SecQuote records keyed by string, so the whole map can be sent or stored
 * as one protocol struct at tag 0. The property comment gives the key form Date|SecCode, but the
 * class neither builds nor checks keys.
 */
using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// 为EXE服务模块内部使用的
	/// </summary>
	public sealed class QuoteMap : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteMap()
	    {
	    }
	    /// <summary>
	    /// Null until set or read; Dictionary itself rules out duplicate keys.
	    /// </summary>
	    private Dictionary<string, SecQuote> m_secQuote;
	    /// <summary>
	    /// key=Date|SecCode
	    /// </summary>
	    public Dictionary<string, SecQuote> mSecQuote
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
		    // Written with explicit <string,SecQuote> types; ReadFrom reads tag 0 with the same
		    // pair.
		    es1.Write<string,SecQuote>(this.m_secQuote, 0);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    this.m_secQuote = _is.Read<string,SecQuote>(this.m_secQuote, 0, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<string,SecQuote>(this.m_secQuote, l.ej(1628114970));
	    }
	    #endregion //ProtocolStruct
	}

}
