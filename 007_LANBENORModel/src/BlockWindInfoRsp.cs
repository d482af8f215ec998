/*
 * Response combining market-wide counts and ratios with a date string and a list of BlockWindInfo
 * rows. WriteTo emits seven fields under tags 0 through 6, ReadFrom reads them back with the same
 * tags, and Display prints them in that order. The nested list comes last, at tag 6.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockWindInfoRsp : ProtocolStruct
    {
        public BlockWindInfoRsp()
        {
            // Only sDate is initialized; the counts and ratios start at 0, and vBlockWindInfo
            // stays null.
            this.sDate = string.Empty;
        }
        public int iUpLimitNum { get; set; }

        public int iDownLimitNum { get; set; }

        public float fMoneyEffect { get; set; }

        public float fUpLimitSuccRatio { get; set; }

        public float fPreUpLimitPoint { get; set; }

        public string sDate { get; set; }

        public List<BlockWindInfo> vBlockWindInfo { get; set; }

        /// <summary>
        /// The integers take tags 0 and 1, the three floats take tags 2 to 4, and the date and list
        /// follow. A new field needs a tag not already used here, and it must appear identically in
        /// WriteTo, ReadFrom and Display.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iUpLimitNum, 0);
            _os.Write(this.iDownLimitNum, 1);
            _os.Write(this.fMoneyEffect, 2);
            _os.Write(this.fUpLimitSuccRatio, 3);
            _os.Write(this.fPreUpLimitPoint, 4);
            _os.Write(this.sDate, 5);
            _os.Write<BlockWindInfo>(this.vBlockWindInfo, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iUpLimitNum = _is.Read(this.iUpLimitNum, 0, false);
            this.iDownLimitNum = _is.Read(this.iDownLimitNum, 1, false);
            this.fMoneyEffect = _is.Read(this.fMoneyEffect, 2, false);
            this.fUpLimitSuccRatio = _is.Read(this.fUpLimitSuccRatio, 3, false);
            this.fPreUpLimitPoint = _is.Read(this.fPreUpLimitPoint, 4, false);
            this.sDate = _is.Read(this.sDate, 5, false);
            // Read last, with the existing list instance (possibly null) passed in alongside tag
            // 6.
            this.vBlockWindInfo = _is.Read<BlockWindInfo>(this.vBlockWindInfo, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.iUpLimitNum, "iUpLimitNum");
            _ps.Display(this.iDownLimitNum, "iDownLimitNum");
            _ps.Display(this.fMoneyEffect, "fMoneyEffect");
            _ps.Display(this.fUpLimitSuccRatio, "fUpLimitSuccRatio");
            _ps.Display(this.fPreUpLimitPoint, "fPreUpLimitPoint");
            _ps.Display(this.sDate, "sDate");
            _ps.Display<BlockWindInfo>(this.vBlockWindInfo, "vBlockWindInfo");
        }
    }
}
