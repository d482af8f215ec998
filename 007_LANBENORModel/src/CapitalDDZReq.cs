/*
 * Carries the parameters of a fund-flow request: a security code, a start index, a count, a
 * byte-array id and a numeric data type. WriteTo encodes them with tags 1 through 5, and ReadFrom
 * reads the same tags back in the same order. Display lists the five values by name.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资金流向Req
    /// </summary>
    public sealed class CapitalDDZReq : ProtocolStruct
    {
        /// <summary>
        /// 起始序号
        /// </summary>
        private int m_iStartxh;
        /// <summary>
        /// 请求个数
        /// </summary>
        private int m_iNum;
        /// <summary>
        /// 证券代码
        /// </summary>
        private string m_sDtSecCode = string.Empty;
        /// <summary>
        /// 请求guid
        /// </summary>
        private byte[] m_vGuid;
        /// <summary>
        /// 数据类型
        /// </summary>
        private int m_eCapitalDDZType = 1;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDDZReq()
        {
        }
        /// <summary>
        /// 起始序号
        /// </summary>
        public int iStartxh
        {
            // iStartxh and iNum start at 0 and are sent as given. This class does not check that
            // the start is non-negative or that the count is positive.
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
        /// 证券代码
        /// </summary>
        public string sDtSecCode
        {
            // The code starts as string.Empty rather than null, so a request built without setting
            // it writes an empty string under tag 3.
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }
        /// <summary>
        /// 请求guid
        /// </summary>
        public byte[] vGuid
        {
            // vGuid has no initializer and stays null until set or read. The setter stores the
            // caller's array reference, so later changes to that array show through this property.
            get { return m_vGuid; }
            set { m_vGuid = value; }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public int eCapitalDDZType
        {
            // The backing field starts at 1, not 0, so a request that never sets it still sends 1
            // under tag 5.
            get { return m_eCapitalDDZType; }
            set { m_eCapitalDDZType = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags start at 1 here, not 0. Each property must keep the same tag in ReadFrom.
            _os.Write(iStartxh, 1);
            _os.Write(iNum, 2);
            _os.Write(sDtSecCode, 3);
            _os.Write(vGuid, 4);
            _os.Write(eCapitalDDZType, 5);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current value, its tag and false, and stores the result back
            // into the property.
            iStartxh = _is.Read(iStartxh, 1, false);
            iNum = _is.Read(iNum, 2, false);
            sDtSecCode = _is.Read(sDtSecCode, 3, false);
            vGuid = _is.Read(vGuid, 4, false);
            eCapitalDDZType = _is.Read(eCapitalDDZType, 5, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Display order matches the tag order, 1 to 5.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iStartxh, "iStartxh");
            _ds.Display(iNum, "iNum");
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(vGuid, "vGuid");
            _ds.Display(eCapitalDDZType, "eCapitalDDZType");
        }
    };
}
