/*
 * Describes one news item for a card: title, picture url, jump url and comment count. WriteTo and
 * ReadFrom map these four fields to tags 0 to 3, and Display lists them by name in the same order.
 */
using System.Text;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 资讯item结构
  /// </summary>
  public sealed class YiyaNewsBriefInfo4MTTCard : ProtocolStruct
  {
    public YiyaNewsBriefInfo4MTTCard()
    {
    }
  
    /// <summary>
    /// The three string fields start as string.Empty and iCommentCount starts at 0, so a new item
    /// has no null members.
    /// </summary>
    private string _sTitle = string.Empty;

    public string sTitle
    {
      get
      {
        return _sTitle;
      }
      set
      {
        _sTitle = value;
      }
    }

    private string _sPicUrl = string.Empty;

    public string sPicUrl
    {
      get
      {
        return _sPicUrl;
      }
      set
      {
        _sPicUrl = value;
      }
    }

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

    private int _iCommentCount;

    public int iCommentCount
    {
      get
      {
        return _iCommentCount;
      }
      set
      {
        _iCommentCount = value;
      }
    }

    /// <summary>
    /// Order and tags here must match ReadFrom: sTitle 0, sPicUrl 1, sJumpUrl 2, iCommentCount 3.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(sTitle, 0);
      e.Write(sPicUrl, 1);
      e.Write(sJumpUrl, 2);
      e.Write(iCommentCount, 3);
    }
  
    /// <summary>
    /// Each read hands in the current value together with the tag, so the four calls mirror WriteTo
    /// one for one.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            sTitle = _is.Read(sTitle, 0, false);
      
            sPicUrl = _is.Read(sPicUrl, 1, false);
      
            sJumpUrl = _is.Read(sJumpUrl, 2, false);
      
            iCommentCount = _is.Read(iCommentCount, 3, false);
    }
  
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(sTitle, "sTitle");
      _ds.Display(sPicUrl, "sPicUrl");
      _ds.Display(sJumpUrl, "sJumpUrl");
      _ds.Display(iCommentCount, "iCommentCount");
    }
  
  }

}
