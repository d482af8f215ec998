/*
 * Returns image data as a dictionary from string keys to ImageDataInfo, along with an int flag.
 * Both are encoded under tags 0 and 1, decoded from the same tags, and printed by name in Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 电影获取图片的图片个数和坐标
    /// </summary>
    public sealed class YiyaMovieGetImageRsp : ProtocolStruct
    {

        /// <summary>
        /// Stays null until assigned or decoded. As a Dictionary it holds at most one ImageDataInfo
        /// per key, so a repeated key either overwrites the entry through the indexer or throws
        /// through Add.
        /// </summary>
        private Dictionary<string, ImageDataInfo> _mapImageDataInfo;
        private int _iFlag;

        public Dictionary<string, ImageDataInfo> mapImageDataInfo
        {
            get { return _mapImageDataInfo; }
            set { _mapImageDataInfo = value; }
        }
        public int iFlag
        {
            get { return _iFlag; }
            set { _iFlag = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mapImageDataInfo, 0);
            _os.Write(iFlag, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mapImageDataInfo = _is.Read(mapImageDataInfo, 0, false);
            iFlag = _is.Read(iFlag, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(mapImageDataInfo, "mapImageDataInfo");
            _ds.Display(iFlag, "iFlag");
        }
    }
}
