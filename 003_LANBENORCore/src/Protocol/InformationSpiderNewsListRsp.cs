/*
 * Carries a query result: a list of news items under tag 0 and a total count under tag 1. WriteTo
 * and ReadFrom use the generic overloads with InformationSpiderNews as the element type, and
 * Display prints the list and the count by name.
 */
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Core.Protocol 
{
    public sealed class InformationSpiderNewsListRsp : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so on a new instance it is null until the property is set or
        /// ReadFrom assigns it.
        /// </summary>
        private List<InformationSpiderNews> newsList;
        /// <summary>
        /// Kept apart from the list's length and written under its own tag 1.
        /// </summary>
        private int totalCount;

        public InformationSpiderNewsListRsp() { }


        /// <summary>
        /// 数据列表
        /// </summary>
        public List<InformationSpiderNews> vtInformationSpiderNews
        {
            get { return newsList; }
            set { newsList = value; }
        }
        /// <summary>
        /// 总数量
        /// </summary>
        public int iTotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The type argument picks the list overload, and the list is passed as the property
            // holds it, null included.
            _os.Write<InformationSpiderNews>(vtInformationSpiderNews, 0);
            _os.Write(iTotalCount, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list, null on a fresh instance, is passed in, and Read's result replaces
            // it.
            this.vtInformationSpiderNews = _is.Read<InformationSpiderNews>(this.vtInformationSpiderNews, 0, false);
            this.iTotalCount = _is.Read(this.iTotalCount, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<InformationSpiderNews>(this.vtInformationSpiderNews, "vtInformationSpiderNews");
            _ds.Display(this.iTotalCount, "iTotalCount");
        }
    }
}
