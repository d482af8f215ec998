/*
 * Holds one time point of fund flow: a numeric inflow and outflow for each of four tiers, plus
 * eight string properties named after those eight amounts. WriteTo sends the time under tag 0, the
 * eight floats under tags 1 to 8 and the eight strings under tags 9 to 16. Each string is in the
 * same tier order as its float. ReadFrom restores all seventeen properties from the same tags, and
 * Display prints them by name in that order. No member derives one value from another.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资金流向
    /// </summary>
    public sealed class CapitalFlow: ProtocolStruct
    {
        /// <summary>
        /// 时间
        /// </summary>
        private long m_lTime;
        /// <summary>
        /// 超大单流入
        /// </summary>
        private float m_fSuperin;
        /// <summary>
        /// 超大单流出
        /// </summary>
        private float m_fSuperout;
        /// <summary>
        /// 大单流入
        /// </summary>
        private float m_fBigin;
        /// <summary>
        /// 大单流出
        /// </summary>
        private float m_fBigout;
        /// <summary>
        /// 中单流入
        /// </summary>
        private float m_fMidin;
        /// <summary>
        /// 中单流出
        /// </summary>
        private float m_fMidout;
        /// <summary>
        /// 小单流入
        /// </summary>
        private float m_fSmallin;
        /// <summary>
        /// 小单流出
        /// </summary>
        private float m_fSmallout;
        /// <summary>
        /// 超大单流入数据
        /// </summary>
        private string m_sSuperin = string.Empty;
        /// <summary>
        /// 超大单流出数据
        /// </summary>
        private string m_sSuperout = string.Empty;
        /// <summary>
        /// 大单流入数据
        /// </summary>
        private string m_sBigin = string.Empty;
        /// <summary>
        /// 大单流出数据
        /// </summary>
        private string m_sBigout = string.Empty;
        /// <summary>
        /// 中单流入数据
        /// </summary>
        private string m_sMidin = string.Empty;
        /// <summary>
        /// 中单流出数据
        /// </summary>
        private string m_sMidout = string.Empty;
        /// <summary>
        /// 小单流入数据
        /// </summary>
        private string m_sSmallin = string.Empty;
        /// <summary>
        /// 小单流出数据
        /// </summary>
        private string m_sSmallout = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CapitalFlow()
        {
        }
        /// <summary>
        /// 时间
        /// </summary>
        public long lTime
        {
            // lTime is a long written under tag 0. CapitalDDZDesc puts its lTime at tag 2, so the
            // two layouts do not line up tag for tag.
            get { return m_lTime; }
            set { m_lTime = value; }
        }
        /// <summary>
        /// 超大单流入
        /// </summary>
        public float fSuperin
        {
            // The eight float fields start at 0 until set or read.
            get { return m_fSuperin; }
            set { m_fSuperin = value; }
        }
        /// <summary>
        /// 超大单流出
        /// </summary>
        public float fSuperout
        {
            get { return m_fSuperout; }
            set { m_fSuperout = value; }
        }
        /// <summary>
        /// 大单流入
        /// </summary>
        public float fBigin
        {
            get { return m_fBigin; }
            set { m_fBigin = value; }
        }
        /// <summary>
        /// 大单流出
        /// </summary>
        public float fBigout
        {
            get { return m_fBigout; }
            set { m_fBigout = value; }
        }
        /// <summary>
        /// 中单流入
        /// </summary>
        public float fMidin
        {
            get { return m_fMidin; }
            set { m_fMidin = value; }
        }
        /// <summary>
        /// 中单流出
        /// </summary>
        public float fMidout
        {
            get { return m_fMidout; }
            set { m_fMidout = value; }
        }
        /// <summary>
        /// 小单流入
        /// </summary>
        public float fSmallin
        {
            get { return m_fSmallin; }
            set { m_fSmallin = value; }
        }
        /// <summary>
        /// 小单流出
        /// </summary>
        public float fSmallout
        {
            get { return m_fSmallout; }
            set { m_fSmallout = value; }
        }
        /// <summary>
        /// 超大单流入数据
        /// </summary>
        public string sSuperin
        {
            // The eight strings start as string.Empty, so a fresh object writes empty strings
            // under tags 9 to 16, not null. Nothing here keeps a string in step with its float, so
            // sSuperin and fSuperin can disagree.
            get { return m_sSuperin; }
            set { m_sSuperin = value; }
        }
        /// <summary>
        /// 超大单流出数据
        /// </summary>
        public string sSuperout
        {
            get { return m_sSuperout; }
            set { m_sSuperout = value; }
        }
        /// <summary>
        /// 大单流入数据
        /// </summary>
        public string sBigin
        {
            get { return m_sBigin; }
            set { m_sBigin = value; }
        }
        /// <summary>
        /// 大单流出数据
        /// </summary>
        public string sBigout
        {
            get { return m_sBigout; }
            set { m_sBigout = value; }
        }
        /// <summary>
        /// 中单流入数据
        /// </summary>
        public string sMidin
        {
            get { return m_sMidin; }
            set { m_sMidin = value; }
        }
        /// <summary>
        /// 中单流出数据
        /// </summary>
        public string sMidout
        {
            get { return m_sMidout; }
            set { m_sMidout = value; }
        }
        /// <summary>
        /// 小单流入数据
        /// </summary>
        public string sSmallin
        {
            get { return m_sSmallin; }
            set { m_sSmallin = value; }
        }
        /// <summary>
        /// 小单流出数据
        /// </summary>
        public string sSmallout
        {
            get { return m_sSmallout; }
            set { m_sSmallout = value; }
        }
        /// <summary>
        /// 序列化
        /// 类的成员在里面串行化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag layout: 0 is the time. Tags 1 to 8 are the floats in the order super in, super
            // out, big in, big out, mid in, mid out, small in, small out. Tags 9 to 16 are the
            // strings in that same order. For example, sBigout at tag 12 sits eight tags after
            // fBigout at tag 4.
            _os.Write(lTime, 0);
            _os.Write(fSuperin, 1);
            _os.Write(fSuperout, 2);
            _os.Write(fBigin, 3);
            _os.Write(fBigout, 4);
            _os.Write(fMidin, 5);
            _os.Write(fMidout, 6);
            _os.Write(fSmallin, 7);
            _os.Write(fSmallout, 8);
            // String tags start right after the last float tag. Any new property must take an
            // unused tag, here and in ReadFrom.
            _os.Write(sSuperin, 9);
            _os.Write(sSuperout, 10);
            _os.Write(sBigin, 11);
            _os.Write(sBigout, 12);
            _os.Write(sMidin, 13);
            _os.Write(sMidout, 14);
            _os.Write(sSmallin, 15);
            _os.Write(sSmallout, 16);
        }

        /// <summary>
        /// 反序列化
        /// 类的成员在分发成员流串行化后依次赋值
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads mirror WriteTo tag for tag. Each passes the current value and false, and
            // stores the result back into the property.
            lTime = _is.Read(lTime, 0, false);
            fSuperin = _is.Read(fSuperin, 1, false);
            fSuperout = _is.Read(fSuperout, 2, false);
            fBigin = _is.Read(fBigin, 3, false);
            fBigout = _is.Read(fBigout, 4, false);
            fMidin = _is.Read(fMidin, 5, false);
            fMidout = _is.Read(fMidout, 6, false);
            fSmallin = _is.Read(fSmallin, 7, false);
            fSmallout = _is.Read(fSmallout, 8, false);
            // The string reads pass the current string, which is string.Empty rather than null on
            // a fresh object.
            sSuperin = _is.Read(sSuperin, 9, false);
            sSuperout = _is.Read(sSuperout, 10, false);
            sBigin = _is.Read(sBigin, 11, false);
            sBigout = _is.Read(sBigout, 12, false);
            sMidin = _is.Read(sMidin, 13, false);
            sMidout = _is.Read(sMidout, 14, false);
            sSmallin = _is.Read(sSmallin, 15, false);
            sSmallout = _is.Read(sSmallout, 16, false);
        }

        /// <summary>
        /// 输出到缓冲区
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Display order is the tag order, so the output lists the time, then all the floats,
            // then all the strings.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(lTime, "lTime");
            _ds.Display(fSuperin, "fSuperin");
            _ds.Display(fSuperout, "fSuperout");
            _ds.Display(fBigin, "fBigin");
            _ds.Display(fBigout, "fBigout");
            _ds.Display(fMidin, "fMidin");
            _ds.Display(fMidout, "fMidout");
            _ds.Display(fSmallin, "fSmallin");
            _ds.Display(fSmallout, "fSmallout");
            _ds.Display(sSuperin, "sSuperin");
            _ds.Display(sSuperout, "sSuperout");
            _ds.Display(sBigin, "sBigin");
            _ds.Display(sBigout, "sBigout");
            _ds.Display(sMidin, "sMidin");
            _ds.Display(sMidout, "sMidout");
            _ds.Display(sSmallin, "sSmallin");
            _ds.Display(sSmallout, "sSmallout");
        }
    };
}
