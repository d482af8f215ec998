/*
 * Bundles one request. It holds a dialogue id, a version, three audio-format ints, request data
 * and client properties as byte arrays, and a nested YiyaTerminalReq. It also holds identity
 * strings, a second dialogue id, a long id, the previous multi-command text and a request type.
 * WriteTo sends the 15 fields under tags 0 to 14 in declaration order, ReadFrom restores them by
 * the same tags, and Display lists them by name.
 */
using System.Text;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 依驿请求
  /// </summary>
  public sealed class YiyaReq : ProtocolStruct
  {
    public YiyaReq()
    {
    }
  
    /// <summary>
    /// The four byte-array fields (vcGUID, vcData, vcParam, vcOtherGUID) and stTermReq have no
    /// initialiser, so they are null on a new request. The string fields start empty.
    /// </summary>
    private byte[] _vcGUID;

    /// <summary>
    /// 对话Id
    /// </summary>
    public byte[] vcGUID
    {
      get
      {
        return _vcGUID;
      }
      set
      {
        _vcGUID = value;
      }
    }

    private int _iVersion;

    /// <summary>
    /// 亿芽接口版本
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

    /// <summary>
    /// ePrecision, eRate and eCompressCode are plain ints. No range or enum check is applied, so
    /// whatever value is set is encoded.
    /// </summary>
    private int _ePrecision;

    /// <summary>
    /// 音频精度
    /// </summary>
    public int ePrecision
    {
      get
      {
        return _ePrecision;
      }
      set
      {
        _ePrecision = value;
      }
    }

    private int _eRate;

    /// <summary>
    /// 采样频率
    /// </summary>
    public int eRate
    {
      get
      {
        return _eRate;
      }
      set
      {
        _eRate = value;
      }
    }

    private int _eCompressCode;

    /// <summary>
    /// 资源压缩编码
    /// </summary>
    public int eCompressCode
    {
      get
      {
        return _eCompressCode;
      }
      set
      {
        _eCompressCode = value;
      }
    }

    private byte[] _vcData;

    /// <summary>
    /// 请求数据
    /// </summary>
    public byte[] vcData
    {
      get
      {
        return _vcData;
      }
      set
      {
        _vcData = value;
      }
    }

    private byte[] _vcParam;

    /// <summary>
    /// 客户端属性
    /// </summary>
    public byte[] vcParam
    {
      get
      {
        return _vcParam;
      }
      set
      {
        _vcParam = value;
      }
    }

    private YiyaTerminalReq _stTermReq;

    /// <summary>
    /// 客户端产商信息
    /// </summary>
    public YiyaTerminalReq stTermReq
    {
      get
      {
        return _stTermReq;
      }
      set
      {
        _stTermReq = value;
      }
    }

    private string _sQUA = string.Empty;

    /// <summary>
    /// QUA信息
    /// </summary>
    public string sQUA
    {
      get
      {
        return _sQUA;
      }
      set
      {
        _sQUA = value;
      }
    }

    private string _sIMEI = string.Empty;

    /// <summary>
    /// imei信息
    /// </summary>
    public string sIMEI
    {
      get
      {
        return _sIMEI;
      }
      set
      {
        _sIMEI = value;
      }
    }

    private string _sPkgName = string.Empty;

    /// <summary>
    /// 包名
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

    private byte[] _vcOtherGUID;

    /// <summary>
    /// 对话Id  --唤醒前准备的用于语音转写的对话id
    /// </summary>
    public byte[] vcOtherGUID
    {
      get
      {
        return _vcOtherGUID;
      }
      set
      {
        _vcOtherGUID = value;
      }
    }

    /// <summary>
    /// A 64-bit value despite the i prefix. It goes through the long overloads under tag 12.
    /// </summary>
    private long _iBid;

    /// <summary>
    /// Blood ID
    /// </summary>
    public long iBid
    {
      get
      {
        return _iBid;
      }
      set
      {
        _iBid = value;
      }
    }

    /// <summary>
    /// Only holds the text. Nothing in this class copies the previous request's string here, so
    /// whoever builds the request sets it before WriteTo.
    /// </summary>
    private string _sBeforeMultiCond = string.Empty;

    /// <summary>
    /// 上一次请求中包含多条cmd,则把上次请求中的原始请求串传给下次请求
    /// </summary>
    public string sBeforeMultiCond
    {
      get
      {
        return _sBeforeMultiCond;
      }
      set
      {
        _sBeforeMultiCond = value;
      }
    }

    /// <summary>
    /// The summary lists 1 and 2, but any int is accepted and encoded. A new request has 0.
    /// </summary>
    private int _iType;

    /// <summary>
    /// 请求类型: 1-视频助手(微视) 2-内容开放平台
    /// </summary>
    public int iType
    {
      get
      {
        return _iType;
      }
      set
      {
        _iType = value;
      }
    }

    /// <summary>
    /// Writes in tag order 0 to 14. For example, stTermReq, the only nested struct, is written as
    /// tag 7, between vcParam at 6 and sQUA at 8.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(vcGUID, 0);
      e.Write(iVersion, 1);
      e.Write(ePrecision, 2);
      e.Write(eRate, 3);
      e.Write(eCompressCode, 4);
      e.Write(vcData, 5);
      e.Write(vcParam, 6);
      e.Write(stTermReq, 7);
      e.Write(sQUA, 8);
      e.Write(sIMEI, 9);
      e.Write(sPkgName, 10);
      e.Write(vcOtherGUID, 11);
      e.Write(iBid, 12);
      e.Write(sBeforeMultiCond, 13);
      e.Write(iType, 14);
    }
  
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            vcGUID = _is.Read(vcGUID, 0, false);
      
            iVersion = _is.Read(iVersion, 1, false);
      
            ePrecision = _is.Read(ePrecision, 2, false);
      
            eRate = _is.Read(eRate, 3, false);
      
            eCompressCode = _is.Read(eCompressCode, 4, false);
      
            vcData = _is.Read(vcData, 5, false);
      
            vcParam = _is.Read(vcParam, 6, false);
      
            // The nested struct is read with the generic Read<YiyaTerminalReq> instead of passing
            // the current value. The returned object replaces the stTermReq reference rather than
            // filling the existing instance.
            stTermReq = _is.Read<YiyaTerminalReq>(7, false);
      
            sQUA = _is.Read(sQUA, 8, false);
      
            sIMEI = _is.Read(sIMEI, 9, false);
      
            sPkgName = _is.Read(sPkgName, 10, false);
      
            vcOtherGUID = _is.Read(vcOtherGUID, 11, false);
      
            iBid = _is.Read(iBid, 12, false);
      
            sBeforeMultiCond = _is.Read(sBeforeMultiCond, 13, false);
      
            iType = _is.Read(iType, 14, false);
    }
  
    /// <summary>
    /// Labels each of the 15 fields with its property name, in tag order, at the given _level.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(vcGUID, "vcGUID");
      _ds.Display(iVersion, "iVersion");
      _ds.Display(ePrecision, "ePrecision");
      _ds.Display(eRate, "eRate");
      _ds.Display(eCompressCode, "eCompressCode");
      _ds.Display(vcData, "vcData");
      _ds.Display(vcParam, "vcParam");
      _ds.Display(stTermReq, "stTermReq");
      _ds.Display(sQUA, "sQUA");
      _ds.Display(sIMEI, "sIMEI");
      _ds.Display(sPkgName, "sPkgName");
      _ds.Display(vcOtherGUID, "vcOtherGUID");
      _ds.Display(iBid, "iBid");
      _ds.Display(sBeforeMultiCond, "sBeforeMultiCond");
      _ds.Display(iType, "iType");
    }
  
  }

}
