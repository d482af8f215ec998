/*
 * Defines a paged list request with a start position and a wanted count, and a response carrying a
 * list of DtSecStatItem. Each class writes its fields by ascending tag in WriteTo, reads them
 * under the same tags in ReadFrom and prints them in Display.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求近几年各个领域数据排序的请求
    /// </summary>
    public sealed class GetSecStatListReq : ProtocolStruct
    {
        private Int32 iStartField;
        /// <summary>
        /// 拉取起始
        /// </summary>
        public Int32 iStart { get { return iStartField; } set { iStartField = value; } }

        /// <summary>
        /// Neither start nor count is checked here; zero or negative values are sent as given. For
        /// example, iStart 20 with iWantNum 10 goes out as exactly those two numbers at tags 0 and
        /// 1.
        /// </summary>
        private Int32 iWantNumField;
        /// <summary>
        /// 拉取条数
        /// </summary>
        public Int32 iWantNum { get { return iWantNumField; } set { iWantNumField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iStart, 0);
            _os.Write(iWantNum, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iStart = _is.Read(this.iStart, 0, false);
            this.iWantNum = _is.Read(this.iWantNum, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iStart, "iStart");
            _ds.Display(this.iWantNum, "iWantNum");
        }
    }

    /// <summary>
    ///请求近几年各个领域数据排序的响应
    /// </summary>
    public sealed class GetSecStatListRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null, so a new response passes null to Write at tag 0 until the list is assigned.
        /// </summary>
        private List<DtSecStatItem> vItemField = null;
        /// <summary>
        /// 列表
        /// </summary>
        public List<DtSecStatItem> vItem { get { return vItemField; } set { vItemField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vItem, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The returned list replaces the current reference.
            this.vItem = _is.Read(this.vItem, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vItem, "vItem");
        }
    }

}
