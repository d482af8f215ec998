/*
 * Wraps a list of NewsDesc items as one protocol struct under tag 0, so a set of news can be
 * nested in another struct; NewsPageRsp does this. The list starts null, and ReadFrom replaces it
 * with whatever the decoder returns for tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
  /// 新闻项列表
  /// </summary>
  public sealed class NewsList : ProtocolStruct
  {
    public NewsList()
    {
    }

    public List<NewsDesc> vNewsDesc
    {
      get { return m_vNewsDesc; }
      set { m_vNewsDesc = value; }
    }

    private List<NewsDesc> m_vNewsDesc;

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_vNewsDesc, 0);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_vNewsDesc = _is.Read(m_vNewsDesc, 0, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_vNewsDesc, "vNewsDesc");
    }
  }
}
