/*
 * Wraps a single list of strings as tag 0, with matching WriteTo, ReadFrom and Display.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;   //--Promot:增加协议基类的引用
namespace LANBENOR.Model
{
    public sealed class StocksUpdownsReq : ProtocolStruct//--Promot:继承协议基类
    {
        /// <summary>
        /// No initializer, so the list is null until it is assigned or read.
        /// </summary>
        private List<string> vtDtSecCode_;

        public List<string> vtDtSecCode
        {
            get
            {
                return vtDtSecCode_;
            }

            set
            {
                vtDtSecCode_ = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            // The whole list is handed to Write as the only field, under tag 0.
            oos.Write(vtDtSecCode_, 0); //--Promot:序列化必须用Write方式，必须指定唯一ID
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces the list with the decoded value for tag 0.
            vtDtSecCode_ = _is.Read(vtDtSecCode_, 0, false); //--Promot:序列化必须用Read方式，必须指定唯一ID
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(vtDtSecCode_, "vtDtSecCode");
        }
    }
}
