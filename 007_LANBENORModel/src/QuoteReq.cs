/*
 * A client sends this request to ask for quotes: a list of date-plus-code keys and a byte-array
 * request id. WriteTo writes the list at tag 0 and the id at tag 1. ReadFrom reads them back under
 * those tags, and Display shows both.
 */
using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// 用于客户端向服务器端请求行情。
	/// </summary>
	public sealed class QuoteReq : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteReq()
	    {
	    }
	    /// <summary>
	    /// Entries follow the Date|SecCode form named in the property comment; the class does not
	    /// split, validate or deduplicate them.
	    /// </summary>
	    private List<string> m_dtSecCode;
	    /// <summary>
	    /// key=Date|SecCode
	    /// </summary>
	    public List<string> vDtSecCode
	    {
	        get { return m_dtSecCode; }
	        set { m_dtSecCode = value;    }
	    }
	    /// <summary>
	    /// Raw bytes with no length or format enforced here; null until assigned.
	    /// </summary>
	    private byte[] m_guid;
	    /// <summary>
	    /// 请求唯一序号
	    /// </summary>
	    public byte[] vGuid
	    {
	        get { return m_guid; }
	        set { m_guid = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write<string>(this.m_dtSecCode, 0);
		    es1.Write(this.m_guid, 1);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Tag order matches WriteTo, so a tag changed in one method must be changed in the
		    // other.
		    this.m_dtSecCode = _is.Read<string>(this.m_dtSecCode, 0, false);
		    this.m_guid = _is.Read(this.m_guid, 1, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<string>(this.m_dtSecCode, l.ej(1628062474));
	        ed.Display(this.m_guid, l.ej(1628065174));
	    }
	    #endregion //ProtocolStruct
	}

}
