/*
 * Declares two protocol structs. IntelliDaySec pairs a time string with a list of IntelliSec
 * entries, and IntelliBroker holds a name, an icon url, a page url and a list of tag strings. Each
 * writes its values in WriteTo under numeric tags, reads them in ReadFrom under the same tags, and
 * prints them in Display. List fields start null while string fields start empty.
 */
using System.Collections.Generic;
using System.Text;
using ProtoBuf;
using LANBENOR.Core.Protocol;  

namespace LANBENOR.Model
{
    /// <summary>
    /// 每日智盯
    /// </summary>
    [ProtoContract]
    public sealed class IntelliDaySec : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 日期 200|20201014
        /// </summary>
        public string sOptime
        {
            get { return _sOptime; }
            set { _sOptime = value; }
        }

        /// <summary>
        /// 每日智盯内容
        /// </summary>
        public List<IntelliSec> vtSec
        {
            get { return _vtSec; }
            set { _vtSec = value; }
        }

        public IntelliDaySec()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // sOptime goes under tag 0 and vtSec under tag 1. ReadFrom uses the same two tags,
            // even though the fields below are declared in the other order.
            _os.Write(sOptime, 0);
            _os.Write(vtSec, 1);

        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            // sOptime is kept as the raw string; nothing here splits or parses it.
            sOptime = _is.Read(sOptime, 0, false);
            vtSec = _is.Read(vtSec, 1, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sOptime, "sOptime");
            _ds.Display(vtSec, "vtSec"); 
        }

        /// <summary>
        /// vtSec is null until set or decoded, and sOptime starts as string.Empty.
        /// </summary>
        private List<IntelliSec> _vtSec;
        private string _sOptime = string.Empty;
    }

    /// <summary>
    /// 大家投顾此刻
    /// </summary>
    [ProtoContract]
    public sealed class IntelliBroker : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 投顾名称
        /// </summary>
        public string sBrokerName
        {
            get { return _sBrokerName; }
            set { _sBrokerName = value; }
        }

        /// <summary>
        /// 投顾头像url
        /// </summary>
        public string sBrokerIcon
        {
            get { return _sBrokerIcon; }
            set { _sBrokerIcon = value; }
        }

        /// <summary>
        /// 投顾页面url
        /// </summary>
        public string sBrokerUrl
        {
            get { return _sBrokerUrl; }
            set { _sBrokerUrl = value; }
        }

        /// <summary>
        /// 标签
        /// </summary>
        public List<string> vTag
        {
            get { return _vTag; }
            set { _vTag = value; }
        }
        public IntelliBroker()
        {

        }


        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sBrokerName, 0);
            _os.Write(sBrokerIcon, 1);
            _os.Write(sBrokerUrl, 2);
            // The tag list is written as a single value under tag 3, after the three strings at
            // tags 0 to 2.
            _os.Write(vTag, 3);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            sBrokerName = _is.Read(sBrokerName, 0, false);
            sBrokerIcon = _is.Read(sBrokerIcon, 1, false);
            sBrokerUrl = _is.Read(sBrokerUrl, 2, false);
            // Reads mirror WriteTo: strings at tags 0 to 2, then the list at tag 3, each result
            // replacing the current value.
            vTag = _is.Read(vTag, 3, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sBrokerName, "sBrokerName");
            _ds.Display(sBrokerIcon, "sBrokerIcon");
            _ds.Display(sBrokerUrl, "sBrokerUrl");
            _ds.Display(vTag, "vTag"); 
        }
        /// <summary>
        /// _vTag is null until set or decoded, and the three strings start as string.Empty.
        /// </summary>
        private List<string> _vTag;
        private string _sBrokerName = string.Empty;
        private string _sBrokerIcon = string.Empty;
        private string _sBrokerUrl = string.Empty;

    }
}
