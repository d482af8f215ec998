/*
 * Record made of a type code, a count of continuous days and a sort id, encoded under tags 0, 1
 * and 2. Besides WriteTo, ReadFrom and Display, GetSortValue turns the type and day count into a
 * ranking number. SetSortId stores that number in iSortid, which is the value written under tag 2.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 多空大师标签
    /// 对应服务器的LongShortTag结构
    /// </summary>
    public sealed class LongShortTag : ProtocolStruct
    {
        /// <summary>
        /// GetSortValue compares this against E_BULL_BEAR_SEC_TAG values, but it is stored and
        /// encoded as a plain int.
        /// </summary>
        private int m_iType;
        /// <summary>
        /// 类型
        /// </summary>		
        public int iType
        {
            get { return this.m_iType; }
            set { this.m_iType = value; }
        }

        private int m_iContinue;
        /// <summary>
        /// 连续天数
        /// </summary>		
        public int iContinue
        {
            get { return this.m_iContinue; }
            set { this.m_iContinue = value; }
        }

        /// <summary>
        /// Not computed on its own; it holds whatever was set or decoded until SetSortId overwrites
        /// it.
        /// </summary>
        private int m_iSortid;
        /// <summary>
        /// 排序用祛字段
        /// </summary>		
        public int iSortid
        {
            get { return this.m_iSortid; }
            set { this.m_iSortid = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.iType, 0);
            _os_.Write(this.iContinue, 1);
            _os_.Write(this.iSortid, 2);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_iType = _is.Read(this.iType, 0, false);
            this.m_iContinue = _is.Read(this.iContinue, 1, false);
            this.m_iSortid = _is.Read(this.iSortid, 2, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iType, "iType");
            _ds.Display(this.iContinue, "iContinue");
            _ds.Display(this.iSortid, "iSortid");
        }

        /// <summary>
        /// Gives each listed type a base from 990000 down to 870000 and subtracts iContinue. For
        /// example, a CONTINUE_BULL tag with iContinue 3 yields 939997, and with 10 yields 939990.
        /// While iContinue stays between 0 and 9999, each type's values stay inside its own
        /// 10000-wide band. Within one type, fewer days give a larger value.
        /// </summary>
        public int GetSortValue()
        {
            E_BULL_BEAR_SEC_TAG type;
            // Enum.TryParse accepts any integer string, so a number that is not a named value
            // still succeeds. It then matches no case and falls through to return 0.
            if (System.Enum.TryParse<E_BULL_BEAR_SEC_TAG>(this.iType.ToString(), out type))
            {
                switch (type)
                {
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_RG:
                        return 990000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_RED:
                        return 980000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_RED2BLUE:
                        return 970000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_BLUE:
                        return 960000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_BULL:
                        return 950000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BULL:
                        return 940000 - iContinue;
                    // The two PLUS types share one base, as do the two MINUS types below, so they
                    // get equal values for equal iContinue.
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_PLUS:
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_PC_CONTINUE_BULL_PLUS:
                        return 930000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_MINUS:
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_PC_CONTINUE_BULL_MINUS:
                        return 920000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_BEAR:
                        return 910000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BEAR:
                        return 900000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_DUO_KONG_SEC_COMB3_BUY:
                        return 880000 - iContinue;
                    case E_BULL_BEAR_SEC_TAG.E_DUO_KONG_SEC_COMB3_SELL:
                        return 870000 - iContinue;
                }
            }
            return 0;
        }

        /// <summary>
        /// Call after iType and iContinue are final, and before WriteTo, if the encoded iSortid
        /// should reflect them.
        /// </summary>
        public void SetSortId()
        {
            iSortid = GetSortValue();
        }

    }//End Class

}
