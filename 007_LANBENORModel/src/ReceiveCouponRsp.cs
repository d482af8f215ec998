/*
 * Reply to a coupon claim: an int return code at tag 0 and the claimed AccuPointCoupon at tag 1.
 * WriteTo and ReadFrom use these tags in the same order, and Display prints both.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 领取点券响应
	/// </summary>
	public sealed class ReceiveCouponRsp : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public ReceiveCouponRsp()
	    {
	    }
	    /// <summary>
	    /// Codes follow KEACOUPON per the property comment; this class does not interpret them.
	    /// </summary>
	    private int m_returnCode;
	    /// <summary>
	    /// 返回码(参考KEACOUPON)
	    /// </summary>
	    public int iReturnCode
	    {
	        get { return m_returnCode; }
	        set { m_returnCode = value;    }
	    }
	    /// <summary>
	    /// Null until set or read; the class does not tie its presence to the return code.
	    /// </summary>
	    private AccuPointCoupon m_coupon;
	    /// <summary>
	    /// 领取到的优惠券信息
	    /// </summary>
	    public AccuPointCoupon stCoupon
	    {
	        get { return m_coupon; }
	        set { m_coupon = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write(this.m_returnCode, 0);
		    es1.Write(this.m_coupon, 1);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    this.m_returnCode = _is.Read(this.m_returnCode, 0, false);
		    // The coupon is read by type and tag alone and replaces m_coupon, while the return
		    // code above passes its current value.
		    this.m_coupon = _is.Read<AccuPointCoupon>(1, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display(this.m_returnCode, l.ej(1628071731));
	        ed.Display<AccuPointCoupon>(this.m_coupon, l.ej(1628115125));
	    }
	    #endregion //ProtocolStruct
	}

}
