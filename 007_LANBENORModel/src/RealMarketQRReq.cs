namespace LANBENOR.Model
{
	/// <summary>
	/// 实时行情{情绪}查询请求包
	/// </summary>
	public sealed class RealMarketQRReq : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public RealMarketQRReq()
	    {
	    }
	    /// <summary>
	    /// Raw bytes tagging the request; the only field, so the request body is this id alone.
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
		    // Tag 0 must match ReadFrom; the byte array is written as it stands.
		    es1.Write(this.m_guid, 0);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Optional read: without tag 0 the existing id, null on a new instance, is kept.
		    this.m_guid = _is.Read(this.m_guid, 0, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display(this.m_guid, l.ej(1628065174));
	    }
	    #endregion //ProtocolStruct
	}

}
