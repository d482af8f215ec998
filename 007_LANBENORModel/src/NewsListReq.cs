/*
 * Carries a list of NewsSimple entries as a batch news request, written and read under tag 0 and
 * displayed under its property name. The list starts null, so a caller must assign one before
 * adding entries; ReadFrom replaces the field with the decoded list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
  /// 批量获取新闻数据请求
  /// </summary>
  public sealed class NewsListReq : ProtocolStruct
  {
    public NewsListReq()
    {
    }

    public List<NewsSimple> vNewsSimple
    {
      get { return m_vNewsSimple; }
      set { m_vNewsSimple = value; }
    }

    private List<NewsSimple> m_vNewsSimple;

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_vNewsSimple, 0);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_vNewsSimple = _is.Read(m_vNewsSimple, 0, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_vNewsSimple, "vNewsSimple");
    }
  }
}
