/*
 * One stock in a ranking list: its date-and-code key, name, attention degree, current rank and
 * rank change. WriteTo sends the five fields as tags 0 to 4, ReadFrom reads them back with the
 * same tags and order, and Display prints them. The rank change is stored as given; nothing here
 * computes it from an earlier position.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 客户端传过来的股票列表。
	/// </summary>
	public sealed class RealTimeStockItem : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public RealTimeStockItem()
	    {
	    }
	    /// <summary>
	    /// Defaults to string.Empty, and the class does not check its layout.
	    /// </summary>
	    private string m_dtSecCode = string.Empty;
	    /// <summary>
	    /// 代码+日期。
	    /// </summary>
	    public string sDtSecCode
	    {
	        get { return m_dtSecCode; }
	        set { m_dtSecCode = value;    }
	    }
	    private string m_secName = string.Empty;
	    /// <summary>
	    /// 股票名称
	    /// </summary>
	    public string sSecName
	    {
	        get { return m_secName; }
	        set { m_secName = value;    }
	    }
	    /// <summary>
	    /// Set explicitly to 0, the same as the int default.
	    /// </summary>
	    private int m_attenDegree= 0;
	    /// <summary>
	    /// 关注紧密度(纬度)
	    /// </summary>
	    public int iAttenDegree
	    {
	        get { return m_attenDegree; }
	        set { m_attenDegree = value;    }
	    }
	    private int m_currPos;
	    /// <summary>
	    /// 当前排名.
	    /// </summary>
	    public int iCurrPos
	    {
	        get { return m_currPos; }
	        set { m_currPos = value;    }
	    }
	    /// <summary>
	    /// A signed int; per the property comment, the sign carries the direction of the rank
	    /// change.
	    /// </summary>
	    private int m_changePos;
	    /// <summary>
	    /// 与上次比较排名变化情况（+比上次排名增加|-比上次排名减少）.
	    /// </summary>
	    public int iChangePos
	    {
	        get { return m_changePos; }
	        set { m_changePos = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    // Tags 0 to 4 follow field order, and ReadFrom uses the same numbers, so both methods
		    // must change together.
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write(this.m_dtSecCode, 0);
		    es1.Write(this.m_secName, 1);
		    es1.Write(this.m_attenDegree, 2);
		    es1.Write(this.m_currPos, 3);
		    es1.Write(this.m_changePos, 4);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Every field here passes its current value to Read along with the tag WriteTo gave
		    // it.
		    this.m_dtSecCode = _is.Read(this.m_dtSecCode, 0, false);
		    this.m_secName = _is.Read(this.m_secName, 1, false);
		    this.m_attenDegree = _is.Read(this.m_attenDegree, 2, false);
		    this.m_currPos = _is.Read(this.m_currPos, 3, false);
		    this.m_changePos = _is.Read(this.m_changePos, 4, false);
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
	        ed.Display(this.m_secName, l.ej(1628065405));
	        ed.Display(this.m_attenDegree, l.ej(1628115194));
	        ed.Display(this.m_currPos, l.ej(1628115175));
	        ed.Display(this.m_changePos, l.ej(1628115160));
	    }
	    #endregion //ProtocolStruct
	}

}
