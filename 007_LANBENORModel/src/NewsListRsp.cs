/*
 * Returns batch-fetched news as a dictionary from string key to NewsDesc, stored under tag 0 for
 * both encoding and decoding and displayed under its property name. The dictionary starts null,
 * and Dictionary rules keep at most one NewsDesc per key.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
/// <summary>
  /// 批量获取新闻数据响应
  /// </summary>
  public sealed class NewsListRsp : ProtocolStruct
  {
    public NewsListRsp()
    {
    }

    public Dictionary<string, NewsDesc> mNewsDesc
    {
      get { return m_mNewsDesc; }
      set { m_mNewsDesc = value; }
    }

    private Dictionary<string, NewsDesc> m_mNewsDesc;

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_mNewsDesc, 0);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_mNewsDesc = _is.Read(m_mNewsDesc, 0, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_mNewsDesc, "mNewsDesc");
    }
  }
}
