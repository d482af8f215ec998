/*
 * Holds one news or announcement item as a protocol struct. Each property is a plain pass-through
 * to a private field, and WriteTo, ReadFrom and Display walk those fields in one fixed order.
 * WriteTo and ReadFrom pair each field with the same numeric tag, running from 0 to 25 with 15
 * unused, so the two methods must change together or values land in the wrong field on the other
 * side. String fields start as empty strings and the four list fields start as null; ReadFrom
 * hands those starting values to the decoder. Display prints every field under its property name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	///  新闻推送说明结构
	/// </summary>
  public sealed class NewsDesc : ProtocolStruct
  {
    /// <summary>
    ///  构造函数
    /// </summary>
    public NewsDesc()
    {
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
    ///  新闻标题，注意length为128的限制，在拼接多语言标题的时候注意该限制
    /// </summary>
    public string sTitle
    {
      get { return m_sTitle; }
      set { m_sTitle = value; }
    }

    /// <summary>
    ///  新闻简述
    /// </summary>
    public string sDescription
    {
      get { return m_sDescription; }
      set { m_sDescription = value; }
    }

    /// <summary>
    ///  新闻来源
    /// </summary>
    public string sFrom
    {
      get { return m_sFrom; }
      set { m_sFrom = value; }
    }

    /// <summary>
    ///  新闻发布时间
    /// </summary>
    public int iTime
    {
      get { return m_iTime; }
      set { m_iTime = value; }
    }

    /// <summary>
    ///  相关股票，这个字段暂时保留，desktop不取此字段，用DtSecCode
    /// </summary>
    public string sDtSecCode
    {
      get { return m_sDtSecCode; }
      set { m_sDtSecCode = value; }
    }

    /// <summary>
    ///  相关公司
    /// </summary>
    public List<TagInfo> vtTagInfo
    {
      get { return m_vtTagInfo; }
      set { m_vtTagInfo = value; }
    }

    /// <summary>
    ///  新闻概要
    /// </summary>
    public string sContent
    {
      get { return m_sContent; }
      set { m_sContent = value; }
    }

    /// <summary>
    ///  如果是股信息，这个字段表示抓取新闻的URL
    /// </summary>
    public string sDtInfoUrl
    {
      get { return m_sDtInfoUrl; }
      set { m_sDtInfoUrl = value; }
    }

    /// <summary>
    ///  风格类型，NEWS_DEFAULT_STYLE 和 NEWS_YUANGU_STYLE 和 NEWS_STOCKRALATION 保留字
    /// </summary>
    public int iStyleType
    {
      get { return m_iStyleType; }
      set { m_iStyleType = value; }
    }

    /// <summary>
    ///  相关股票信息，最多5只
    /// </summary>
    public List<SecInfo> vtRelaStock
    {
      get { return m_vtRelaStock; }
      set { m_vtRelaStock = value; }
    }

    /// <summary>
    ///  新闻状态，暂时没有用
    /// </summary>
    public int iStatus
    {
      get { return m_iStatus; }
      set { m_iStatus = value; }
    }

    /// <summary>
    ///  第三方URL 知道天下 F10-7项
    /// </summary>
    public string sThirdUrl
    {
      get { return m_sThirdUrl; }
      set { m_sThirdUrl = value; }
    }

    /// <summary>
    ///  公告创建时间
    /// </summary>
    public int iCreateTime
    {
      get { return m_iCreateTime; }
      set { m_iCreateTime = value; }
    }

    /// <summary>
    ///  公告二级分类名称
    /// </summary>
    public string sSubTypeName
    {
      get { return m_sSubTypeName; }
      set { m_sSubTypeName = value; }
    }

    /// <summary>
    ///  新闻发布时间
    /// </summary>
    public int iPublish
    {
      get { return m_iPublish; }
      set { m_iPublish = value; }
    }

    /// <summary>
    ///  新闻列表图片url
    /// </summary>
    public string sImgUrl
    {
      get { return m_sImgUrl; }
      set { m_sImgUrl = value; }
    }

    /// <summary>
    ///  0 普通模式 1 标红模式
    /// </summary>
    public int eNewsFlag
    {
      get { return m_eNewsFlag; }
      set { m_eNewsFlag = value; }
    }

    /// <summary>
    ///  1 显示 2 不显示
    /// </summary>
    public int iShow
    {
      get { return m_iShow; }
      set { m_iShow = value; }
    }

    /// <summary>
    ///  视频配置，如果是视频公告，该字段就有效，非视频公告时为空
    /// </summary>
    public List<VideoConfig> vVideoConfig
    {
      get { return m_vVideoConfig; }
      set { m_vVideoConfig = value; }
    }

    /// <summary>
    ///  用于问董秘时，需要将问董秘问题转换成 新闻 的格式从而便于统一显示和相同逻辑的展示代码。
    ///  执行以下语句则得到问董秘的问题id。
    /// select * form tbTopic where iType = 3 and iExchange = 22 and sStockCode="表示证券的完整code名（如SH600084.1）"
    /// </summary>
    public int iTopicId
    {
      get { return m_iTopicId; }
      set { m_iTopicId = value; }
    }

    /// <summary>
    ///  公告列表用于传递新闻自增长id值
    /// </summary>
    public long iAutoID
    {
      get { return m_iAutoID; }
      set { m_iAutoID = value; }
    }

    /// <summary>
    ///  标签：必须为全角空格分隔的文字 - 文字 - 文字， ==根据标签搜索
    /// </summary>
    public List<Label> vLabel
    {
      get { return m_vLabel; }
      set { m_vLabel = value; }
    }

    /// <summary>
    ///  预留字段，使用方：信息流新闻 1：表示年报字段中是否管总 0 管总显示每部分管总值，1非管总 显示 绝对值
    /// </summary>
    public string sStyle
    {
      get { return m_sStyle; }
      set { m_sStyle = value; }
    }

    /// <summary>
    /// Strings start empty rather than null, so a new object holds no null string until a setter
    /// assigns one.
    /// </summary>
    private string m_sNewsID = "";
    private int m_eNewsType;
    /// <summary>
    /// The 128-character limit named on sTitle is not enforced here; a longer title is stored and
    /// passed to WriteTo unchanged.
    /// </summary>
    private string m_sTitle = "";
    private string m_sDescription = "";
    private string m_sFrom = "";
    /// <summary>
    /// iTime (tag 5) and iPublish (tag 17) both carry the publish-time description but are separate
    /// fields, each set and read on its own.
    /// </summary>
    private int m_iTime;
    private string m_sDtSecCode = "";
    /// <summary>
    /// Lists start null, so callers must create one before adding items; if none is assigned,
    /// WriteTo passes null to the stream.
    /// </summary>
    private List<TagInfo> m_vtTagInfo;
    private string m_sContent = "";
    private string m_sDtInfoUrl = "";
    private int m_iStyleType;
    /// <summary>
    /// The limit of five related stocks named on vtRelaStock is not checked; a list of any length
    /// is stored and written.
    /// </summary>
    private List<SecInfo> m_vtRelaStock;
    private int m_iStatus;
    private string m_sThirdUrl = "";
    private int m_iCreateTime;
    private string m_sSubTypeName = "";
    private int m_iPublish;
    private string m_sImgUrl = "";
    /// <summary>
    /// The 0/1 meaning of eNewsFlag and the 1/2 meaning of iShow are not checked here; any int is
    /// stored and sent.
    /// </summary>
    private int m_eNewsFlag;
    private int m_iShow;
    private List<VideoConfig> m_vVideoConfig;
    private int m_iTopicId;
    /// <summary>
    /// iAutoID is the one long field in this struct, so both WriteTo and ReadFrom use the long
    /// overloads at tag 23.
    /// </summary>
    private long m_iAutoID;
    private List<Label> m_vLabel;
    private string m_sStyle = "";

    /// <summary>
    /// Writes each field in ascending tag order through a stream built over es; every tag here must
    /// equal the one ReadFrom uses for the same field.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(m_sNewsID, 0);
      _os.Write(m_eNewsType, 1);
      _os.Write(m_sTitle, 2);
      _os.Write(m_sDescription, 3);
      _os.Write(m_sFrom, 4);
      _os.Write(m_iTime, 5);
      _os.Write(m_sDtSecCode, 6);
      _os.Write(m_vtTagInfo, 7);
      _os.Write(m_sContent, 8);
      _os.Write(m_sDtInfoUrl, 9);
      _os.Write(m_iStyleType, 10);
      _os.Write(m_vtRelaStock, 11);
      _os.Write(m_iStatus, 12);
      _os.Write(m_sThirdUrl, 13);
      _os.Write(m_iCreateTime, 14);
      // Tag 15 is skipped both here and in ReadFrom. Existing tags must keep their numbers,
      // because the other side pairs values by tag, and a new field needs a tag that is not
      // already in use.
      _os.Write(m_sSubTypeName, 16);
      _os.Write(m_iPublish, 17);
      _os.Write(m_sImgUrl, 18);
      _os.Write(m_eNewsFlag, 19);
      _os.Write(m_iShow, 20);
      _os.Write(m_vVideoConfig, 21);
      _os.Write(m_iTopicId, 22);
      _os.Write(m_iAutoID, 23);
      _os.Write(m_vLabel, 24);
			_os.Write(m_sStyle, 25);
    }

    /// <summary>
    /// Each call gets the field's current value and its tag, and the returned value replaces the
    /// field. On a new object the value passed in is the initializer above: an empty string, 0 or
    /// null.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      m_sNewsID = _is.Read(m_sNewsID, 0, false);
      m_eNewsType = _is.Read(m_eNewsType, 1, false);
      m_sTitle = _is.Read(m_sTitle, 2, false);
      m_sDescription = _is.Read(m_sDescription, 3, false);
      m_sFrom = _is.Read(m_sFrom, 4, false);
      m_iTime = _is.Read(m_iTime, 5, false);
      m_sDtSecCode = _is.Read(m_sDtSecCode, 6, false);
      m_vtTagInfo = _is.Read(m_vtTagInfo, 7, false);
      m_sContent = _is.Read(m_sContent, 8, false);
      m_sDtInfoUrl = _is.Read(m_sDtInfoUrl, 9, false);
      m_iStyleType = _is.Read(m_iStyleType, 10, false);
      m_vtRelaStock = _is.Read(m_vtRelaStock, 11, false);
      m_iStatus = _is.Read(m_iStatus, 12, false);
      m_sThirdUrl = _is.Read(m_sThirdUrl, 13, false);
      m_iCreateTime = _is.Read(m_iCreateTime, 14, false);
      m_sSubTypeName = _is.Read(m_sSubTypeName, 16, false);
      m_iPublish = _is.Read(m_iPublish, 17, false);
      m_sImgUrl = _is.Read(m_sImgUrl, 18, false);
      m_eNewsFlag = _is.Read(m_eNewsFlag, 19, false);
      m_iShow = _is.Read(m_iShow, 20, false);
      m_vVideoConfig = _is.Read(m_vVideoConfig, 21, false);
      m_iTopicId = _is.Read(m_iTopicId, 22, false);
      m_iAutoID = _is.Read(m_iAutoID, 23, false);
      m_vLabel = _is.Read(m_vLabel, 24, false);
	    m_sStyle = _is.Read(m_sStyle, 25, false);
    }

    /// <summary>
    /// Appends each field, labelled with its property name, to _os at nesting level _level in the
    /// same order as WriteTo; ProtocolDisplayer decides how lists and nested structs are formatted.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(m_sNewsID, "sNewsID");
      _ds.Display(m_eNewsType, "eNewsType");
      _ds.Display(m_sTitle, "sTitle");
      _ds.Display(m_sDescription, "sDescription");
      _ds.Display(m_sFrom, "sFrom");
      _ds.Display(m_iTime, "iTime");
      _ds.Display(m_sDtSecCode, "sDtSecCode");
      _ds.Display(m_vtTagInfo, "vtTagInfo");
      _ds.Display(m_sContent, "sContent");
      _ds.Display(m_sDtInfoUrl, "sDtInfoUrl");
      _ds.Display(m_iStyleType, "iStyleType");
      _ds.Display(m_vtRelaStock, "vtRelaStock");
      _ds.Display(m_iStatus, "iStatus");
      _ds.Display(m_sThirdUrl, "sThirdUrl");
      _ds.Display(m_iCreateTime, "iCreateTime");
      _ds.Display(m_sSubTypeName, "sSubTypeName");
      _ds.Display(m_iPublish, "iPublish");
      _ds.Display(m_sImgUrl, "sImgUrl");
      _ds.Display(m_eNewsFlag, "eNewsFlag");
      _ds.Display(m_iShow, "iShow");
      _ds.Display(m_vVideoConfig, "vVideoConfig");
      _ds.Display(m_iTopicId, "iTopicId");
      _ds.Display(m_iAutoID, "iAutoID");
      _ds.Display(m_vLabel, "vLabel");
	    _ds.Display(m_sStyle, "sStyle");
    }
  }
}
