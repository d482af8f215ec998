/*
 * Describes one security's fund-movement row. It holds the code and name, latest price, change
 * rate and change value, then twelve further float figures, a status number and a nested SecAttr.
 * WriteTo encodes the nineteen properties with tags 0 through 18 in declaration order, ReadFrom
 * restores them from the same tags, and Display prints each under its property name. The nested
 * SecAttr is written as an object under tag 18. It is read back with a generic Read<SecAttr> call
 * instead of by passing its current value.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资金动向Desc
    /// </summary>
    public sealed class CapitalDetailDesc: ProtocolStruct
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        private string m_sDtSecCode = string.Empty;
        /// <summary>
        /// 证券名称
        /// </summary>
        private string m_sSecName = string.Empty;
        /// <summary>
        /// 最新价
        /// </summary>
        private float m_fNow;
        /// <summary>
        /// 涨跌幅
        /// </summary>
        private float m_fChangeRate;
        /// <summary>
        /// 涨跌额
        /// </summary>
        private float m_fChangeValue;
        /// <summary>
        /// 真金流入
        /// </summary>
        private float m_fZljlr;
        /// <summary>
        /// 真金占比
        /// </summary>
        private float m_fZljzb;
        /// <summary>
        /// 散户流入
        /// </summary>
        private float m_fShjlr;
        /// <summary>
        /// 散户占比
        /// </summary>
        private float m_fShjzb;
        /// <summary>
        /// 超大单净流入
        /// </summary>
        private float m_fCddjlr;
        /// <summary>
        /// 超大单净占比
        /// </summary>
        private float m_fCddjzb;
        /// <summary>
        /// 大单净流入
        /// </summary>
        private float m_fDdjlr;
        /// <summary>
        /// 大单净占比
        /// </summary>
        private float m_fDdjzb;
        /// <summary>
        /// 中单净流入
        /// </summary>
        private float m_fZdjlr;
        /// <summary>
        /// 中单净占比
        /// </summary>
        private float m_fZdjzb;
        /// <summary>
        /// 小单净流入
        /// </summary>
        private float m_fXdjlr;
        /// <summary>
        /// 小单净占比
        /// </summary>
        private float m_fXdjzb;
        /// <summary>
        /// 证券状态
        /// </summary>
        private int m_eSecStatus;
        /// <summary>
        /// 证券属性
        /// </summary>
        private SecAttr m_stSecAttr;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalDetailDesc()
        {
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string sDtSecCode
        {
            // Code and name both start as string.Empty, so a fresh row writes empty strings at
            // tags 0 and 1 rather than null.
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }
        /// <summary>
        /// 证券名称
        /// </summary>
        public string sSecName
        {
            get { return m_sSecName; }
            set { m_sSecName = value; }
        }
        /// <summary>
        /// 最新价
        /// </summary>
        public float fNow
        {
            // All fifteen float fields start at 0 until set or read.
            get { return m_fNow; }
            set { m_fNow = value; }
        }
        /// <summary>
        /// 涨跌幅
        /// </summary>
        public float fChangeRate
        {
            // fChangeRate and fChangeValue are stored as given. Nothing here derives one from the
            // other or from fNow.
            get { return m_fChangeRate; }
            set { m_fChangeRate = value; }
        }
        /// <summary>
        /// 涨跌额
        /// </summary>
        public float fChangeValue
        {
            get { return m_fChangeValue; }
            set { m_fChangeValue = value; }
        }
        /// <summary>
        /// 真金流入
        /// </summary>
        public float fZljlr
        {
            // From here the floats are written on consecutive tags in twos: 5 and 6, 7 and 8, 9
            // and 10, 11 and 12, 13 and 14, 15 and 16.
            get { return m_fZljlr; }
            set { m_fZljlr = value; }
        }
        /// <summary>
        /// 真金占比
        /// </summary>
        public float fZljzb
        {
            get { return m_fZljzb; }
            set { m_fZljzb = value; }
        }
        /// <summary>
        /// 散户流入
        /// </summary>
        public float fShjlr
        {
            get { return m_fShjlr; }
            set { m_fShjlr = value; }
        }
        /// <summary>
        /// 散户占比
        /// </summary>
        public float fShjzb
        {
            get { return m_fShjzb; }
            set { m_fShjzb = value; }
        }
        /// <summary>
        /// 超大单净流入
        /// </summary>
        public float fCddjlr
        {
            get { return m_fCddjlr; }
            set { m_fCddjlr = value; }
        }
        /// <summary>
        /// 超大单净占比
        /// </summary>
        public float fCddjzb
        {
            get { return m_fCddjzb; }
            set { m_fCddjzb = value; }
        }
        /// <summary>
        /// 大单净流入
        /// </summary>
        public float fDdjlr
        {
            get { return m_fDdjlr; }
            set { m_fDdjlr = value; }
        }
        /// <summary>
        /// 大单净占比
        /// </summary>
        public float fDdjzb
        {
            get { return m_fDdjzb; }
            set { m_fDdjzb = value; }
        }
        /// <summary>
        /// 中单净流入
        /// </summary>
        public float fZdjlr
        {
            get { return m_fZdjlr; }
            set { m_fZdjlr = value; }
        }
        /// <summary>
        /// 中单净占比
        /// </summary>
        public float fZdjzb
        {
            get { return m_fZdjzb; }
            set { m_fZdjzb = value; }
        }
        /// <summary>
        /// 小单净流入
        /// </summary>
        public float fXdjlr
        {
            get { return m_fXdjlr; }
            set { m_fXdjlr = value; }
        }
        /// <summary>
        /// 小单净占比
        /// </summary>
        public float fXdjzb
        {
            get { return m_fXdjzb; }
            set { m_fXdjzb = value; }
        }
        /// <summary>
        /// 证券状态
        /// </summary>
        public int eSecStatus
        {
            // eSecStatus is a plain int with no range check here, so any value set is written
            // under tag 17 as it is.
            get { return m_eSecStatus; }
            set { m_eSecStatus = value; }
        }
        /// <summary>
        /// 证券属性
        /// </summary>
        public SecAttr stSecAttr
        {
            // stSecAttr has no initializer and is null until set or read. The setter stores the
            // reference it is given.
            get { return m_stSecAttr; }
            set { m_stSecAttr = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Each tag equals the property's position in the list, 0 to 18. The tags are literal
            // numbers, so a new property needs a new tag here and the same tag in ReadFrom.
            // Renumbering an existing tag changes which property a stored or received value lands
            // in.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(fNow, 2);
            _os.Write(fChangeRate, 3);
            _os.Write(fChangeValue, 4);
            _os.Write(fZljlr, 5);
            _os.Write(fZljzb, 6);
            _os.Write(fShjlr, 7);
            _os.Write(fShjzb, 8);
            _os.Write(fCddjlr, 9);
            _os.Write(fCddjzb, 10);
            _os.Write(fDdjlr, 11);
            _os.Write(fDdjzb, 12);
            _os.Write(fZdjlr, 13);
            _os.Write(fZdjzb, 14);
            _os.Write(fXdjlr, 15);
            _os.Write(fXdjzb, 16);
            _os.Write(eSecStatus, 17);
            // stSecAttr goes last, under tag 18, as a nested structure.
            _os.Write(stSecAttr, 18);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads mirror WriteTo tag for tag. Each passes the current value and the same false
            // flag, and assigns the result back to the property.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fNow = _is.Read(fNow, 2, false);
            fChangeRate = _is.Read(fChangeRate, 3, false);
            fChangeValue = _is.Read(fChangeValue, 4, false);
            fZljlr = _is.Read(fZljlr, 5, false);
            fZljzb = _is.Read(fZljzb, 6, false);
            fShjlr = _is.Read(fShjlr, 7, false);
            fShjzb = _is.Read(fShjzb, 8, false);
            fCddjlr = _is.Read(fCddjlr, 9, false);
            fCddjzb = _is.Read(fCddjzb, 10, false);
            fDdjlr = _is.Read(fDdjlr, 11, false);
            fDdjzb = _is.Read(fDdjzb, 12, false);
            fZdjlr = _is.Read(fZdjlr, 13, false);
            fZdjzb = _is.Read(fZdjzb, 14, false);
            fXdjlr = _is.Read(fXdjlr, 15, false);
            fXdjzb = _is.Read(fXdjzb, 16, false);
            eSecStatus = _is.Read(eSecStatus, 17, false);
            // Unlike the other reads, this one uses the generic overload with only the tag and
            // flag, so the current stSecAttr is not passed in.
            stSecAttr = _is.Read<SecAttr>(18, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints in the same order as the tags, with stSecAttr last, handed to the displayer
            // as an object.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(fNow, "fNow");
            _ds.Display(fChangeRate, "fChangeRate");
            _ds.Display(fChangeValue, "fChangeValue");
            _ds.Display(fZljlr, "fZljlr");
            _ds.Display(fZljzb, "fZljzb");
            _ds.Display(fShjlr, "fShjlr");
            _ds.Display(fShjzb, "fShjzb");
            _ds.Display(fCddjlr, "fCddjlr");
            _ds.Display(fCddjzb, "fCddjzb");
            _ds.Display(fDdjlr, "fDdjlr");
            _ds.Display(fDdjzb, "fDdjzb");
            _ds.Display(fZdjlr, "fZdjlr");
            _ds.Display(fZdjzb, "fZdjzb");
            _ds.Display(fXdjlr, "fXdjlr");
            _ds.Display(fXdjzb, "fXdjzb");
            _ds.Display(eSecStatus, "eSecStatus");
            _ds.Display(stSecAttr, "stSecAttr");
        }
    };
}
