/*
 * Carries a fund-flow request for one security code, with a period, a start index, a count and a
 * byte-array id, encoded with tags 0 through 4. ReadFrom reads the same five tags back, and
 * Display lists them by name.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资金流向Req
    /// </summary>
    public sealed class CapitalFlowReq: ProtocolStruct
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        private string m_sDtSecCode = string.Empty;
        /// <summary>
        /// 时间段
        /// </summary>
        private int m_iPeriod;
        /// <summary>
        /// 起始序号
        /// </summary>
        private int m_iStartxh;
        /// <summary>
        /// 请求个数
        /// </summary>
        private int m_iNum;
        /// <summary>
        /// 请求guid
        /// </summary>
        private byte[] m_vGuid;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalFlowReq()
        {
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string sDtSecCode
        {
            // The code starts as string.Empty, so a request that never sets it writes an empty
            // string at tag 0.
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }
        /// <summary>
        /// 时间段
        /// </summary>
        public int iPeriod
        {
            // iPeriod is a plain int, 0 unless set. Its values are not checked or mapped here.
            get { return m_iPeriod; }
            set { m_iPeriod = value; }
        }
        /// <summary>
        /// 起始序号
        /// </summary>
        public int iStartxh
        {
            // iStartxh and iNum are sent as given, with no check that they fall in any range.
            get { return m_iStartxh; }
            set { m_iStartxh = value; }
        }
        /// <summary>
        /// 请求个数
        /// </summary>
        public int iNum
        {
            get { return m_iNum; }
            set { m_iNum = value; }
        }
        /// <summary>
        /// 请求guid
        /// </summary>
        public byte[] vGuid
        {
            // vGuid stays null until set or read. The setter keeps the caller's array by
            // reference.
            get { return m_vGuid; }
            set { m_vGuid = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Each tag here must equal the one ReadFrom uses for the same property.
            _os.Write(sDtSecCode, 0);
            _os.Write(iPeriod, 1);
            _os.Write(iStartxh, 2);
            _os.Write(iNum, 3);
            _os.Write(vGuid, 4);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads follow WriteTo's order and tags, passing the current value and false each
            // time.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            iPeriod = _is.Read(iPeriod, 1, false);
            iStartxh = _is.Read(iStartxh, 2, false);
            iNum = _is.Read(iNum, 3, false);
            vGuid = _is.Read(vGuid, 4, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Output order matches the tag order, 0 to 4.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(iPeriod, "iPeriod");
            _ds.Display(iStartxh, "iStartxh");
            _ds.Display(iNum, "iNum");
            _ds.Display(vGuid, "vGuid");
        }
    };
}
