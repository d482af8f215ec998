/*
 * Carries the answer to a model detail request: a batch of picked stocks, the total page count and
 * the total stock count, under tags 0 to 2. The batch is decoded through the generic
 * Read<IAPickStockBatch>(tag, required) overload, which takes no current value. The two ints pass
 * their current value as the first argument. All three fields are read with the required flag
 * false. Display labels each field through l.ej keys.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ModelDetailRsp : ProtocolStruct
    {
        
        public ModelDetailRsp()
        {
        }
        /// <summary>
        /// Has no initializer, so it is null until set or decoded. WriteTo passes it to Write as it
        /// stands.
        /// </summary>
        private IAPickStockBatch jpw;
        /// <summary>
        /// 模型详情结果返回
        /// </summary>
        public IAPickStockBatch stIAPickStockBatch
        {
            get
            {
                return jpw;
            }
            set
            {
                jpw = value;
            }
        }

        /// <summary>
        /// Sent at tag 1 and 0 until set.
        /// </summary>
        private int jpx;
        /// <summary>
        /// 总页数
        /// </summary>
        public int iTotalPageNum
        {
            get
            {
                return jpx;
            }
            set
            {
                jpx = value;
            }
        }

        /// <summary>
        /// Sent at tag 2. It counts stocks, whereas iTotalPageNum counts pages.
        /// </summary>
        private int jpy;
        /// <summary>
        /// 总个股数
        /// </summary>
        public int iTotalNum
        {
            get
            {
                return jpy;
            }
            set
            {
                jpy = value;
            }
        }

        /// <summary>
        /// 编码,jce编码方法
        /// </summary>
        /// <param name="es">jce编码输出流</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream writeTo = new ProtocolEncodeStream(es);
            writeTo.Write(stIAPickStockBatch, 0);
            writeTo.Write(iTotalPageNum, 1);
            writeTo.Write(iTotalNum, 2);
        }

        /// <summary>
        /// 解码,jce解码方法
        /// </summary>
        /// <param name="_is">jce解码输入流</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The batch uses the type-parameter overload with tag 0. The ints below pass their
            // current value so the decode stream has a value of the right type.
            stIAPickStockBatch = _is.Read<IAPickStockBatch>(0, false);
            iTotalPageNum = _is.Read(iTotalPageNum, 1, false);
            iTotalNum = _is.Read(iTotalNum, 2, false);
        }

        /// <summary>
        /// 一键打印方法，print corresponded java bean
        /// </summary>
        /// <param name="_os">输出流</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayName = new ProtocolDisplayer(_os, _level);
            displayName.Display(stIAPickStockBatch, l.ej(1628107143));
            displayName.Display(iTotalPageNum, l.ej(1628106862));
            displayName.Display(iTotalNum, l.ej(1628059806));
        }
    }
}
