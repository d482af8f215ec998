/*
 * Describes one selectable option: a display text and a query string, encoded under tags 0 and 1.
 * YiyaOtherOption holds a list of these under its tag 0.
 */
using System.Text;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 其他选项node
  /// </summary>
  public sealed class YiyaOtherOptionNode : ProtocolStruct
  {
    public YiyaOtherOptionNode()
    {
    }
  
    /// <summary>
    /// Like sCmdString, this starts as string.Empty. The character limits in its summary are not
    /// checked by this class.
    /// </summary>
    private string _sDesc = string.Empty;

    /// <summary>
    /// 选项文案：中英文字母（包括大小写）、汉字、阿拉伯数字、逗号、句号、空格, (,.?) DESC部分 string_111
    /// </summary>
    public string sDesc
    {
      get
      {
        return _sDesc;
      }
      set
      {
        _sDesc = value;
      }
    }

    private string _sCmdString = string.Empty;

    /// <summary>
    /// 查询语句：中英文字母（包括大小写）、汉字、阿拉伯数字、逗号、句号、空格,(,.?) string_222 //
    /// </summary>
    public string sCmdString
    {
      get
      {
        return _sCmdString;
      }
      set
      {
        _sCmdString = value;
      }
    }

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(sDesc, 0);
      e.Write(sCmdString, 1);
    }
  
    /// <summary>
    /// Reads back in the same tag order WriteTo uses: sDesc at 0, sCmdString at 1.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            sDesc = _is.Read(sDesc, 0, false);
      
            sCmdString = _is.Read(sCmdString, 1, false);
    }
  
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(sDesc, "sDesc");
      _ds.Display(sCmdString, "sCmdString");
    }
  
  }

}
