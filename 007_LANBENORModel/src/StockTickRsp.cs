/*
 * Returns ticks for one security: its code and a list of StockTickDesc records. Both are encoded
 * under tags 0 and 1 and displayed by property name.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;   //--Promot:增加协议基类的引用
namespace LANBENOR.Model
{
    public sealed class StockTickRsp : ProtocolStruct//--Promot:继承协议基类
    {
        #region 变量
        private string sDtSecCode_ = string.Empty;   //--Promot:股票代码
        /// <summary>
        /// Null until it is set or read. The whole list is handed to Write and Read under tag 1.
        /// </summary>
        private List<StockTickDesc> sL2TickDesc_;
        #endregion

        #region 属性
        public string sDtSecCode
        {
            get
            {
                return sDtSecCode_;
            }
            set
            {
                sDtSecCode_ = value;
            }
        }

        public List<StockTickDesc> vL2TickDesc
        {
            get
            {
                return sL2TickDesc_;
            }
            set
            {
                sL2TickDesc_ = value;
            }
        }

        #endregion

        #region IPowerProtocol派生方法
        /// <summary>
        /// 重写WriteTo接口
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Encodes the code under tag 0 and the tick list under tag 1 through a new encoder
            // wrapping es.
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            oos.Write(sDtSecCode_, 0);//--Promot:序列化必须用Write方式，必须指定唯一ID
            oos.Write(sL2TickDesc_, 1);
        }

        /// <summary>
        /// 重写ReadFrom接口
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode_ = _is.Read(sDtSecCode_, 0, false);//--Promot:序列化必须用Read方式，必须指定唯一ID
            // Replaces the list reference with the decoded result for tag 1, so any list assigned
            // earlier is dropped from this object.
            sL2TickDesc_ = _is.Read(sL2TickDesc_, 1, false);
        }


        /// <summary>
        /// 重写Display接口
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // Labels the list vL2TickDesc, its property name.
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(sDtSecCode_, "sDtSecCode");
            pd.Display(sL2TickDesc_, "vL2TickDesc");
        }
        #endregion
    }
}
