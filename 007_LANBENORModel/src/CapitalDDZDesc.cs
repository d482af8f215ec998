/*
 * Holds one time point of fund flow split into four order-size tiers, each with an inflow and an
 * outflow amount, and moves it to and from a tagged protocol stream. WriteTo and ReadFrom walk the
 * same nine properties with the same tags, 2 through 10, so an object written by one can be filled
 * by the other. Display prints the nine values under their property names. Three helpers sum the
 * two largest tiers for inflow, outflow and net, and leave the middle and small tiers out.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资金流向Desc
    /// </summary>
    public sealed class CapitalDDZDesc: ProtocolStruct
    {
        /// <summary>
        /// 资金的时间点
        /// </summary>
        private long m_lTime;
        /// <summary>
        /// 超大单资金流入
        /// </summary>
        private float m_fSuperInAmt;
        /// <summary>
        /// 超大单资金流出
        /// </summary>
        private float m_fSuperOutAmt;
        /// <summary>
        /// 大单资金流入
        /// </summary>
        private float m_fBigInAmt;
        /// <summary>
        /// 大单资金流出
        /// </summary>
        private float m_fBigOutAmt;
        /// <summary>
        /// 中单资金流入
        /// </summary>
        private float m_fMidInAmt;
        /// <summary>
        /// 中单资金流出
        /// </summary>
        private float m_fMidOutAmt;
        /// <summary>
        /// 小单资金流入
        /// </summary>
        private float m_fSmallInAmt;
        /// <summary>
        /// 小单资金流出
        /// </summary>
        private float m_fSmallOutAmt;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDDZDesc()
        {
         
        }
        /// <summary>
        /// 资金的时间点
        /// </summary>
        public long lTime
        {
            // Every backing field here is a plain long or float with no initializer, so a fresh
            // object holds and writes zeros until the values are set or read.
            get { return m_lTime; }
            set { m_lTime = value; }
        }
        /// <summary>
        /// 超大单资金流入
        /// </summary>
        public float fSuperInAmt
        {
            get { return m_fSuperInAmt; }
            set { m_fSuperInAmt = value; }
        }
        /// <summary>
        /// 超大单资金流出
        /// </summary>
        public float fSuperOutAmt
        {
            get { return m_fSuperOutAmt; }
            set { m_fSuperOutAmt = value; }
        }
        /// <summary>
        /// 大单流入
        /// </summary>
        public float fBigInAmt
        {
            get { return m_fBigInAmt; }
            set { m_fBigInAmt = value; }
        }
        /// <summary>
        /// 大单流出
        /// </summary>
        public float fBigOutAmt
        {
            get { return m_fBigOutAmt; }
            set { m_fBigOutAmt = value; }
        }
        /// <summary>
        /// 中单流入
        /// </summary>
        public float fMidInAmt
        {
            get { return m_fMidInAmt; }
            set { m_fMidInAmt = value; }
        }
        /// <summary>
        /// 中单流出
        /// </summary>
        public float fMidOutAmt
        {
            get { return m_fMidOutAmt; }
            set { m_fMidOutAmt = value; }
        }


        /// <summary>
        /// 小单流入
        /// </summary>
        public float fSmallInAmt
        {
            get { return m_fSmallInAmt; }
            set { m_fSmallInAmt = value; }
        }
        /// <summary>
        /// 小单流出
        /// </summary>
        public float fSmallOutAmt
        {
            get { return m_fSmallOutAmt; }
            set { m_fSmallOutAmt = value; }
        }

        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags begin at 2 and rise in field order to 10, and no field uses 0 or 1. Each tag
            // here must match the one ReadFrom uses for the same property, or the value will not
            // come back into the same property after a round trip.
            _os.Write(lTime, 2);
            _os.Write(fSuperInAmt, 3);
            _os.Write(fSuperOutAmt, 4);
            _os.Write(fBigInAmt, 5);
            _os.Write(fBigOutAmt, 6);
            _os.Write(fMidInAmt, 7);
            _os.Write(fMidOutAmt, 8);
            _os.Write(fSmallInAmt, 9);
            _os.Write(fSmallOutAmt, 10);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Every read passes the property's current value with its tag and the same false flag,
            // and assigns the result back. The order and tags mirror WriteTo.
            lTime = _is.Read(lTime, 2, false);
            fSuperInAmt = _is.Read(fSuperInAmt, 3, false);
            fSuperOutAmt = _is.Read(fSuperOutAmt, 4, false);
            fBigInAmt = _is.Read(fBigInAmt, 5, false);
            fBigOutAmt = _is.Read(fBigOutAmt, 6, false);
            fMidInAmt = _is.Read(fMidInAmt, 7, false);
            fMidOutAmt = _is.Read(fMidOutAmt, 8, false);
            fSmallInAmt = _is.Read(fSmallInAmt, 9, false);
            fSmallOutAmt = _is.Read(fSmallOutAmt, 10, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            // The displayer is built on the caller's StringBuilder and level, and each value is
            // labelled with its property name in field order.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(lTime, "lTime");
            _ds.Display(fSuperInAmt, "fSuperInAmt");
            _ds.Display(fSuperOutAmt, "fSuperOutAmt");
            _ds.Display(fBigInAmt, "fBigInAmt");
            _ds.Display(fBigOutAmt, "fBigOutAmt");
            _ds.Display(fMidInAmt, "fMidInAmt");
            _ds.Display(fMidOutAmt, "fMidOutAmt");
            _ds.Display(fSmallInAmt, "fSmallInAmt");
            _ds.Display(fSmallOutAmt, "fSmallOutAmt");
        }

        /// <summary>
        /// 获取超大单和大单流入
        /// </summary>
        /// <returns></returns>
        public float GetSuperBigInAmt()
        {
            // Adds the super-large and large inflows as floats. For example, 120.5 and 30 give
            // 150.5. The middle and small tiers are not counted.
            return fSuperInAmt + fBigInAmt;
        }
        /// <summary>
        /// 获取超大单和大单流出
        /// </summary>
        /// <returns></returns>
        public float GetSuperBigOutAmt()
        {
            // The same sum for outflows: 40 and 10.5 give 50.5.
            return fSuperOutAmt + fBigOutAmt;
        }
        /// <summary>
        /// 获取超大单和大单净流入
        /// </summary>
        /// <returns></returns>
        public float GetDiffSupperBigAmt()
        {
            // Net of the two largest tiers, equal to GetSuperBigInAmt minus GetSuperBigOutAmt.
            // With the numbers above, 150.5 - 50.5 = 100. A negative result means those tiers had
            // more outflow than inflow.
            return (fSuperInAmt + fBigInAmt) - (fSuperOutAmt + fBigOutAmt);
        }
    };
}
