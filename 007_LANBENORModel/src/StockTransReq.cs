/*
 * Forms a request for one security's trade records around a tick time: a code, an int tick time, a
 * count and a direction. WriteTo and ReadFrom use tags 0, 1, 3 and 4, and Display prints the four
 * fields by property name.
 */
using System.Text;

using LANBENOR.Core.Protocol;   //--Promot:增加协议基类的引用
namespace LANBENOR.Model
{
    /// <summary>
    /// Sealed subclass of ProtocolStruct with no explicit constructor, so the code starts empty and
    /// the three ints start at 0.
    /// </summary>
    public sealed class StockTransReq : ProtocolStruct//--Promot:继承协议基类
    {
        #region 变量
        private string sDtSecCode_ = string.Empty;   //--Promot:股票代码
        private int iTickTime_ = 0;//--Promot:Tick时间
        private int iCount_ = 0;//--Promot:获取数目
        private int iDirection_ = 0;//--Promot:0:逆向 1:顺序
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

        public int iTickTime
        {
            get
            {
                return iTickTime_;
            }
            set
            {
                iTickTime_ = value;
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

        public int iDirection
        {
            get
            {
                return iDirection_;
            }
            set
            {
                iDirection_ = value;
            }
        }

        #endregion

        #region IPowerProtocol派生方法
        /// <summary>
        /// 重写WriteTo接口
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            oos.Write(sDtSecCode_, 0);//--Promot:序列化必须用Write方式，必须指定唯一ID
            oos.Write(iTickTime_, 1);
            // Tag 2 is skipped: iCount_ goes under 3 and iDirection_ under 4. ReadFrom uses the
            // same numbers, and renumbering only one side would stop these values from being
            // matched.
            oos.Write(iCount_, 3);
            oos.Write(iDirection_, 4);

        }

        /// <summary>
        /// 重写ReadFrom接口
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode_ = _is.Read(sDtSecCode_, 0, false);//--Promot:序列化必须用Read方式，必须指定唯一ID
            iTickTime_ = _is.Read(iTickTime_, 1, false);
            // Reads tags 3 and 4 to match the gap at 2 in WriteTo.
            iCount_ = _is.Read(iCount_, 3, false);
            iDirection_ = _is.Read(iDirection_, 4, false);
        }


        /// <summary>
        /// 重写Display接口
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the four fields in tag order. The gap in tag numbers has no effect here.
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(sDtSecCode_, "sDtSecCode");
            pd.Display(iTickTime_, "iTickTime");
            pd.Display(iCount_, "iCount");
            pd.Display(iDirection_, "iDirection");

        }
        #endregion
    }
}
