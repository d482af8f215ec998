/*
 * Carries a song search reply: a command word, tip text, a MusicInfo list, singer, song and album
 * names, a more-button url and three play-control values. WriteTo writes the ten fields under tags
 * 0 to 9 in declaration order, and ReadFrom reads them back by the same tags. Display prints them
 * in that order, so adding a field means giving it a new tag in all three methods.
 */
using System.Text;
using System.Collections.Generic;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
  /// <summary>
  /// 歌曲搜索应答
  /// </summary>
  public sealed class YiyaMusicSearchRsp : ProtocolStruct
  {
    public YiyaMusicSearchRsp()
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

    private string _sTips = string.Empty;

    /// <summary>
    /// 提示语
    /// </summary>
    public string sTips
    {
      get
      {
        return _sTips;
      }
      set
      {
        _sTips = value;
      }
    }

    /// <summary>
    /// The song list is the only field without an initial value, so it is null on a new object.
    /// </summary>
    private List<MusicInfo> _vcMusicInfo;

    /// <summary>
    /// 歌曲列表
    /// </summary>
    public List<MusicInfo> vcMusicInfo
    {
      get
      {
        return _vcMusicInfo;
      }
      set
      {
        _vcMusicInfo = value;
      }
    }

    private string _sSingerName = string.Empty;

    /// <summary>
    /// 歌手名
    /// </summary>
    public string sSingerName
    {
      get
      {
        return _sSingerName;
      }
      set
      {
        _sSingerName = value;
      }
    }

    private string _sMusicName = string.Empty;

    /// <summary>
    /// 歌曲名
    /// </summary>
    public string sMusicName
    {
      get
      {
        return _sMusicName;
      }
      set
      {
        _sMusicName = value;
      }
    }

    private string _sAlbumName = string.Empty;

    /// <summary>
    /// 专辑名
    /// </summary>
    public string sAlbumName
    {
      get
      {
        return _sAlbumName;
      }
      set
      {
        _sAlbumName = value;
      }
    }

    private string _sMoreUrl = string.Empty;

    /// <summary>
    /// 更多按钮跳转url
    /// </summary>
    public string sMoreUrl
    {
      get
      {
        return _sMoreUrl;
      }
      set
      {
        _sMoreUrl = value;
      }
    }

    /// <summary>
    /// Defaults to true, so a new reply asks for the first song to autoplay unless a caller sets it
    /// to false.
    /// </summary>
    private bool _isAutoPlay = true;

    /// <summary>
    /// 是否自动播放第一首歌曲
    /// </summary>
    public bool isAutoPlay
    {
      get
      {
        return _isAutoPlay;
      }
      set
      {
        _isAutoPlay = value;
      }
    }

    /// <summary>
    /// Still written and read under tag 8 even though its summary marks it deprecated. Because of
    /// that, iOneNum keeps tag 9.
    /// </summary>
    private int _iMusicSum;

    /// <summary>
    /// 最多播放推荐的歌曲数量--deprecated
    /// </summary>
    public int iMusicSum
    {
      get
      {
        return _iMusicSum;
      }
      set
      {
        _iMusicSum = value;
      }
    }

    private int _iOneNum;

    /// <summary>
    /// 每支歌的时长，即一首歌最多播放多长时间
    /// </summary>
    public int iOneNum
    {
      get
      {
        return _iOneNum;
      }
      set
      {
        _iOneNum = value;
      }
    }

    /// <summary>
    /// Tags 0 to 9 follow declaration order. For example, isAutoPlay goes out as tag 7 and ReadFrom
    /// must read it back as tag 7.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream e = new ProtocolEncodeStream(es);
      
      e.Write(iSubCmd, 0);
      e.Write(sTips, 1);
      e.Write(vcMusicInfo, 2);
      e.Write(sSingerName, 3);
      e.Write(sMusicName, 4);
      e.Write(sAlbumName, 5);
      e.Write(sMoreUrl, 6);
      e.Write(isAutoPlay, 7);
      e.Write(iMusicSum, 8);
      e.Write(iOneNum, 9);
    }
  
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
            iSubCmd = _is.Read(iSubCmd, 0, false);
      
            sTips = _is.Read(sTips, 1, false);
      
            vcMusicInfo = _is.Read(vcMusicInfo, 2, false);
      
            sSingerName = _is.Read(sSingerName, 3, false);
      
            sMusicName = _is.Read(sMusicName, 4, false);
      
            sAlbumName = _is.Read(sAlbumName, 5, false);
      
            sMoreUrl = _is.Read(sMoreUrl, 6, false);
      
            // The bool goes through the object overload: isAutoPlay is boxed, then the returned
            // object is unboxed with a cast. That cast throws InvalidCastException if the object
            // is not a bool.
            isAutoPlay = (bool)_is.Read((object)isAutoPlay, 7, false);
      
            iMusicSum = _is.Read(iMusicSum, 8, false);
      
            iOneNum = _is.Read(iOneNum, 9, false);
    }
  
    /// <summary>
    /// Prints each field under its property name in tag order, nested at _level, so the text
    /// mirrors the encoded layout.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

      _ds.Display(iSubCmd, "iSubCmd");
      _ds.Display(sTips, "sTips");
      _ds.Display(vcMusicInfo, "vcMusicInfo");
      _ds.Display(sSingerName, "sSingerName");
      _ds.Display(sMusicName, "sMusicName");
      _ds.Display(sAlbumName, "sAlbumName");
      _ds.Display(sMoreUrl, "sMoreUrl");
      _ds.Display(isAutoPlay, "isAutoPlay");
      _ds.Display(iMusicSum, "iMusicSum");
      _ds.Display(iOneNum, "iOneNum");
    }
  
  }

}
