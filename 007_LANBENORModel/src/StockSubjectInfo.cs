/*
 * Describes one security for a subject listing: code, name, an int count, three text fields, a
 * list of PlateInfo and an auto-property iPushNum. WriteTo and ReadFrom carry the seven backing
 * fields under tags 0 to 6 and iPushNum under tag 7. Display prints the seven backing fields.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Sealed subclass of ProtocolStruct. It has no explicit constructor, so strings start empty,
    /// the int fields start at 0 and the plate list starts null.
    /// </summary>
    public sealed class StockSubjectInfo : ProtocolStruct
    {
        #region 变量
        private string sDtSecCode_ = string.Empty; //证券代码
        private string sSecName_ = string.Empty; //证券名称
        private int iContinue_ = 0; //连板数
        private string sMDayNLimit_ = string.Empty; //涨停原因
        private string sFakeLeaderInfo_ = string.Empty; //伪龙头信息
        private string sBusinessLeaderInfo_ = string.Empty; //生意上的龙头信息
        /// <summary>
        /// The only field without an initializer, so it stays null until it is assigned or read.
        /// </summary>
        private List<PlateInfo> sPlateInfo_; //题材相关信息
        #endregion

        #region 方法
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

        public string sSecName
        {
            get
            {
                return sSecName_;
            }

            set
            {
                sSecName_ = value;
            }
        }

        public int iContinue
        {
            get
            {
                return iContinue_;
            }

            set
            {
                iContinue_ = value;
            }
        }

        public string sMDayNLimit
        {
            get
            {
                return sMDayNLimit_;
            }

            set
            {
                sMDayNLimit_ = value;
            }
        }

        public string sFakeLeaderInfo
        {
            get
            {
                return sFakeLeaderInfo_;
            }

            set
            {
                sFakeLeaderInfo_ = value;
            }
        }

        public string sBusinessLeaderInfo
        {
            get
            {
                return sBusinessLeaderInfo_;
            }

            set
            {
                sBusinessLeaderInfo_ = value;
            }
        }

        public List<PlateInfo> vPlateInfo
        {
            get
            {
                return sPlateInfo_;
            }

            set
            {
                sPlateInfo_ = value;
            }
        }
        #endregion


        #region IPowerProtocol派生方法
        /// <summary>
        /// 重写WriteTo接口
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes through a new ProtocolEncodeStream wrapping es, in tag order 0 through 7.
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);

            oos.Write(sDtSecCode_, 0);
            oos.Write(sSecName_, 1);
            oos.Write(iContinue_, 2);
            oos.Write(sMDayNLimit_, 3);
            oos.Write(sFakeLeaderInfo_, 4);
            oos.Write(sBusinessLeaderInfo_, 5);
            oos.Write(sPlateInfo_, 6);
            // iPushNum has no named backing field. Its getter value is written directly under tag
            // 7, after the plate list.
            oos.Write(iPushNum, 7);
        }

        /// <summary>
        /// 重写ReadFrom接口
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Decodes the same eight tags that WriteTo encodes. Each Read receives the current
            // value and its result replaces it.
            sDtSecCode_ = _is.Read(sDtSecCode_, 0, false);
            sSecName_ = _is.Read(sSecName_, 1, false);
            iContinue_ = _is.Read(iContinue_, 2, false);
            sMDayNLimit_ = _is.Read(sMDayNLimit_, 3, false);
            sFakeLeaderInfo_ = _is.Read(sFakeLeaderInfo_, 4, false);
            sBusinessLeaderInfo_ = _is.Read(sBusinessLeaderInfo_, 5, false);
            sPlateInfo_ = _is.Read(sPlateInfo_, 6, false);
            // Assigns through the iPushNum setter, because the auto-property's hidden storage
            // cannot be named in code.
            iPushNum = _is.Read(iPushNum, 7, false);
        }


        /// <summary>
        /// 重写Display接口
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // Appends to _os through a ProtocolDisplayer built with _level. The list under tag 6
            // is labelled vPlateInfo.
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sDtSecCode_, "sDtSecCode");
            pd.Display(sSecName_, "sSecName");
            pd.Display(iContinue_, "iContinue");
            pd.Display(sMDayNLimit_, "sMDayNLimit");
            pd.Display(sFakeLeaderInfo_, "sFakeLeaderInfo");
            pd.Display(sBusinessLeaderInfo_, "sBusinessLeaderInfo");
            pd.Display(sPlateInfo_, "vPlateInfo");
        }
        #endregion

        /// <summary>
        /// 推送次数
        /// </summary>
        public int iPushNum { get; set; }
    }
}
