/*
 * Describes one novel or reading resource: ids, name, site, rights holder, book number and
 * publisher, subject, size counts, a charge flag, the latest update and chapter, cover and
 * summary, a shelf flag, a detail url and a reader count. WriteTo encodes the 21 fields under tags
 * 0 to 20 in declaration order, and ReadFrom restores each from the same tag. Display prints them
 * by name in that order. The class performs no validation; every value passes through unchanged.
 */
using System.Text;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// Has no summary of its own. It is the element type of YiyaNovelRsp.vcYiyaNovelInfo, where a
  /// list of these travels under tag 1.
  /// </summary>
  public sealed class YiyaNovelInfo : ProtocolStruct
  {
    public YiyaNovelInfo()
    {
    }
  
    /// <summary>
    /// All string fields here start as string.Empty and the int and long fields start at 0, so a
    /// new instance has no null members.
    /// </summary>
    private string _strResourceID = string.Empty;

    /// <summary>
    /// 资源ID
    /// </summary>
    public string strResourceID
    {
      get
      {
        return _strResourceID;
      }
      set
      {
        _strResourceID = value;
      }
    }

    private string _strResourceName = string.Empty;

    /// <summary>
    /// 资源名称
    /// </summary>
    public string strResourceName
    {
      get
      {
        return _strResourceName;
      }
      set
      {
        _strResourceName = value;
      }
    }

    /// <summary>
    /// Its summary marks it as left empty, yet it still occupies tag 2 in WriteTo, ReadFrom and
    /// Display. Because of that, the tags after it keep their numbers.
    /// </summary>
    private int _iResourceTypeID;

    /// <summary>
    /// 资源类型(空置)
    /// </summary>
    public int iResourceTypeID
    {
      get
      {
        return _iResourceTypeID;
      }
      set
      {
        _iResourceTypeID = value;
      }
    }

    /// <summary>
    /// iSiteID under tag 3 and strSite under tag 4 are independent values, and nothing in this
    /// class keeps them consistent with each other.
    /// </summary>
    private int _iSiteID;

    /// <summary>
    /// 所属站点ID
    /// </summary>
    public int iSiteID
    {
      get
      {
        return _iSiteID;
      }
      set
      {
        _iSiteID = value;
      }
    }

    private string _strSite = string.Empty;

    /// <summary>
    /// 所属站点信息
    /// </summary>
    public string strSite
    {
      get
      {
        return _strSite;
      }
      set
      {
        _strSite = value;
      }
    }

    private string _strOwner = string.Empty;

    /// <summary>
    /// 版权人
    /// </summary>
    public string strOwner
    {
      get
      {
        return _strOwner;
      }
      set
      {
        _strOwner = value;
      }
    }

    private string _strPublishnumber = string.Empty;

    /// <summary>
    /// 书号
    /// </summary>
    public string strPublishnumber
    {
      get
      {
        return _strPublishnumber;
      }
      set
      {
        _strPublishnumber = value;
      }
    }

    private string _strPublishhouse = string.Empty;

    /// <summary>
    /// 出版社
    /// </summary>
    public string strPublishhouse
    {
      get
      {
        return _strPublishhouse;
      }
      set
      {
        _strPublishhouse = value;
      }
    }

    private string _strSubject = string.Empty;

    /// <summary>
    /// 主题ID
    /// </summary>
    public string strSubject
    {
      get
      {
        return _strSubject;
      }
      set
      {
        _strSubject = value;
      }
    }

    /// <summary>
    /// No range check is made: any int, including a negative one, is stored and encoded as given.
    /// The same holds for iDatanum.
    /// </summary>
    private int _iContentsize;

    /// <summary>
    /// 资源章节数（篇数） 句段数
    /// </summary>
    public int iContentsize
    {
      get
      {
        return _iContentsize;
      }
      set
      {
        _iContentsize = value;
      }
    }

    /// <summary>
    /// Despite the boolean-like name this is an int, written and read under tag 10. The class
    /// attaches no meaning to particular values.
    /// </summary>
    private int _isfree;

    /// <summary>
    /// 收费标识字段
    /// </summary>
    public int isfree
    {
      get
      {
        return _isfree;
      }
      set
      {
        _isfree = value;
      }
    }

    /// <summary>
    /// Held in a 32-bit int and passed through unchanged under tag 11, with no conversion to or
    /// from a date type.
    /// </summary>
    private int _iLastUpdatetime;

    /// <summary>
    /// 最近更新时间
    /// </summary>
    public int iLastUpdatetime
    {
      get
      {
        return _iLastUpdatetime;
      }
      set
      {
        _iLastUpdatetime = value;
      }
    }

    /// <summary>
    /// The latest-chapter id, name and url use tags 12, 13 and 14 as three separate values. Nothing
    /// here checks that they describe the same chapter.
    /// </summary>
    private int _iLastSerialid;

    /// <summary>
    /// 最近更新篇章ID
    /// </summary>
    public int iLastSerialid
    {
      get
      {
        return _iLastSerialid;
      }
      set
      {
        _iLastSerialid = value;
      }
    }

    private string _strLastSerialname = string.Empty;

    /// <summary>
    /// 最近更新篇章名称
    /// </summary>
    public string strLastSerialname
    {
      get
      {
        return _strLastSerialname;
      }
      set
      {
        _strLastSerialname = value;
      }
    }

    private string _strLastSerialurl = string.Empty;

    /// <summary>
    /// 最近更新篇章地址
    /// </summary>
    public string strLastSerialurl
    {
      get
      {
        return _strLastSerialurl;
      }
      set
      {
        _strLastSerialurl = value;
      }
    }

    private string _strPicurl = string.Empty;

    /// <summary>
    /// 资源封面地址
    /// </summary>
    public string strPicurl
    {
      get
      {
        return _strPicurl;
      }
      set
      {
        _strPicurl = value;
      }
    }

    private string _strSummary = string.Empty;

    /// <summary>
    /// 资源简介
    /// </summary>
    public string strSummary
    {
      get
      {
        return _strSummary;
      }
      set
      {
        _strSummary = value;
      }
    }

    private int _iDatanum;

    /// <summary>
    /// 文章数据条数 
    /// </summary>
    public int iDatanum
    {
      get
      {
        return _iDatanum;
      }
      set
      {
        _iDatanum = value;
      }
    }

    /// <summary>
    /// An int flag under tag 18, carried without interpretation.
    /// </summary>
    private int _iOnShelf;

    /// <summary>
    /// 据说 上架标记 
    /// </summary>
    public int iOnShelf
    {
      get
      {
        return _iOnShelf;
      }
      set
      {
        _iOnShelf = value;
      }
    }

    private string _sJumpUrl = string.Empty;

    /// <summary>
    /// 跳转详情页的url
    /// </summary>
    public string sJumpUrl
    {
      get
      {
        return _sJumpUrl;
      }
      set
      {
        _sJumpUrl = value;
      }
    }

    /// <summary>
    /// The only 64-bit field in this struct. It uses the long overloads of Write and Read under tag
    /// 20, the last tag.
    /// </summary>
    private long _lReadernum;

    /// <summary>
    /// 阅读数。
    /// </summary>
    public long lReadernum
    {
      get
      {
        return _lReadernum;
      }
      set
      {
        _lReadernum = value;
      }
    }

    /// <summary>
    /// Writes 21 fields under tags 0 to 20, one per property in declaration order. For example,
    /// strSummary is the 17th field and goes out as tag 16.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(strResourceID, 0);
      e.Write(strResourceName, 1);
      e.Write(iResourceTypeID, 2);
      e.Write(iSiteID, 3);
      e.Write(strSite, 4);
      e.Write(strOwner, 5);
      e.Write(strPublishnumber, 6);
      e.Write(strPublishhouse, 7);
      e.Write(strSubject, 8);
      e.Write(iContentsize, 9);
      e.Write(isfree, 10);
      e.Write(iLastUpdatetime, 11);
      e.Write(iLastSerialid, 12);
      e.Write(strLastSerialname, 13);
      e.Write(strLastSerialurl, 14);
      e.Write(strPicurl, 15);
      e.Write(strSummary, 16);
      e.Write(iDatanum, 17);
      e.Write(iOnShelf, 18);
      e.Write(sJumpUrl, 19);
      e.Write(lReadernum, 20);
    }
  
    /// <summary>
    /// Reads each tag back into the property it was written from, always passing the current value
    /// and false. The tags must stay paired with WriteTo; for example, sJumpUrl uses 19 and
    /// lReadernum uses 20.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            strResourceID = _is.Read(strResourceID, 0, false);
      
            strResourceName = _is.Read(strResourceName, 1, false);
      
            iResourceTypeID = _is.Read(iResourceTypeID, 2, false);
      
            iSiteID = _is.Read(iSiteID, 3, false);
      
            strSite = _is.Read(strSite, 4, false);
      
            strOwner = _is.Read(strOwner, 5, false);
      
            strPublishnumber = _is.Read(strPublishnumber, 6, false);
      
            strPublishhouse = _is.Read(strPublishhouse, 7, false);
      
            strSubject = _is.Read(strSubject, 8, false);
      
            iContentsize = _is.Read(iContentsize, 9, false);
      
            isfree = _is.Read(isfree, 10, false);
      
            iLastUpdatetime = _is.Read(iLastUpdatetime, 11, false);
      
            iLastSerialid = _is.Read(iLastSerialid, 12, false);
      
            strLastSerialname = _is.Read(strLastSerialname, 13, false);
      
            strLastSerialurl = _is.Read(strLastSerialurl, 14, false);
      
            strPicurl = _is.Read(strPicurl, 15, false);
      
            strSummary = _is.Read(strSummary, 16, false);
      
            iDatanum = _is.Read(iDatanum, 17, false);
      
            iOnShelf = _is.Read(iOnShelf, 18, false);
      
            sJumpUrl = _is.Read(sJumpUrl, 19, false);
      
            lReadernum = _is.Read(lReadernum, 20, false);
    }
  
    /// <summary>
    /// Prints the same 21 fields in tag order, each labelled with its property name and nested at
    /// the given _level.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(strResourceID, "strResourceID");
      _ds.Display(strResourceName, "strResourceName");
      _ds.Display(iResourceTypeID, "iResourceTypeID");
      _ds.Display(iSiteID, "iSiteID");
      _ds.Display(strSite, "strSite");
      _ds.Display(strOwner, "strOwner");
      _ds.Display(strPublishnumber, "strPublishnumber");
      _ds.Display(strPublishhouse, "strPublishhouse");
      _ds.Display(strSubject, "strSubject");
      _ds.Display(iContentsize, "iContentsize");
      _ds.Display(isfree, "isfree");
      _ds.Display(iLastUpdatetime, "iLastUpdatetime");
      _ds.Display(iLastSerialid, "iLastSerialid");
      _ds.Display(strLastSerialname, "strLastSerialname");
      _ds.Display(strLastSerialurl, "strLastSerialurl");
      _ds.Display(strPicurl, "strPicurl");
      _ds.Display(strSummary, "strSummary");
      _ds.Display(iDatanum, "iDatanum");
      _ds.Display(iOnShelf, "iOnShelf");
      _ds.Display(sJumpUrl, "sJumpUrl");
      _ds.Display(lReadernum, "lReadernum");
    }
  
  }

}
