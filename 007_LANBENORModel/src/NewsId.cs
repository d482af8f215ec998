/*
 * Identifies one news item by a time string, an id string and five int codes, and serializes them
 * as a protocol struct. WriteTo and ReadFrom use tags 0 through 6 in declaration order with no
 * gaps, so each field's tag must stay the same in both. Display prints the same seven fields under
 * their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
  /// <summary>
  /// 新闻唯一ID
  /// 这个结构只有与大bug强耦合
  /// </summary>
  public sealed class NewsId : ProtocolStruct
  {
    public NewsId()
    {
    }

    public string sTime
    {
      get { return m_sTime; }
      set { m_sTime = value; }
    }

    public string sId
    {
      get { return m_sId; }
      set { m_sId = value; }
    }

    public int eNewsType
    {
      get { return m_eNewsType; }
      set { m_eNewsType = value; }
    }

    public int eMarketType
    {
      get { return m_eMarketType; }
      set { m_eMarketType = value; }
    }

    public int eSecType
    {
      get { return m_eSecType; }
      set { m_eSecType = value; }
    }

    public int eDataDbSource
    {
      get { return m_eDataDbSource; }
      set { m_eDataDbSource = value; }
    }

    public int eNewsTable
    {
      get { return m_eNewsTable; }
      set { m_eNewsTable = value; }
    }

    /// <summary>
    /// Both strings start empty and the five codes start at 0, so an object that is only
    /// constructed passes empty text and zeros to WriteTo.
    /// </summary>
    private string m_sTime = "";
    private string m_sId = "";
    private int m_eNewsType;
    private int m_eMarketType;
    private int m_eSecType;
    private int m_eDataDbSource;
    private int m_eNewsTable;

    /// <summary>
    /// The five int fields hold codes as plain ints; nothing in this class limits their range.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_sTime, 0);
      _os.Write(m_sId, 1);
      _os.Write(m_eNewsType, 2);
      _os.Write(m_eMarketType, 3);
      _os.Write(m_eSecType, 4);
      _os.Write(m_eDataDbSource, 5);
      _os.Write(m_eNewsTable, 6);
    }

    /// <summary>
    /// Each Read gets the field's current value and its tag, and the returned value replaces the
    /// field.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_sTime = _is.Read(m_sTime, 0, false);
      m_sId = _is.Read(m_sId, 1, false);
      m_eNewsType = _is.Read(m_eNewsType, 2, false);
      m_eMarketType = _is.Read(m_eMarketType, 3, false);
      m_eSecType = _is.Read(m_eSecType, 4, false);
      m_eDataDbSource = _is.Read(m_eDataDbSource, 5, false);
      m_eNewsTable = _is.Read(m_eNewsTable, 6, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_sTime, "sTime");
      _ds.Display(m_sId, "sId");
      _ds.Display(m_eNewsType, "eNewsType");
      _ds.Display(m_eMarketType, "eMarketType");
      _ds.Display(m_eSecType, "eSecType");
      _ds.Display(m_eDataDbSource, "eDataDbSource");
      _ds.Display(m_eNewsTable, "eNewsTable");
    }
  }
}
