/*
 * Describes one pushed news notification: the stock it concerns, the news id and type, the title,
 * a link, the message text, a display mode, tags and an abstract. Each property passes straight
 * through to a private field. WriteTo and ReadFrom map the fields to tags 0 through 9 in
 * declaration order, and Display prints them under their property names. Strings start empty and
 * the tag list starts null.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 新闻推送模型
	/// </summary>
  public sealed class NewsNotify : ProtocolStruct
  {
    /// <summary>
    /// 构造函数
    /// </summary>
    public NewsNotify()
    {
    }

    /// <summary>
    ///  股票简称
    /// </summary>
    public string sCHNShortName
    {
      get { return m_sCHNShortName; }
      set { m_sCHNShortName = value; }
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
    ///  新闻ID
    /// </summary>
    public string sNewsID
    {
      get { return m_sNewsID; }
      set { m_sNewsID = value; }
    }

    /// <summary>
    ///  新闻类型
    /// </summary>
    public int eNewsType
    {
      get { return m_eNewsType; }
      set { m_eNewsType = value; }
    }

    /// <summary>
    ///  新闻标题
    /// </summary>
    public string sTitle
    {
      get { return m_sTitle; }
      set { m_sTitle = value; }
    }

    /// <summary>
    ///  url 点击后打开新闻URL
    /// </summary>
    public string sDtInfoUrl
    {
      get { return m_sDtInfoUrl; }
      set { m_sDtInfoUrl = value; }
    }

    /// <summary>
    ///  新闻消息
    /// </summary>
    public string sNotifyMsg
    {
      get { return m_sNotifyMsg; }
      set { m_sNotifyMsg = value; }
    }

    /// <summary>
    ///  新闻模式 0：list模式(默认模式) 1：小喇叭模式 2：list和小喇叭模式 3mini小喇叭模式(同花顺新闻列表)
    /// </summary>
    public int eNotifyNewType
    {
      get { return m_eNotifyNewType; }
      set { m_eNotifyNewType = value; }
    }

    /// <summary>
    ///  新闻相关的标签组
    /// </summary>
    public List<TagInfo> vtTagInfo
    {
      get { return m_vtTagInfo; }
      set { m_vtTagInfo = value; }
    }

    /// <summary>
    ///  新闻摘要
    /// </summary>
    public string sAbstract
    {
      get { return m_sAbstract; }
      set { m_sAbstract = value; }
    }

    private string m_sCHNShortName = "";
    private string m_sDtSecCode = "";
    private string m_sNewsID = "";
    private int m_eNewsType;
    private string m_sTitle = "";
    private string m_sDtInfoUrl = "";
    private string m_sNotifyMsg = "";
    /// <summary>
    /// eNotifyNewType stores the modes 0 to 3 listed on its property as a plain int; no value is
    /// checked, so any int is stored and sent.
    /// </summary>
    private int m_eNotifyNewType;
    /// <summary>
    /// Starts null; assign a list before adding TagInfo items.
    /// </summary>
    private List<TagInfo> m_vtTagInfo;
    private string m_sAbstract = "";

    /// <summary>
    /// The stock short name and code come first, at tags 0 and 1, ahead of the news id at tag 2.
    /// ReadFrom must use the same tag for each field.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_sCHNShortName, 0);
      _os.Write(m_sDtSecCode, 1);
      _os.Write(m_sNewsID, 2);
      _os.Write(m_eNewsType, 3);
      _os.Write(m_sTitle, 4);
      _os.Write(m_sDtInfoUrl, 5);
      _os.Write(m_sNotifyMsg, 6);
      _os.Write(m_eNotifyNewType, 7);
      _os.Write(m_vtTagInfo, 8);
      _os.Write(m_sAbstract, 9);
    }

    /// <summary>
    /// Passes each field's current value with its tag and keeps the result, so on a new object the
    /// strings start from empty and the list from null.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_sCHNShortName = _is.Read(m_sCHNShortName, 0, false);
      m_sDtSecCode = _is.Read(m_sDtSecCode, 1, false);
      m_sNewsID = _is.Read(m_sNewsID, 2, false);
      m_eNewsType = _is.Read(m_eNewsType, 3, false);
      m_sTitle = _is.Read(m_sTitle, 4, false);
      m_sDtInfoUrl = _is.Read(m_sDtInfoUrl, 5, false);
      m_sNotifyMsg = _is.Read(m_sNotifyMsg, 6, false);
      m_eNotifyNewType = _is.Read(m_eNotifyNewType, 7, false);
      m_vtTagInfo = _is.Read(m_vtTagInfo, 8, false);
      m_sAbstract = _is.Read(m_sAbstract, 9, false);
    }

    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_sCHNShortName, "sCHNShortName");
      _ds.Display(m_sDtSecCode, "sDtSecCode");
      _ds.Display(m_sNewsID, "sNewsID");
      _ds.Display(m_eNewsType, "eNewsType");
      _ds.Display(m_sTitle, "sTitle");
      _ds.Display(m_sDtInfoUrl, "sDtInfoUrl");
      _ds.Display(m_sNotifyMsg, "sNotifyMsg");
      _ds.Display(m_eNotifyNewType, "eNotifyNewType");
      _ds.Display(m_vtTagInfo, "vtTagInfo");
      _ds.Display(m_sAbstract, "sAbstract");
    }
  }
}
