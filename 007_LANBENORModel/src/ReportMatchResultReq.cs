/*
 * Request made only of plain values, an int hit count, a name list string and an int success
 * value, under tags 0, 1 and 2. WriteTo, ReadFrom and Display walk the properties in the same
 * order.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportMatchResultReq : ProtocolStruct
    {
        public ReportMatchResultReq() { }
        #region 协议属性
        private int m_iHitNum;
        public int iHitNum
        {
            get { return m_iHitNum; }
            set { m_iHitNum = value; }
        }

        /// <summary>
        /// The name list is one string, not a collection; it starts as string.Empty and is encoded
        /// as a single string field.
        /// </summary>
        private string m_sNameList = string.Empty;
        public string sNameList
        {
            get { return m_sNameList; }
            set { m_sNameList = value; }
        }

        private int m_iSucc;
        public int iSucc
        {
            get { return m_iSucc; }
            set { m_iSucc = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iHitNum, 0);
            _os.Write(sNameList, 1);
            _os.Write(iSucc, 2);
        }

        /// <summary>
        /// Reads pass false as the third argument for each tag, matching the other structs here
        /// except ReqGetPoiListApi.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iHitNum = _is.Read(this.iHitNum, 0, false);
            this.sNameList = _is.Read(this.sNameList, 1, false);
            this.iSucc = _is.Read(this.iSucc, 2, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iHitNum, "iHitNum");
            _ds.Display(this.sNameList, "sNameList");
            _ds.Display(this.iSucc, "iSucc");
        }

        #endregion
    }
}
