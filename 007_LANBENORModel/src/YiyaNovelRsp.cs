/*
 * Wraps a reading reply. It holds a command word under tag 0, a list of YiyaNovelInfo entries
 * under tag 1 and a jump url under tag 2. WriteTo, ReadFrom and Display all walk the three fields
 * in that order.
 */
using System.Text;
using System.Collections.Generic;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 阅读应答
  /// </summary>
  public sealed class YiyaNovelRsp : ProtocolStruct
  {
    public YiyaNovelRsp()
    {
    }
  
    private int _iSubCmd;

    /// <summary>
    /// 亿芽返回数据业务的请求命令字 
    /// </summary>
    public int iSubCmd
    {
      get
      {
        return _iSubCmd;
      }
      set
      {
        _iSubCmd = value;
      }
    }

    /// <summary>
    /// Starts null; only a caller's assignment or ReadFrom gives it a list.
    /// </summary>
    private List<YiyaNovelInfo> _vcYiyaNovelInfo;

    /// <summary>
    /// 小说信息结构
    /// </summary>
    public List<YiyaNovelInfo> vcYiyaNovelInfo
    {
      get
      {
        return _vcYiyaNovelInfo;
      }
      set
      {
        _vcYiyaNovelInfo = value;
      }
    }

    /// <summary>
    /// This reply-level url has no summary. It is a separate value from the sJumpUrl carried inside
    /// each YiyaNovelInfo entry.
    /// </summary>
    private string _sJumpUrl = string.Empty;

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

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(iSubCmd, 0);
      e.Write(vcYiyaNovelInfo, 1);
      e.Write(sJumpUrl, 2);
    }
  
    /// <summary>
    /// The tags read here must match WriteTo: iSubCmd 0, the novel list 1, sJumpUrl 2.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            iSubCmd = _is.Read(iSubCmd, 0, false);
      
            vcYiyaNovelInfo = _is.Read(vcYiyaNovelInfo, 1, false);
      
            sJumpUrl = _is.Read(sJumpUrl, 2, false);
    }
  
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(iSubCmd, "iSubCmd");
      _ds.Display(vcYiyaNovelInfo, "vcYiyaNovelInfo");
      _ds.Display(sJumpUrl, "sJumpUrl");
    }
  
  }

}
