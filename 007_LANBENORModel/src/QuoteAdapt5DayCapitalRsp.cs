/*
 * Holds a response with several days of capital-flow data and moves it to and from the tagged
 * protocol stream. WriteTo writes a source code at tag 0, two nested lists of capital descriptors
 * at tags 1 and 2, and a list of int dates at tag 3. ReadFrom reads the same tags back, and
 * Display prints the fields in that order. The properties only get and set their backing fields,
 * so any list stays null unless a caller or a read fills it.
 */
using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取近5天的资金流向分时数据
	/// </summary>
	public sealed class QuoteAdapt5DayCapitalRsp : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteAdapt5DayCapitalRsp()
	    {
	    }
	    /// <summary>
	    /// Starts at 2, which the property comment ties to 流水资金; a new object keeps 2 until it is
	    /// set or read.
	    /// </summary>
	    private int m_capitalSrc = 2;
	    /// <summary>
	    /// 代码来源 见ECapitalFlowSrc 2：流水资金
	    /// </summary>
	    public int iCapitalSrc
	    {
	        get { return m_capitalSrc; }
	        set { m_capitalSrc = value;    }
	    }
	    /// <summary>
	    /// Each inner list is one group of CapitalDDZDesc; nothing here requires the outer count to
	    /// match vvCapitalAllDDZ or vCapitalDate.
	    /// </summary>
	    private List<List<CapitalDDZDesc>> m_capitalDDZ;
	    /// <summary>
	    /// 短档资金（单维度）
	    /// </summary>
	    public List<List<CapitalDDZDesc>> vvCapitalDDZ
	    {
	        get { return m_capitalDDZ; }
	        set { m_capitalDDZ = value;    }
	    }
	    private List<List<CapitalAllDDZDesc>> m_capitalAllDDZ;
	    /// <summary>
	    /// 全档资金
	    /// </summary>
	    public List<List<CapitalAllDDZDesc>> vvCapitalAllDDZ
	    {
	        get { return m_capitalAllDDZ; }
	        set { m_capitalAllDDZ = value;    }
	    }
	    private List<int> m_capitalDate;
	    /// <summary>
	    /// 单维度更新时间
	    /// </summary>
	    public List<int> vCapitalDate
	    {
	        get { return m_capitalDate; }
	        set { m_capitalDate = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    // Fields go through a new encode stream wrapped around es. Tags 0 to 3 are what
		    // ReadFrom relies on, so a tag must be changed in both methods together.
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write(this.m_capitalSrc, 0);
		    es1.Write<List<CapitalDDZDesc>>(this.m_capitalDDZ, 1);
		    es1.Write<List<CapitalAllDDZDesc>>(this.m_capitalAllDDZ, 2);
		    es1.Write<int>(this.m_capitalDate, 3);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Each read passes the field's current value and its tag, in the same order and with
		    // the same tags as WriteTo.
		    this.m_capitalSrc = _is.Read(this.m_capitalSrc, 0, false);
		    this.m_capitalDDZ = _is.Read<List<CapitalDDZDesc>>(this.m_capitalDDZ, 1, false);
		    this.m_capitalAllDDZ = _is.Read<List<CapitalAllDDZDesc>>(this.m_capitalAllDDZ, 2, false);
		    this.m_capitalDate = _is.Read<int>(this.m_capitalDate, 3, false);
		}
	    /// <summary>
	    /// 显示协议中的值
	    /// </summary>
	    /// <param name="_os"></param>
	    /// <param name="_level"></param>
	    public override void Display(System.Text.StringBuilder _os, int _level)
	    {
	        var ed=new Core.Protocol.ProtocolDisplayer(_os, _level);
	        ed.Display(this.m_capitalSrc, l.ej(1628115262));
	        ed.Display<List<CapitalDDZDesc>>(this.m_capitalDDZ, l.ej(1628070565));
	        ed.Display<List<CapitalAllDDZDesc>>(this.m_capitalAllDDZ, l.ej(1628081250));
	        ed.Display<int>(this.m_capitalDate, l.ej(1628115244));
	    }
	    #endregion //ProtocolStruct
	}

}
