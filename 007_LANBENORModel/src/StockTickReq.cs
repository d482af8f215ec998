/*
 * Forms a tick query for one security: a code, an int start and end time, a count and an int
 * minimum and maximum volume. The six fields are encoded under tags 0 to 5 in the same order
 * ReadFrom decodes them, and Display lists them by property name.
 */
using System.Text;

using LANBENOR.Core.Protocol;   //--Promot:增加协议基类的引用
namespace LANBENOR.Model
{
    /// <summary>
    /// Sealed subclass of ProtocolStruct. It has no explicit constructor, so a new request has an
    /// empty code and every number at 0.
    /// </summary>
    public sealed class StockTickReq : ProtocolStruct//--Promot:继承协议基类
    {
        #region 变量
        private string sDtSecCode_ = string.Empty;   //--Promot:股票代码
        private int iStartTime_ = 0;//--Promot:开始时间
        private int iEndTime_ = 0;//--Promot:结束时间
        private int iCount_ = 0;//--Promot:获取数目
        private int iMinVol_ = 0;//--Promot:最小成交量
        /// <summary>
        /// Nothing in this class compares iStartTime_ with iEndTime_ or iMinVol_ with iMaxVol_, so
        /// the values are encoded exactly as they were set.
        /// </summary>
        private int iMaxVol_ = 0;//--Promot:最大成交量
        #endregion

        #region 属性
        public string sDtSecCode
        {
            get
            {
                return sDtSecCode_;
            }
            set
            {
                sDtSecCode_ = value;
            }
        }

        public int iStartTime
        {
            get
            {
                return iStartTime_;
            }
            set
            {
                iStartTime_ = value;
            }
        }
        public int iEndTime
        {
            get
            {
                return iEndTime_;
            }
            set
            {
                iEndTime_ = value;
            }
        }

        public int iCount
        {
            get
            {
                return iCount_;
            }
            set
            {
                iCount_ = value;
            }
        }

        public int iMinVol
        {
            get
            {
                return iMinVol_;
            }
            set
            {
                iMinVol_ = value;
            }
        }

        public int iMaxVol
        {
            get
            {
                return iMaxVol_;
            }
            set
            {
                iMaxVol_ = value;
            }
        }


        #endregion

        #region IPowerProtocol派生方法
        /// <summary>
        /// 重写WriteTo接口
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tag order 0 to 5 matches field order. A new field would take tag 6 in both this
            // method and ReadFrom.
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            oos.Write(sDtSecCode_, 0);//--Promot:序列化必须用Write方式，必须指定唯一ID
            oos.Write(iStartTime_, 1);
            oos.Write(iEndTime_, 2);
            oos.Write(iCount_, 3);
            oos.Write(iMinVol_, 4);
            oos.Write(iMaxVol_, 5);
        }

        /// <summary>
        /// 重写ReadFrom接口
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Decodes the six tags written by WriteTo and replaces each field with the result.
            // Every call passes false as the third argument.
            sDtSecCode_ = _is.Read(sDtSecCode_, 0, false);//--Promot:序列化必须用Read方式，必须指定唯一ID
            iStartTime_ = _is.Read(iStartTime_, 1, false);
            iEndTime_ = _is.Read(iEndTime_, 2, false);
            iCount_ = _is.Read(iCount_, 3, false);
            iMinVol_ = _is.Read(iMinVol_, 4, false);
            iMaxVol_ = _is.Read(iMaxVol_, 5, false);
        }


        /// <summary>
        /// 重写Display接口
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // Appends the six fields to _os through a ProtocolDisplayer built with _level, using
            // property names as labels.
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(sDtSecCode_, "sDtSecCode");
            pd.Display(iStartTime_, "iStartTime");
            pd.Display(iEndTime_, "iEndTime");
            pd.Display(iCount_, "iCount");
            pd.Display(iMinVol_, "iMinVol");
            pd.Display(iMaxVol_, "iMaxVol");

        }
        #endregion
    }
}
