namespace LANBENOR.Model
{
	/// <summary>
	/// QuoteCache的主键。
	/// </summary>
	public sealed class QuoteCacheKey : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteCacheKey()
	    {
	    }
	    /// <summary>
	    /// Starts empty rather than null, so a key read without tag 0 still holds a string.
	    /// </summary>
	    private string m_dtSecCode = string.Empty;
	    /// <summary>
	    /// 日期+代码。
	    /// </summary>
	    public string sDtSecCode
	    {
	        get { return m_dtSecCode; }
	        set { m_dtSecCode = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    // The single field under tag 0 is the whole key; changing its tag changes how stored
		    // keys are decoded.
		    es1.Write(this.m_dtSecCode, 0);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Optional read: when tag 0 is absent the key keeps its current value, the empty
		    // string on a new instance.
		    this.m_dtSecCode = _is.Read(this.m_dtSecCode, 0, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display(this.m_dtSecCode, l.ej(1628065587));
	    }
	    #endregion //ProtocolStruct
	}

}
