/*
 * Holds a one-day capital-flow response: a source code plus flat lists of short-tier and all-tier
 * descriptors. WriteTo sends them as tags 0, 1 and 2, ReadFrom restores them under the same tags,
 * and Display prints them in that order. Unlike the five-day response, it has single lists and no
 * date list.
 */
using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取近1天的资金流向数据
	/// </summary>
	public sealed class QuoteAdaptCapitalDDZRsp : Core.Protocol.ProtocolStruct
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public QuoteAdaptCapitalDDZRsp()
	    {
	    }
	    /// <summary>
	    /// Defaults to 2 (流水资金 per the property comment), so an object whose source is never set or
	    /// read keeps that value.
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
	    /// Left null by the constructor; WriteTo and Display receive it as is.
	    /// </summary>
	    private List<CapitalDDZDesc> m_capitalDDZDesc;
	    /// <summary>
	    /// 短档资金（单维度）
	    /// </summary>
	    public List<CapitalDDZDesc> vCapitalDDZDesc
	    {
	        get { return m_capitalDDZDesc; }
	        set { m_capitalDDZDesc = value;    }
	    }
	    private List<CapitalAllDDZDesc> m_capitalAllDDZDesc;
	    /// <summary>
	    /// 全档资金
	    /// </summary>
	    public List<CapitalAllDDZDesc> vCapitalAllDDZDesc
	    {
	        get { return m_capitalAllDDZDesc; }
	        set { m_capitalAllDDZDesc = value;    }
	    }
	    #region ProtocolStruct
		/// <summary>
		/// 序列化对象到输出流
		/// </summary>
		/// <param name="es"></param>
		public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
		{
		    // ReadFrom matches tags 0 to 2 one to one, so a new field needs a new, unused tag in
		    // both methods.
		    var es1 = new Core.Protocol.ProtocolEncodeStream(es);
		    es1.Write(this.m_capitalSrc, 0);
		    es1.Write<CapitalDDZDesc>(this.m_capitalDDZDesc, 1);
		    es1.Write<CapitalAllDDZDesc>(this.m_capitalAllDDZDesc, 2);
		}
		/// <summary>
		/// 从输入流解析对象
		/// </summary>
		/// <param name="_is"></param>
		public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
		{
		    // Reads follow WriteTo's tag order, and each call passes the field's current value
		    // along with the tag.
		    this.m_capitalSrc = _is.Read(this.m_capitalSrc, 0, false);
		    this.m_capitalDDZDesc = _is.Read<CapitalDDZDesc>(this.m_capitalDDZDesc, 1, false);
		    this.m_capitalAllDDZDesc = _is.Read<CapitalAllDDZDesc>(this.m_capitalAllDDZDesc, 2, false);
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
	        ed.Display<CapitalDDZDesc>(this.m_capitalDDZDesc, l.ej(1628077436));
	        ed.Display<CapitalAllDDZDesc>(this.m_capitalAllDDZDesc, l.ej(1628081228));
	    }
	    #endregion //ProtocolStruct
	}

}
