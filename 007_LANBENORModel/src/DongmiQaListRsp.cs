/*
 * Returns a list of DongmiQaDetail records under tag 0 and a next-start id under tag 1. WriteTo,
 * ReadFrom and Display handle the two fields in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 董秘问答列表回复
    /// </summary>
    public sealed class DongmiQaListRsp : ProtocolStruct
    {
        public DongmiQaListRsp()
        {
        }
        /// <summary>
        /// Null until assigned or read; nothing in this class creates an empty list.
        /// </summary>
        private List<DongmiQaDetail> vDongmiQaDetail_;
        /// <summary>
        /// (返回结果)
        /// <br>Type: vector&lt;DongmiQaDetail&gt;</br>
        /// <br>Null: false</br>
        /// </summary>
        public List<DongmiQaDetail> vDongmiQaDetail
        {
            get
            {
                return vDongmiQaDetail_;
            }
            set
            {
                vDongmiQaDetail_ = value;
            }
        }

        private string sNextId_ = string.Empty;
        /// <summary>
        /// (下一次请求开始头)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sNextId
        {
            get
            {
                return sNextId_;
            }
            set
            {
                sNextId_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<DongmiQaDetail>(vDongmiQaDetail, 0);
            _os.Write(sNextId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is passed into the read, and the returned list replaces it; the id
            // is then read at tag 1.
            vDongmiQaDetail = _is.Read<DongmiQaDetail>(vDongmiQaDetail, 0, false);
            sNextId = _is.Read(sNextId, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<DongmiQaDetail>(vDongmiQaDetail, @"vDongmiQaDetail");
            _ds.Display(sNextId, @"sNextId");
        }
    }
}
