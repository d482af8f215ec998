namespace LANBENOR.Model
{
	/// <summary>
	/// 附近大单数量和标注
	/// </summary>
	public sealed class RecentLargeUnitReq : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public RecentLargeUnitReq()
	    {
	    }
	    /// <summary>
	    /// The request's only field; null until set.
	    /// </summary>
	    private UserInfo m_userInfo;
	    /// <summary>
	    /// 完整的登录信息
	    /// </summary>
	    public UserInfo stUserInfo
	    {
	        get { return m_userInfo; }
	        set { m_userInfo = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    // Tag 0 must match ReadFrom.
		    es1.Write(this.m_userInfo, 0);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Read without a current value, so the user info comes only from the stream.
		    this.m_userInfo = _is.Read<UserInfo>(0, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<UserInfo>(this.m_userInfo, l.ej(1628065617));
	    }
	    #endregion //ProtocolStruct
	}

}
