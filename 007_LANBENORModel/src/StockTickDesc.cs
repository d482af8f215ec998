/*
 * Holds one tick record as eight numeric fields: an int time, a float price, a long volume and
 * five int counters or indexes. Each field is written and read under tags 0 to 7 in declaration
 * order and displayed under its property name. StockTickRsp carries a list of these records.
 */
using System.Text;

using LANBENOR.Core.Protocol;   //--Promot:增加协议基类的引用
namespace LANBENOR.Model
{
    /// <summary>
    /// Sealed subclass of ProtocolStruct with only the default constructor, so the field
    /// initializers below set every starting value.
    /// </summary>
    public sealed class StockTickDesc : ProtocolStruct//--Promot:继承协议基类
    {
        #region 变量
        private int iTime_ = 0;
        /// <summary>
        /// The price is a float and the volume a long. Write and Read are called with each field's
        /// own type, so changing a field's type here changes which overload handles that tag.
        /// </summary>
        private float fNow_ = 0;
        private long lNowVolume_ = 0;
        private int iInOut_ = 0;
        private int iNumtrades_ = 0;
        private int iRealNumtrades_ = 0;
        /// <summary>
        /// Both trade indexes start at -1 instead of 0. An instance that is never assigned or read
        /// still sends -1 for tags 6 and 7 and shows -1 in Display.
        /// </summary>
        private int iBeginTradeIndex_ = -1;
        private int iEndTradeIndex_ = -1;
        #endregion

        #region 属性

        public int iTime
        {
            get
            {
                return iTime_;
            }
            set
            {
                iTime_ = value;
            }
        }

        public float fNow
        {
            get
            {
                return fNow_;
            }
            set
            {
                fNow_ = value;
            }
        }
        public long lNowVolume
        {
            get
            {
                return lNowVolume_;
            }
            set
            {
                lNowVolume_ = value;
            }
        }
        public int iInOut
        {
            get
            {
                return iInOut_;
            }
            set
            {
                iInOut_ = value;
            }
        }
        public int iNumtrades
        {
            get
            {
                return iNumtrades_;
            }
            set
            {
                iNumtrades_ = value;
            }
        }
        public int iRealNumtrades
        {
            get
            {
                return iRealNumtrades_;
            }
            set
            {
                iRealNumtrades_ = value;
            }
        }
        public int iBeginTradeIndex
        {
            get
            {
                return iBeginTradeIndex_;
            }
            set
            {
                iBeginTradeIndex_ = value;
            }
        }
        public int iEndTradeIndex
        {
            get
            {
                return iEndTradeIndex_;
            }
            set
            {
                iEndTradeIndex_ = value;
            }
        }

        #endregion

        #region IPowerProtocol派生方法
        /// <summary>
        /// 重写WriteTo接口
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Encodes through a new ProtocolEncodeStream built over es. Tags follow declaration
            // order, so a new field would take tag 8 here and in ReadFrom.
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            oos.Write(iTime_, 0);//--Promot:序列化必须用Write方式，必须指定唯一ID
            oos.Write(fNow_, 1);
            oos.Write(lNowVolume_, 2);
            oos.Write(iInOut_, 3);
            oos.Write(iNumtrades_, 4);
            oos.Write(iRealNumtrades_, 5);
            oos.Write(iBeginTradeIndex_, 6);
            oos.Write(iEndTradeIndex_, 7);
        }

        /// <summary>
        /// 重写ReadFrom接口
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is passed the field's current value. On a freshly built instance that
            // means -1 for tags 6 and 7 and 0 for the other six.
            iTime_ = _is.Read(iTime_, 0, false);//--Promot:序列化必须用Read方式，必须指定唯一ID
            fNow_ = _is.Read(fNow_, 1, false);
            lNowVolume_ = _is.Read(lNowVolume_, 2, false);
            iInOut_ = _is.Read(iInOut_, 3, false);
            iNumtrades_ = _is.Read(iNumtrades_, 4, false);
            iRealNumtrades_ = _is.Read(iRealNumtrades_, 5, false);
            iBeginTradeIndex_ = _is.Read(iBeginTradeIndex_, 6, false);
            iEndTradeIndex_ = _is.Read(iEndTradeIndex_, 7, false);
        }


        /// <summary>
        /// 重写Display接口
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints all eight fields in tag order, each labelled with its property name.
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(iTime_, "iTime");
            pd.Display(fNow_, "fNow");
            pd.Display(lNowVolume_, "lNowVolume");
            pd.Display(iInOut_, "iInOut");
            pd.Display(iNumtrades_, "iNumtrades");
            pd.Display(iRealNumtrades_, "iRealNumtrades");
            pd.Display(iBeginTradeIndex_, "iBeginTradeIndex");
            pd.Display(iEndTradeIndex_, "iEndTradeIndex");
        }
        #endregion
    }
}
