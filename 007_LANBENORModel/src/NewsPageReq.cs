/*
 * Requests one page of news for a stock, carrying user info, the stock code, the news type, a page
 * number, flags for pinned items and pinned topics, and a channel type. The fields map to tags 0
 * through 6 in declaration order in both WriteTo and ReadFrom. The nested UserInfo is decoded with
 * the generic Read<UserInfo> call, while each plain field passes its current value to Read.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
  /// <summary>
  /// A股分页接口新闻请求
  /// </summary>
  public sealed class NewsPageReq : ProtocolStruct
  {
    public NewsPageReq()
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
    ///  新闻类型，公告是 2
    /// </summary>
    public int eNewsType
    {
      get { return m_eNewsType; }
      set { m_eNewsType = value; }
    }

    /// <summary>
    ///  页码，从 "1" 开始
    /// </summary>
    public string sPageNo
    {
      get { return m_sPageNo; }
      set { m_sPageNo = value; }
    }

    /// <summary>
    ///  支持置顶 0 不需要，1 需要
    /// </summary>
    public int iSupportTop
    {
      get { return m_iSupportTop; }
      set { m_iSupportTop = value; }
    }

    /// <summary>
    ///  支持置顶话题，首页需要拉取置顶话题时传1，其他时候传0
    /// </summary>
    public int iSupportTopic
    {
      get { return m_iSupportTopic; }
      set { m_iSupportTopic = value; }
    }

    /// <summary>
    ///  点击的通道类型：1、"沪深"板块(原来逻辑ChannelID为“1,5,7,4”，“0”）2、"港股"板块(ChannelID为"8")
    /// </summary>
    public int eChannelType
    {
      get { return m_eChannelType; }
      set { m_eChannelType = value; }
    }

    /// <summary>
    /// Starts null; if the caller does not set it, WriteTo passes null for tag 0.
    /// </summary>
    private UserInfo m_stUserInfo;
    private string m_sDtSecCode = "";
    private int m_eNewsType;
    /// <summary>
    /// The page number is text, not an int; following the property's comment, the first page is
    /// "1", the next "2", and so on.
    /// </summary>
    private string m_sPageNo = "";
    private int m_iSupportTop;
    private int m_iSupportTopic;
    /// <summary>
    /// Only the channel values 1 and 2 are described on the property; no value is checked here.
    /// </summary>
    private int m_eChannelType;

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_stUserInfo, 0);
      _os.Write(m_sDtSecCode, 1);
      _os.Write(m_eNewsType, 2);
      _os.Write(m_sPageNo, 3);
      _os.Write(m_iSupportTop, 4);
      _os.Write(m_iSupportTopic, 5);
      _os.Write(m_eChannelType, 6);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      // The nested struct is read by type with no current value passed in, so the field is
      // replaced by whatever the decoder returns for tag 0.
      m_stUserInfo = _is.Read<UserInfo>(0, false);
      m_sDtSecCode = _is.Read(m_sDtSecCode, 1, false);
      m_eNewsType = _is.Read(m_eNewsType, 2, false);
      m_sPageNo = _is.Read(m_sPageNo, 3, false);
      m_iSupportTop = _is.Read(m_iSupportTop, 4, false);
      m_iSupportTopic = _is.Read(m_iSupportTopic, 5, false);
      m_eChannelType = _is.Read(m_eChannelType, 6, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_stUserInfo, "stUserInfo");
      _ds.Display(m_sDtSecCode, "sDtSecCode");
      _ds.Display(m_eNewsType, "eNewsType");
      _ds.Display(m_sPageNo, "sPageNo");
      _ds.Display(m_iSupportTop, "iSupportTop");
      _ds.Display(m_iSupportTopic, "iSupportTopic");
      _ds.Display(m_eChannelType, "eChannelType");
    }
  }
}
