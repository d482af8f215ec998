/*
 * Carries one lottery response record of seven fields as a ProtocolStruct. WriteTo and ReadFrom
 * move the fields through the protocol streams in one fixed order, tagged 0 to 6. Display prints
 * the same fields by name into a StringBuilder at a given nesting level. String fields start as
 * empty strings and integers start at zero, so an instance built with the parameterless
 * constructor writes those values until they are set.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class LotteryRsp: ProtocolStruct 
    {
        private int _iSubCmd = 0;
        public int iSubCmd
        {
            get { return _iSubCmd; }
            set { _iSubCmd = value; }
        }

        private string _sLotteryName = string.Empty;
        public string sLotteryName
        {
            get { return _sLotteryName; }
            set { _sLotteryName = value; }
        }

        private int _iLotteryType = 0;
        public int iLotteryType
        {
            get { return _iLotteryType; }
            set { _iLotteryType = value; }
        }

        private string _sQihao = string.Empty;
        public string sQihao
        {
            get { return _sQihao; }
            set { _sQihao = value; }
        }

        private string _sKJTime = string.Empty;
        public string sKJTime
        {
            get { return _sKJTime; }
            set { _sKJTime = value; }
        }

        private string _sBallInfo = string.Empty;
        public string sBallInfo
        {
            get { return _sBallInfo; }
            set { _sBallInfo = value; }
        }

        private string _sMoreUrl = string.Empty;
        public string sMoreUrl
        {
            get { return _sMoreUrl; }
            set { _sMoreUrl = value; }
        }

        #region ProtocolMapStruct

        public LotteryRsp() 
        {
        }

        /// <summary>
        /// Writes through a new ProtocolEncodeStream built from es, one field per tag. Each tag
        /// must stay paired with the same field in ReadFrom, or decoded values land in the wrong
        /// properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iSubCmd, 0);
            _os.Write(this.sLotteryName, 1);
            _os.Write(this.iLotteryType, 2);
            _os.Write(this.sQihao, 3);
            _os.Write(this.sKJTime, 4);
            _os.Write(this.sBallInfo, 5);
            _os.Write(this.sMoreUrl, 6);
        }

        /// <summary>
        /// Each Read gets the field's current value and its tag, and the value it returns replaces
        /// the field. All seven fields pass false, and their tags mirror WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
            this.sLotteryName = _is.Read(this.sLotteryName, 1, false);
            this.iLotteryType = _is.Read(this.iLotteryType, 2, false);
            this.sQihao = _is.Read(this.sQihao, 3, false);
            this.sKJTime = _is.Read(this.sKJTime, 4, false);
            this.sBallInfo = _is.Read(this.sBallInfo, 5, false);
            this.sMoreUrl = _is.Read(this.sMoreUrl, 6, false);
        }

        /// <summary>
        /// Lists the fields in tag order under their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iSubCmd,"iSubCmd");
            _ds.Display(this.sLotteryName, "sLotteryName");
            _ds.Display(this.iLotteryType, "iLotteryType");
            _ds.Display(this.sQihao, "sQihao");
            _ds.Display(this.sKJTime, "sKJTime");
            _ds.Display(this.sBallInfo, "sBallInfo");
            _ds.Display(this.sMoreUrl, "sMoreUrl");
        }
        #endregion
    }
}
