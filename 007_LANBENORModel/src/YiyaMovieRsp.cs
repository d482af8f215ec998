/*
 * Holds a movie response: two MovieInfo lists, a sub-command, an index, a byte buffer and a
 * more-results URL. WriteTo emits the fields under tags 0 to 5 in declaration order, ReadFrom
 * reads the same tags back, and Display prints them by name. The two lists take the first tags,
 * ahead of the int fields.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 电影返回
    /// </summary>
    public sealed class YiyaMovieRsp : ProtocolStruct
    {

        /// <summary>
        /// Both lists start null, so a response that fills only one of them leaves the other null.
        /// </summary>
        private List<MovieInfo> _vcNowMovieInfo;
        private List<MovieInfo> _vcWillMovieInfo;
        private int _iSubCmd;
        /// <summary>
        /// Stored as given. Nothing here checks it against the length of either list, so it may be
        /// negative or past the end.
        /// </summary>
        private int _iMovieIndex;
        private byte[] _vcNerResult;
        /// <summary>
        /// Starts as an empty string, so an unset URL encodes as "" under tag 5 rather than null.
        /// </summary>
        private string _sMoreUrl = string.Empty;

        public List<MovieInfo> vcNowMovieInfo
        {
            get { return _vcNowMovieInfo; }
            set { _vcNowMovieInfo = value; }
        }
        public List<MovieInfo> vcWillMovieInfo
        {
            get { return _vcWillMovieInfo; }
            set { _vcWillMovieInfo = value; }
        }
        public int iSubCmd
        {
            get { return _iSubCmd; }
            set { _iSubCmd = value; }
        }
        public int iMovieIndex
        {
            get { return _iMovieIndex; }
            set { _iMovieIndex = value; }
        }
        public byte[] vcNerResult
        {
            get { return _vcNerResult; }
            set { _vcNerResult = value; }
        }
        public string sMoreUrl
        {
            get { return _sMoreUrl; }
            set { _sMoreUrl = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcNowMovieInfo, 0);
            _os.Write(vcWillMovieInfo, 1);
            _os.Write(iSubCmd, 2);
            _os.Write(iMovieIndex, 3);
            _os.Write(vcNerResult, 4);
            _os.Write(sMoreUrl, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vcNowMovieInfo = _is.Read(vcNowMovieInfo, 0, false);
            vcWillMovieInfo = _is.Read(vcWillMovieInfo, 1, false);
            iSubCmd = _is.Read(iSubCmd, 2, false);
            iMovieIndex = _is.Read(iMovieIndex, 3, false);
            vcNerResult = _is.Read(vcNerResult, 4, false);
            sMoreUrl = _is.Read(sMoreUrl, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcNowMovieInfo, "vcNowMovieInfo");
            _ds.Display(vcWillMovieInfo, "vcWillMovieInfo");
            _ds.Display(iSubCmd, "iSubCmd");
            _ds.Display(iMovieIndex, "iMovieIndex");
            _ds.Display(vcNerResult, "vcNerResult");
            _ds.Display(sMoreUrl, "sMoreUrl");
        }
    }
}
