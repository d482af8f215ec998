/*
 * Three messages for video content. VideoBlock holds a type code with a VideoDetail and a
 * FineVideoGroup under tags 0 to 2. VideoBlockList holds a list of blocks and a next-key string,
 * and VideoBlockPool holds blocks keyed by string. The list and the pool nest VideoBlock, so their
 * encoded form depends on VideoBlock's tag layout as well as their own.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{

    /// <summary>
    /// Both nested structs are written and read every time, whatever eType holds. This class does
    /// not tie either field to eType.
    /// </summary>
    public sealed class VideoBlock : ProtocolStruct
    {
        private int _type = 0;
        private VideoDetail _videoDetail;
        private FineVideoGroup _fineVideoGroup;

        public int eType
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public VideoDetail stVideoDetail
        {
            get { return this._videoDetail; }
            set { this._videoDetail = value; }
        }

        public FineVideoGroup stFineVideoGroup
        {
            get { return this._fineVideoGroup; }
            set { this._fineVideoGroup = value; }
        }

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.eType, 0);
            oout.Write(this.stVideoDetail, 1);
            oout.Write(this.stFineVideoGroup, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eType = _is.Read(eType, 0, false);
            stVideoDetail = _is.Read<VideoDetail>(1, false);
            stFineVideoGroup = _is.Read<FineVideoGroup>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.eType, "eType");
            _ds.Display(this.stVideoDetail, "stVideoDetail");
            _ds.Display(this.stFineVideoGroup, "stFineVideoGroup");
        }
        #endregion
    }

    /// <summary>
    /// Ordered list of blocks under tag 0, followed by a key string under tag 1.
    /// </summary>
    public sealed class VideoBlockList : ProtocolStruct
    {
        // 视频
        private List<VideoBlock> _videoBlocks;
        /// <summary>
        /// Starts as an empty string and is sent under tag 1 after the list.
        /// </summary>
        private string _nextVideoKey = string.Empty;

        public List<VideoBlock> vVideoBlock
        {
            get { return this._videoBlocks; }
            set { this._videoBlocks = value; }
        }

        public string sNextVideoKey
        {
            get { return this._nextVideoKey; }
            set { this._nextVideoKey = value; }
        }

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.vVideoBlock, 0);
            oout.Write(this.sNextVideoKey, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            // The current list is passed in, and the returned list replaces it.
            vVideoBlock = _is.Read<VideoBlock>(vVideoBlock, 0, false);
            sNextVideoKey = _is.Read(sNextVideoKey, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vVideoBlock, "vVideoBlock");
            _ds.Display(this.sNextVideoKey, "sNextVideoKey");
        }
        #endregion
    }

    /// <summary>
    /// Blocks stored by string key under a single tag 0.
    /// </summary>
    public sealed class VideoBlockPool : ProtocolStruct
    {
        // 视频池数据
        private Dictionary<string, VideoBlock> _videoBlocks;

        public Dictionary<string, VideoBlock> mVideoBlock
        {
            get { return this._videoBlocks; }
            set { this._videoBlocks = value; }
        }

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.mVideoBlock, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the map with the two-type Read<string, VideoBlock>, passing the current
            // dictionary. The result replaces mVideoBlock.
            mVideoBlock = _is.Read<string, VideoBlock>(mVideoBlock, 0, false);
        }

        /// <summary>
        /// Prints the whole dictionary under the name mVideoBlock at the given level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mVideoBlock, "mVideoBlock");
        }
        #endregion
    }
}
