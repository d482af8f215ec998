/*
 * Groups a list of YiyaOtherOptionNode choices with a prefix text and a suffix text. It converts
 * the three to and from the protocol stream under tags 0, 1 and 2, and Display prints them in the
 * same order.
 */
using System.Text;
using System.Collections.Generic;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 其他选项结构
  /// DESC LIST部分
  /// </summary>
  public sealed class YiyaOtherOption : ProtocolStruct
  {
    public YiyaOtherOption()
    {
    }
  
    /// <summary>
    /// Null on a new object, unlike the two string fields, which start empty.
    /// </summary>
    private List<YiyaOtherOptionNode> _vecOtherOption;

    /// <summary>
    /// 其他选项：还想看*,还想听*,还想读*
    /// </summary>
    public List<YiyaOtherOptionNode> vecOtherOption
    {
      get
      {
        return _vecOtherOption;
      }
      set
      {
        _vecOtherOption = value;
      }
    }

    /// <summary>
    /// The allowed-character set in the summary is not enforced here. Any string, including one
    /// with other characters, is stored and written as given; the same goes for sDescSuffix.
    /// </summary>
    private string _sDescPrefix = string.Empty;

    /// <summary>
    /// 选项前缀文案：中英文字母（包括大小写）、汉字、阿拉伯数字、逗号、句号、空格, (,.?) string_333 //
    /// </summary>
    public string sDescPrefix
    {
      get
      {
        return _sDescPrefix;
      }
      set
      {
        _sDescPrefix = value;
      }
    }

    private string _sDescSuffix = string.Empty;

    /// <summary>
    /// 选项后缀文案:中英文字母（包括大小写）、汉字、阿拉伯数字、逗号、句号、空格,(,.?) /
    /// </summary>
    public string sDescSuffix
    {
      get
      {
        return _sDescSuffix;
      }
      set
      {
        _sDescSuffix = value;
      }
    }

    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(vecOtherOption, 0);
      e.Write(sDescPrefix, 1);
      e.Write(sDescSuffix, 2);
    }
  
    /// <summary>
    /// Reads the list first, then the prefix and suffix, each from the tag WriteTo gave it.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            vecOtherOption = _is.Read(vecOtherOption, 0, false);
      
            sDescPrefix = _is.Read(sDescPrefix, 1, false);
      
            sDescSuffix = _is.Read(sDescSuffix, 2, false);
    }
  
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(vecOtherOption, "vecOtherOption");
      _ds.Display(sDescPrefix, "sDescPrefix");
      _ds.Display(sDescSuffix, "sDescSuffix");
    }
  
  }

}
