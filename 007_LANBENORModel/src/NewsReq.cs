/*
 * Requests news details for a stock between a start id and an end id, with a source choice, a news
 * type, a database flag and an announcement-type filter. WriteTo and ReadFrom use tags 0 and 1 and
 * then 4 through 9. Tags 2 and 3 are used by neither method, so the existing tags must keep their
 * numbers. Display prints every field under its property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
  /// <summary>
  /// 新闻实时详情请求
  /// </summary>
  public sealed class NewsReq : ProtocolStruct
  {
    public NewsReq()
    {
    }

    public UserInfo stUserInfo
    {
      get { return m_stUserInfo; }
      set { m_stUserInfo = value; }
    }

    /// <summary>
    ///  股票代码
    /// </summary>
    public string sDtSecCode
    {
      get { return m_sDtSecCode; }
      set { m_sDtSecCode = value; }
    }

    /// <summary>
    ///  起始公告id
    /// </summary>
    public string sStartId
    {
      get { return m_sStartId; }
      set { m_sStartId = value; }
    }

    /// <summary>
    ///  截止公告id
    /// </summary>
    public string sEndId
    {
      get { return m_sEndId; }
      set { m_sEndId = value; }
    }

    /// <summary>
    ///  获取新闻位置枚举 eRealTime 实时  eDefaultEnum:默认值，不会使用，eRealTime:取实时，
    ///  eInDb:取数据库，eMemory:取内存
    /// </summary>
    public int eGetSource
    {
      get { return m_eGetSource; }
      set { m_eGetSource = value; }
    }

    /// <summary>
    ///  新闻类型
    /// </summary>
    public int eNewsType
    {
      get { return m_eNewsType; }
      set { m_eNewsType = value; }
    }

    public bool bGetFromDb
    {
      get { return m_bGetFromDb; }
      set { m_bGetFromDb = value; }
    }

    /// <summary>
    ///  公告类型过滤查询，可以取值：问询、股东、股本变动
    /// </summary>
    public string sAnnounceType
    {
      get { return m_sAnnounceType; }
      set { m_sAnnounceType = value; }
    }

    private UserInfo m_stUserInfo;
    private string m_sDtSecCode = "";
    private string m_sStartId = "";
    private string m_sEndId = "";
    /// <summary>
    /// Holds the source choices listed on eGetSource as a plain int; nothing here checks the value.
    /// </summary>
    private int m_eGetSource;
    private int m_eNewsType;
    /// <summary>
    /// This is the only field that starts with a non-default value, true, so a new request carries
    /// true unless a caller clears it.
    /// </summary>
    private bool m_bGetFromDb = true;
    private string m_sAnnounceType = "";

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_stUserInfo, 0);
      _os.Write(m_sDtSecCode, 1);
      // The jump from tag 1 to tag 4 is the same in ReadFrom, so the fields still pair up on both
      // sides.
      _os.Write(m_sStartId, 4);
      _os.Write(m_sEndId, 5);
      _os.Write(m_eGetSource, 6);
      _os.Write(m_eNewsType, 7);
      _os.Write(m_bGetFromDb, 8);
      _os.Write(m_sAnnounceType, 9);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_stUserInfo = _is.Read<UserInfo>(0, false);
      m_sDtSecCode = _is.Read(m_sDtSecCode, 1, false);
      m_sStartId = _is.Read(m_sStartId, 4, false);
      m_sEndId = _is.Read(m_sEndId, 5, false);
      m_eGetSource = _is.Read(m_eGetSource, 6, false);
      m_eNewsType = _is.Read(m_eNewsType, 7, false);
      // The bool goes through the object overload. It is boxed before the call and the result is
      // cast back, which throws InvalidCastException if the decoder returns anything but a boxed
      // bool.
      m_bGetFromDb = (bool)_is.Read((object)m_bGetFromDb, 8, false);
      m_sAnnounceType = _is.Read(m_sAnnounceType, 9, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_stUserInfo, "stUserInfo");
      _ds.Display(m_sDtSecCode, "sDtSecCode");
      _ds.Display(m_sStartId, "sStartId");
      _ds.Display(m_sEndId, "sEndId");
      _ds.Display(m_eGetSource, "eGetSource");
      _ds.Display(m_eNewsType, "eNewsType");
      _ds.Display(m_bGetFromDb, "bGetFromDb");
      _ds.Display(m_sAnnounceType, "sAnnounceType");
    }
  }
}
