/*
 * Pairs a LargeUnitDesc with the day's count of large orders. WriteTo writes the description at
 * tag 0 and the count at tag 1, ReadFrom reads them back the same way, and Display prints both.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 大单代码信息
	/// </summary>
	public sealed class RecentLargeUnit : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public RecentLargeUnit()
	    {
	    }
	    private LargeUnitDesc m_desc;
	    /// <summary>
	    /// 大单信息
	    /// </summary>
	    public LargeUnitDesc stDesc
	    {
	        get { return m_desc; }
	        set { m_desc = value;    }
	    }
	    /// <summary>
	    /// An int count, 0 by default; nothing here ties it to the description's contents.
	    /// </summary>
	    private int m_totalNum;
	    /// <summary>
	    /// 当日大单数量
	    /// </summary>
	    public int iTotalNum
	    {
	        get { return m_totalNum; }
	        set { m_totalNum = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write(this.m_desc, 0);
		    es1.Write(this.m_totalNum, 1);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Read by type and tag only, so the object read in replaces m_desc; the count below
		    // passes its current value.
		    this.m_desc = _is.Read<LargeUnitDesc>(0, false);
		    this.m_totalNum = _is.Read(this.m_totalNum, 1, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display<LargeUnitDesc>(this.m_desc, l.ej(1628115110));
	        ed.Display(this.m_totalNum, l.ej(1628059806));
	    }
	    #endregion //ProtocolStruct
	}

}
