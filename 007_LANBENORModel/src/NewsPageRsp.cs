/*
 * Answers a page request with that page's news wrapped in a NewsList, plus the total page count
 * and total item count, under tags 0, 1 and 2. The nested NewsList is decoded by the generic
 * Read<NewsList> call, and the two counts pass their current value. Callers reach the items
 * through stNewsList.vNewsDesc, and either of these may be null.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
  /// <summary>
  /// A股分页接口新闻响应
  /// </summary>
  public sealed class NewsPageRsp : ProtocolStruct
  {
    public NewsPageRsp()
    {
    }

    public NewsList stNewsList
    {
      get { return m_stNewsList; }
      set { m_stNewsList = value; }
    }

    /// <summary>
    ///  后台总页码
    /// </summary>
    public int iTotalPageNum
    {
      get { return m_iTotalPageNum; }
      set { m_iTotalPageNum = value; }
    }

    /// <summary>
    ///  后台总个数
    /// </summary>
    public int iTotalDataNum
    {
      get { return m_iTotalDataNum; }
      set { m_iTotalDataNum = value; }
    }

    /// <summary>
    /// Starts null, and ReadFrom replaces it with the decoded NewsList.
    /// </summary>
    private NewsList m_stNewsList;
    private int m_iTotalPageNum;
    private int m_iTotalDataNum;

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_stNewsList, 0);
      _os.Write(m_iTotalPageNum, 1);
      _os.Write(m_iTotalDataNum, 2);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      // The nested struct is read by type under tag 0 instead of passing the current field value.
      m_stNewsList = _is.Read<NewsList>(0, false);
      m_iTotalPageNum = _is.Read(m_iTotalPageNum, 1, false);
      m_iTotalDataNum = _is.Read(m_iTotalDataNum, 2, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_stNewsList, "stNewsList");
      _ds.Display(m_iTotalPageNum, "iTotalPageNum");
      _ds.Display(m_iTotalDataNum, "iTotalDataNum");
    }
  }
}
