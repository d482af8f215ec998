/*
 * Response to a real-time market sentiment query: a float temperature, a stage label and a
 * conclusion text. WriteTo sends them as tags 0, 1 and 2, ReadFrom reads the same tags back into
 * the fields, and Display prints them in that order.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 实时行情{情绪}查询返回包
	/// </summary>
	public sealed class RealMarketQRRsp : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public RealMarketQRRsp()
	    {
	    }
	    /// <summary>
	    /// A float with no range enforced here; it is 0 until set.
	    /// </summary>
	    private float m_point;
	    /// <summary>
	    /// 温度
	    /// </summary>
	    public float fPoint
	    {
	        get { return m_point; }
	        set { m_point = value;    }
	    }
	    /// <summary>
	    /// Initialized to string.Empty, so a new object holds null here only if a setter or a read
	    /// assigns it.
	    /// </summary>
	    private string m_typeText = string.Empty;
	    /// <summary>
	    /// 阶段描述，热，升温，中性，降温，冷等,参考文档
	    /// </summary>
	    public string sTypeText
	    {
	        get { return m_typeText; }
	        set { m_typeText = value;    }
	    }
	    private string m_descText = string.Empty;
	    /// <summary>
	    /// 阶段结论
	    /// </summary>
	    public string sDescText
	    {
	        get { return m_descText; }
	        set { m_descText = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    // The order is a float, then two strings; the type at each tag must match what
		    // ReadFrom reads for that tag.
		    es1.Write(this.m_point, 0);
		    es1.Write(this.m_typeText, 1);
		    es1.Write(this.m_descText, 2);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Each read passes the current value with the tag, mirroring WriteTo's order.
		    this.m_point = _is.Read(this.m_point, 0, false);
		    this.m_typeText = _is.Read(this.m_typeText, 1, false);
		    this.m_descText = _is.Read(this.m_descText, 2, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display(this.m_point, l.ej(1628116151));
	        ed.Display(this.m_typeText, l.ej(1628059430));
	        ed.Display(this.m_descText, l.ej(1628059414));
	    }
	    #endregion //ProtocolStruct
	}

}
