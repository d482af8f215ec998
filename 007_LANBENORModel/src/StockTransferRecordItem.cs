/*
 * Holds one record made of a text content and a long send time. The two are encoded under tags 0
 * and 1 and printed by property name.
 */
using System.Text;

using LANBENOR.Core.Protocol;   //--Promot:增加协议基类的引用
namespace LANBENOR.Model
{
    public sealed class StockTransferRecordItem : ProtocolStruct//--Promot:继承协议基类
    {
        #region 变量
        private string sContent_ = string.Empty;//转账记录内容
        /// <summary>
        /// Stored as a long, so the long overloads of Write and Read handle tag 1.
        /// </summary>
        private long lSendTime_ = 0;//记录发送时间
        #endregion

        #region 属性
        public string sContent
        {
            get
            {
                return sContent_;
            }

            set
            {
                sContent_ = value;
            }
        }

        public long lSendTime
        {
            get
            {
                return lSendTime_;
            }

            set
            {
                lSendTime_ = value;
            }
        }
        #endregion

        #region IPowerProtocol派生方法
        /// <summary>
        /// 重写WriteTo接口
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Encodes the content under tag 0 and the send time under tag 1 through a new encoder
            // wrapping es.
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            oos.Write(sContent_, 0);//--Promot:序列化必须用Write方式，必须指定唯一ID
            oos.Write(lSendTime_, 1);

        }

        /// <summary>
        /// 重写ReadFrom接口
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Decodes the same two tags and replaces each field with the result.
            sContent_ = _is.Read(sContent_, 0, false);//--Promot:序列化必须用Read方式，必须指定唯一ID
            lSendTime_ = _is.Read(lSendTime_, 1, false);

        }


        /// <summary>
        /// 重写Display接口
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints both fields, labelled with their property names.
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(sContent_, "sContent");
            pd.Display(lSendTime_, "lSendTime");

        }
        #endregion
    }
}
