/*
 * Request to claim a coupon: the caller's login info, an account ticket, a coupon type, a spending
 * condition and an activity name. WriteTo writes them as tags 0 to 4. ReadFrom reads the two
 * nested structs without passing the current value and reads the three scalar fields with it.
 * Display then prints all five, and the class checks none of the values.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 领取点券请求
	/// </summary>
	public sealed class ReceiveCouponReq : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public ReceiveCouponReq()
	    {
	    }
	    /// <summary>
	    /// A nested struct that is null until set; WriteTo hands it to the stream as is.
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
	    private AccountTicket m_accountTicket;
	    /// <summary>
	    /// 票据信息
	    /// </summary>
	    public AccountTicket stAccountTicket
	    {
	        get { return m_accountTicket; }
	        set { m_accountTicket = value;    }
	    }
	    /// <summary>
	    /// Per the property comment, 0 is ordinary, 1 claims a named coupon and 2 exchanges points
	    /// for one; other values are not rejected here.
	    /// </summary>
	    private int m_couponType;
	    /// <summary>
	    /// 优惠券类型{参考KEACOUPON_TYPE_ID}, 默认0为普通点，1为领取指定点，2为积分换购指定点
	    /// </summary>
	    public int iCouponType
	    {
	        get { return m_couponType; }
	        set { m_couponType = value;    }
	    }
	    /// <summary>
	    /// An int amount with no unit or bound checked here.
	    /// </summary>
	    private int m_useCondMoney;
	    /// <summary>
	    /// 使用条件限制(额度),比如会员管理页面的领取按钮不局限于额度
	    /// </summary>
	    public int iUseCondMoney
	    {
	        get { return m_useCondMoney; }
	        set { m_useCondMoney = value;    }
	    }
	    /// <summary>
	    /// Initialized to string.Empty, unlike the two struct fields, which start null.
	    /// </summary>
	    private string m_actName = string.Empty;
	    /// <summary>
	    /// 活动对应名称
	    /// </summary>
	    public string sActName
	    {
	        get { return m_actName; }
	        set { m_actName = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write(this.m_userInfo, 0);
		    es1.Write(this.m_accountTicket, 1);
		    es1.Write(this.m_couponType, 2);
		    es1.Write(this.m_useCondMoney, 3);
		    es1.Write(this.m_actName, 4);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Struct fields are read by type and tag only, so the read result replaces the current
		    // object.
		    this.m_userInfo = _is.Read<UserInfo>(0, false);
		    this.m_accountTicket = _is.Read<AccountTicket>(1, false);
		    // Scalars pass their current value along with the tag, as the other reads in this
		    // class do.
		    this.m_couponType = _is.Read(this.m_couponType, 2, false);
		    this.m_useCondMoney = _is.Read(this.m_useCondMoney, 3, false);
		    this.m_actName = _is.Read(this.m_actName, 4, false);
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
	        ed.Display<AccountTicket>(this.m_accountTicket, l.ej(1628065329));
	        ed.Display(this.m_couponType, l.ej(1628115143));
	        ed.Display(this.m_useCondMoney, l.ej(1628064698));
	        ed.Display(this.m_actName, l.ej(1628064270));
	    }
	    #endregion //ProtocolStruct
	}

}
