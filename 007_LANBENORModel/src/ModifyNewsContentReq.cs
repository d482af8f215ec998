/*
 * Asks to delete or restore one news item. It carries a news id at tag 0, a delete flag at tag 1
 * and a list of security codes at tag 2. WriteTo and ReadFrom use matching tags, and every read
 * passes false for the required flag. The list uses the list overloads with string as the element
 * type.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ModifyNewsContentReq : ProtocolStruct
    {
        
        public ModifyNewsContentReq()
        {
        }
        private NewsId jrz;
        /// <summary>
        /// 新闻唯一Id
        /// </summary>
        public NewsId stNewsId
        {
            get
            {
                return jrz;
            }
            set
            {
                jrz = value;
            }
        }

        /// <summary>
        /// Defaults to false, so a request that never sets it asks for a restore, per the summary.
        /// </summary>
        private bool jsa;
        /// <summary>
        /// true-删除新闻, false-还原新闻
        /// </summary>
        public bool bDelete
        {
            get
            {
                return jsa;
            }
            set
            {
                jsa = value;
            }
        }

        /// <summary>
        /// The list has no initializer, so it is null until assigned. WriteTo then hands null to
        /// Write for tag 2.
        /// </summary>
        private List<string> jsb;
        /// <summary>
        /// 要修正的股票代码，可以为空，为空则修正概念对应的个股
        /// </summary>
        public List<string> vtDtSecCode
        {
            get
            {
                return jsb;
            }
            set
            {
                jsb = value;
            }
        }

        /// <summary>
        /// 编码,jce编码方法
        /// </summary>
        /// <param name="es">jce编码输出流</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream writeTo = new ProtocolEncodeStream(es);
            writeTo.Write(stNewsId, 0);
            writeTo.Write(bDelete, 1);
            // The type argument picks the list overload of Write, with string elements, for tag 2.
            writeTo.Write<string>(vtDtSecCode, 2);
        }

        /// <summary>
        /// 解码,jce解码方法
        /// </summary>
        /// <param name="_is">jce解码输入流</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stNewsId = _is.Read<NewsId>(0, false);
            bDelete = _is.Read(bDelete, 1, false);
            // Passes the current list and tag 2 to the list overload of Read.
            vtDtSecCode = _is.Read<string>(vtDtSecCode, 2, false);
        }

        /// <summary>
        /// 一键打印方法，print corresponded java bean
        /// </summary>
        /// <param name="_os">输出流</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayName = new ProtocolDisplayer(_os, _level);
            displayName.Display(stNewsId, l.ej(1628106824));
            displayName.Display(bDelete, l.ej(1628106809));
            displayName.Display(vtDtSecCode, l.ej(1628071090));
        }
    }
}
