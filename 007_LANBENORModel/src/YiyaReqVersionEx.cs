/*
 * Extends the version-upgrade description of YiyaReqVersion with a report type. The same five
 * fields keep tags 0 to 4, and sReportType is added at tag 5. WriteTo, ReadFrom and Display each
 * handle the six fields in tag order. The class shares no code with YiyaReqVersion; it only
 * repeats that layout and appends one field.
 */
using System.Text;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 版本升级-支持FORMAL/BETA侦听
  /// </summary>
  public sealed class YiyaReqVersionEx : ProtocolStruct
  {
    public YiyaReqVersionEx()
    {
    }

    private string _sPlatform = string.Empty;

    /// <summary>
    /// 机型类型，格式：高通8909
    /// </summary>
    public string sPlatform
    {
      get
      {
        return _sPlatform;
      }
      set
      {
        _sPlatform = value;
      }
    }

    private string _sBusiness = string.Empty;

    /// <summary>
    /// 业务，格式：语音平台业务
    /// </summary>
    public string sBusiness
    {
      get
      {
        return _sBusiness;
      }
      set
      {
        _sBusiness = value;
      }
    }

    private string _sPkgName = string.Empty;

    /// <summary>
    /// 当前程序包名
    /// </summary>
    public string sPkgName
    {
      get
      {
        return _sPkgName;
      }
      set
      {
        _sPkgName = value;
      }
    }

    private int _iVersion;

    /// <summary>
    /// 当前程序主版本号
    /// </summary>
    public int iVersion
    {
      get
      {
        return _iVersion;
      }
      set
      {
        _iVersion = value;
      }
    }

    private int _iSubVersion;

    /// <summary>
    /// 当前程序子版本号
    /// </summary>
    public int iSubVersion
    {
      get
      {
        return _iSubVersion;
      }
      set
      {
        _iSubVersion = value;
      }
    }

    /// <summary>
    /// Starts as string.Empty, not FORMAL. Nothing in this class fills in the default named in its
    /// summary, so an unset value is encoded as the empty string under tag 5.
    /// </summary>
    private string _sReportType = string.Empty;

    /// <summary>
    /// 禁止设备上报类型，FORMAL/BETA，默认FORMAL
    /// </summary>
    public string sReportType
    {
      get
      {
        return _sReportType;
      }
      set
      {
        _sReportType = value;
      }
    }

    /// <summary>
    /// Six writes in tag order. The first five are the same as in YiyaReqVersion.WriteTo, so the
    /// two encodings agree on tags 0 to 4.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(sPlatform, 0);
      e.Write(sBusiness, 1);
      e.Write(sPkgName, 2);
      e.Write(iVersion, 3);
      e.Write(iSubVersion, 4);
      e.Write(sReportType, 5);
    }
  
    /// <summary>
    /// sReportType is read last, under tag 5, with the same false argument as the other fields.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            sPlatform = _is.Read(sPlatform, 0, false);
      
            sBusiness = _is.Read(sBusiness, 1, false);
      
            sPkgName = _is.Read(sPkgName, 2, false);
      
            iVersion = _is.Read(iVersion, 3, false);
      
            iSubVersion = _is.Read(iSubVersion, 4, false);
      
            sReportType = _is.Read(sReportType, 5, false);
    }
  
    /// <summary>
    /// Prints the six fields by property name in tag order, ending with sReportType, nested at
    /// _level.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(sPlatform, "sPlatform");
      _ds.Display(sBusiness, "sBusiness");
      _ds.Display(sPkgName, "sPkgName");
      _ds.Display(iVersion, "iVersion");
      _ds.Display(iSubVersion, "iSubVersion");
      _ds.Display(sReportType, "sReportType");
    }
  
  }

}
