/*
 * Wraps a list of YiyaCardInfo cards as a protocol struct. The list is its only field and travels
 * under tag 0, which WriteTo, ReadFrom and Display all use.
 */
using System.Text;
using System.Collections.Generic;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 多卡片应答
  /// </summary>
  public sealed class YiyaMultiCardsRsp : ProtocolStruct
  {
    public YiyaMultiCardsRsp()
    {
    }
  
    /// <summary>
    /// Unlike the string fields in the sibling structs, this list has no initialiser. It stays null
    /// until a caller assigns it or ReadFrom fills it.
    /// </summary>
    private List<YiyaCardInfo> _vecMultiCardsInfo;

    /// <summary>
    /// 多卡片结构
    /// </summary>
    public List<YiyaCardInfo> vecMultiCardsInfo
    {
      get
      {
        return _vecMultiCardsInfo;
      }
      set
      {
        _vecMultiCardsInfo = value;
      }
    }

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(vecMultiCardsInfo, 0);
    }
  
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            vecMultiCardsInfo = _is.Read(vecMultiCardsInfo, 0, false);
    }
  
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(vecMultiCardsInfo, "vecMultiCardsInfo");
    }
  
  }

}
