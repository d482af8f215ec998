/*
 * Holds a request and response pair for looking up feed news by several ids at once.
 * NewsFlowPageReq carries user info at tag 0 and a list of UniId at tag 1; NewsFlowPageRsp returns
 * a list of CommonNewsItem at tag 0. Both types use properties over private fields, the same tags
 * in WriteTo and ReadFrom, and Display by property name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 信息流多Id公告新闻反查请求
	/// </summary>
  public sealed class NewsFlowPageReq : ProtocolStruct
  {
    public NewsFlowPageReq()
    {
    }

    public UserInfo stUserInfo
    {
      get { return m_stUserInfo; }
      set { m_stUserInfo = value; }
    }

    public List<UniId> vtUniIds
    {
      get { return m_vtUniIds; }
      set { m_vtUniIds = value; }
    }

    private UserInfo m_stUserInfo;
    private List<UniId> m_vtUniIds;

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_stUserInfo, 0);
      _os.Write(m_vtUniIds, 1);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      // UserInfo is read by type under tag 0. The id list passes its current value, which is null
      // on a new object.
      m_stUserInfo = _is.Read<UserInfo>(0, false);
      m_vtUniIds = _is.Read(m_vtUniIds, 1, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_stUserInfo, "stUserInfo");
      _ds.Display(m_vtUniIds, "vtUniIds");
    }
  }

	/// <summary>
	/// 信息流多ID公告新闻反查响应
	/// </summary>
  public sealed class NewsFlowPageRsp : ProtocolStruct
  {
    public NewsFlowPageRsp()
    {
    }

    public List<CommonNewsItem> vtCommonNewsItems
    {
      get { return m_vtCommonNewsItems; }
      set { m_vtCommonNewsItems = value; }
    }

    /// <summary>
    /// Starts null until a caller assigns a list or ReadFrom replaces it with the list decoded
    /// under tag 0.
    /// </summary>
    private List<CommonNewsItem> m_vtCommonNewsItems;

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_vtCommonNewsItems, 0);
    }

    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_vtCommonNewsItems = _is.Read(m_vtCommonNewsItems, 0, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_vtCommonNewsItems, "vtCommonNewsItems");
    }
  }
}
