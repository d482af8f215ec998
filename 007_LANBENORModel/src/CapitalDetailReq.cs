/*
 * Holds the parameters of a fund-movement list request: a set type, a type code, a start index, a
 * count, a sort type, a data type and a byte-array id. WriteTo encodes the seven properties with
 * tags 0 through 6, and ReadFrom reads the same tags back in the same order. Display lists them by
 * name.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资金动向Req
    /// </summary>
    public sealed class CapitalDetailReq: ProtocolStruct
    {
        /// <summary>
        /// 设置类型
        /// LANBENOR::EnumSetType
        /// </summary>
        private int m_eSetType;
        /// <summary>
        /// 品种类型
        /// </summary>
        private int m_iColype;
        /// <summary>
        /// 起始序号
        /// </summary>
        private int m_iStartxh;
        /// <summary>
        /// 请求个数
        /// </summary>
        private int m_iNum;
        /// <summary>
        /// 排序方式
        /// </summary>
        private int m_eSortType;
        /// <summary>
        /// 数据类型
        /// </summary>
        private int m_eDataType;
        /// <summary>
        /// 请求guid
        /// </summary>
        private byte[] m_vGuid;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDetailReq()
        {
        }
        /// <summary>
        /// 设置类型
        /// LANBENOR::EnumSetType
        /// </summary>
        public int eSetType
        {
            // eSetType, like the other int fields, starts at 0 and is not range-checked here, so
            // any int that is set is sent as it is under tag 0.
            get { return m_eSetType; }
            set { m_eSetType = value; }
        }
        /// <summary>
        /// 品种类型
        /// </summary>
        public int iColype
        {
            // iColype is passed through unchanged under tag 1. Its values are not mapped or
            // validated in this class.
            get { return m_iColype; }
            set { m_iColype = value; }
        }
        /// <summary>
        /// 起始序号
        /// </summary>
        public int iStartxh
        {
            // iStartxh and iNum are sent as given. This class does not check that the start is
            // non-negative or that the count is positive.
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
        /// 排序方式
        /// </summary>
        public int eSortType
        {
            // eSortType and eDataType are plain ints, 0 unless set, and are sent under tags 4 and
            // 5 without any check.
            get { return m_eSortType; }
            set { m_eSortType = value; }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public int eDataType
        {
            get { return m_eDataType; }
            set { m_eDataType = value; }
        }
        /// <summary>
        /// 请求guid
        /// </summary>
        public byte[] vGuid
        {
            // vGuid has no initializer and stays null until set or read. The setter keeps the
            // caller's array reference, so later changes to that array show through this property.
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
            // Tags follow property order from 0. Each must stay equal to the tag ReadFrom uses for
            // the same property.
            _os.Write(eSetType, 0);
            _os.Write(iColype, 1);
            _os.Write(iStartxh, 2);
            _os.Write(iNum, 3);
            _os.Write(eSortType, 4);
            _os.Write(eDataType, 5);
            _os.Write(vGuid, 6);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current value with its tag and false, and stores the result
            // back.
            eSetType = _is.Read(eSetType, 0, false);
            iColype = _is.Read(iColype, 1, false);
            iStartxh = _is.Read(iStartxh, 2, false);
            iNum = _is.Read(iNum, 3, false);
            eSortType = _is.Read(eSortType, 4, false);
            eDataType = _is.Read(eDataType, 5, false);
            vGuid = _is.Read(vGuid, 6, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Output order matches the tag order, 0 to 6.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eSetType, "eSetType");
            _ds.Display(iColype, "iColype");
            _ds.Display(iStartxh, "iStartxh");
            _ds.Display(iNum, "iNum");
            _ds.Display(eSortType, "eSortType");
            _ds.Display(eDataType, "eDataType");
            _ds.Display(vGuid, "vGuid");
        }
    };
}
