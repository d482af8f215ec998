/*
 * Describes the running program for a version-upgrade check: platform, business, package name, and
 * major and minor version. It moves these five fields to and from the protocol stream under tags 0
 * to 4, and Display prints them by name in the same order.
 */
using System.Text;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 版本升级
  /// </summary>
  public sealed class YiyaReqVersion : ProtocolStruct
  {
    public YiyaReqVersion()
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

    /// <summary>
    /// Major and minor versions are separate ints, and nothing here compares or combines them. For
    /// example, version 3.12 is sent as iVersion 3 at tag 3 and iSubVersion 12 at tag 4.
    /// </summary>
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
    /// Tags 0 to 4 here match those of YiyaReqVersionEx, which adds only sReportType at tag 5.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(sPlatform, 0);
      e.Write(sBusiness, 1);
      e.Write(sPkgName, 2);
      e.Write(iVersion, 3);
      e.Write(iSubVersion, 4);
    }
  
    /// <summary>
    /// Each property is read with its current value as the first argument. For a new object that
    /// value is string.Empty or 0.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            sPlatform = _is.Read(sPlatform, 0, false);
      
            sBusiness = _is.Read(sBusiness, 1, false);
      
            sPkgName = _is.Read(sPkgName, 2, false);
      
            iVersion = _is.Read(iVersion, 3, false);
      
            iSubVersion = _is.Read(iSubVersion, 4, false);
    }
  
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(sPlatform, "sPlatform");
      _ds.Display(sBusiness, "sBusiness");
      _ds.Display(sPkgName, "sPkgName");
      _ds.Display(iVersion, "iVersion");
      _ds.Display(iSubVersion, "iSubVersion");
    }
  
  }

}
