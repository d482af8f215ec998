/*
 * Represents one security in a ranking: name, code, total years counted, years it rose, a rise
 * percentage and an average win chance, encoded as tags 0 to 5. ReadFrom reads the same six tags
 * in the same order, and Display prints them likewise. The first two fields are strings, the next
 * two ints and the last two floats.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 涨跌榜 股票项
	/// </summary>
    public sealed class HisTopSecItem : ProtocolStruct
    {

        public HisTopSecItem()
        {
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        public string sSecName
        {
            get
            {
                return m_sSecName;
            }
            set
            {
                m_sSecName = value;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return m_sDtSecCode;
            }
            set
            {
                m_sDtSecCode = value;
            }
        }

        /// <summary>
        /// 总年数
        /// </summary>
        public int iTotalYear
        {
            get
            {
                return m_iTotalYear;
            }
            set
            {
                // Stored as given; nothing checks that iUpYear stays between 0 and iTotalYear.
                m_iTotalYear = value;
            }
        }

        /// <summary>
        /// 上涨年数
        /// </summary>
        public int iUpYear
        {
            get
            {
                return m_iUpYear;
            }
            set
            {
                // For example, 7 here with iTotalYear at 10 means the security rose in 7 of the 10
                // years counted. This class computes no ratio from the two values.
                m_iUpYear = value;
            }
        }

        /// <summary>
        /// 涨幅
        /// </summary>
        public float fRisePct
        {
            get
            {
                return m_fRisePct;
            }
            set
            {
                // The value is not converted or scaled here; whatever float is decoded or assigned
                // is kept.
                m_fRisePct = value;
            }
        }

        /// <summary>
        /// 平均获胜概率百分比
        /// </summary>
        public float fRiseChance
        {
            get
            {
                return m_fRiseChance;
            }
            set
            {
                // Stored independently of fRisePct. Neither float is derived from the other or
                // from the year counts in this class.
                m_fRiseChance = value;
            }
        }

        /// <summary>
        /// 编码到ProtocolEncodeStream中
        /// </summary>
        /// <param name="es">stream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The strings go first at tags 0 and 1, then the two year counts at 2 and 3, then the
            // floats at 4 and 5. ReadFrom reads back the same tag sequence.
            _os.Write(sSecName, 0);

            _os.Write(sDtSecCode, 1);

            _os.Write(iTotalYear, 2);

            _os.Write(iUpYear, 3);

            _os.Write(fRisePct, 4);

            _os.Write(fRiseChance, 5);

        }

        /// <summary>
        /// 从ProtocolDecodeStream中解码
        /// </summary>
        /// <param name="_is">stream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            sSecName = _is.Read(sSecName, 0, false);

            sDtSecCode = _is.Read(sDtSecCode, 1, false);

            iTotalYear = _is.Read(iTotalYear, 2, false);

            iUpYear = _is.Read(iUpYear, 3, false);

            // Float reads pass the current value with the tag, the same way the int and string
            // reads do.
            fRisePct = _is.Read(fRisePct, 4, false);

            fRiseChance = _is.Read(fRiseChance, 5, false);

        }

        /// <summary>
        /// 对象序列化显示输出函数
		/// 将成员按照类json格式输出, 形如
		/// {
		///  member1:value1
		///  member2:{
		///          member2_1:value2_1
		///          ...}
		///  ...}
        /// </summary>
        /// <param name="_os">输出，显示结果到该输出流</param>
        /// <param name="_level">缩代，用于字符串前做对齐</param>
        /// <returns></returns>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sSecName, "sSecName");

            _ds.Display(sDtSecCode, "sDtSecCode");

            _ds.Display(iTotalYear, "iTotalYear");

            _ds.Display(iUpYear, "iUpYear");

            _ds.Display(fRisePct, "fRisePct");

            _ds.Display(fRiseChance, "fRiseChance");
        }

        private string m_sSecName = string.Empty;

        private string m_sDtSecCode = string.Empty;

        private int m_iTotalYear = 0;

        private int m_iUpYear = 0;

        /// <summary>
        /// Both floats start at 0, so an unset rise percentage and a real 0 look the same.
        /// </summary>
        private float m_fRisePct = 0;

        private float m_fRiseChance = 0;

    }
}
