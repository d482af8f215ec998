/*
 * Two protocol structs for a music search result. The first is a list item of two strings, data
 * and lyric. The second is a response holding a return code, counts, an elapsed time, a page
 * index, a keyword and a list of those items. Each struct writes and reads its fields under
 * numbers in declaration order (0 to 1 for the item, 0 to 6 for the response) and prints them by
 * name in Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QQMusicSearchList : ProtocolStruct
    {
        public QQMusicSearchList()
        {
        }

        /// <summary>
        /// Both item strings start empty, never null, in a new instance.
        /// </summary>
        private string _data = string.Empty;

        private string _lyric = string.Empty;

        public string data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        public string lyric
        {
            get
            {
                return _lyric;
            }
            set
            {
                _lyric = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // data under 0 and lyric under 1 must stay matched with ReadFrom below.
            _os.Write(data, 0);
            _os.Write(lyric, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            data = _is.Read(data, 0, false);
            lyric = _is.Read(lyric, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(data, "data");
            _ds.Display(lyric, "lyric");
        }
    }

    /// <summary>
    /// The response type, whose list field holds the items defined above.
    /// </summary>
    public sealed class QQMusicSearchRsp : ProtocolStruct
    {
        public QQMusicSearchRsp()
        {
        }

        /// <summary>
        /// All numeric fields start at 0, and none of the counts is checked against the length of
        /// list.
        /// </summary>
        private int _ret;

        private int _total_num;

        /// <summary>
        /// The only double in the response; it is written and read through the same method names as
        /// the ints, with the overload chosen by its type.
        /// </summary>
        private double _total_time;

        private int _cur_num;

        private int _page_index;

        private string _keyword = string.Empty;

        /// <summary>
        /// Null in a new instance, unlike keyword, which starts as an empty string.
        /// </summary>
        private List<QQMusicSearchList> _list;

        public int ret
        {
            get
            {
                return _ret;
            }
            set
            {
                _ret = value;
            }
        }

        public int total_num
        {
            get
            {
                return _total_num;
            }
            set
            {
                _total_num = value;
            }
        }

        public double total_time
        {
            get
            {
                return _total_time;
            }
            set
            {
                _total_time = value;
            }
        }

        public int cur_num
        {
            get
            {
                return _cur_num;
            }
            set
            {
                _cur_num = value;
            }
        }

        public int page_index
        {
            get
            {
                return _page_index;
            }
            set
            {
                _page_index = value;
            }
        }

        public string keyword
        {
            get
            {
                return _keyword;
            }
            set
            {
                _keyword = value;
            }
        }

        public List<QQMusicSearchList> list
        {
            get
            {
                return _list;
            }
            set
            {
                _list = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(ret, 0);
            // Numbers 0 to 6 follow declaration order, and ReadFrom uses the same numbers, so
            // inserting a field means renumbering both methods together.
            _os.Write(total_num, 1);
            _os.Write(total_time, 2);
            _os.Write(cur_num, 3);
            _os.Write(page_index, 4);
            _os.Write(keyword, 5);
            _os.Write(list, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ret = _is.Read(ret, 0, false);
            total_num = _is.Read(total_num, 1, false);
            total_time = _is.Read(total_time, 2, false);
            cur_num = _is.Read(cur_num, 3, false);
            page_index = _is.Read(page_index, 4, false);
            keyword = _is.Read(keyword, 5, false);
            // list comes last under number 6; the current reference is passed in and replaced by
            // the result.
            list = _is.Read(list, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(ret, "ret");
            _ds.Display(total_num, "total_num");
            // Display prints the same seven fields in the same order as WriteTo.
            _ds.Display(total_time, "total_time");
            _ds.Display(cur_num, "cur_num");
            _ds.Display(page_index, "page_index");
            _ds.Display(keyword, "keyword");
            _ds.Display(list, "list");
        }
    }
}
