/*
 * Holds three wire structures that serialize field by field with numbered tags through
 * ProtocolEncodeStream and ProtocolDecodeStream. Each structure also has a Display method that
 * prints every field by name. In each structure, WriteTo, ReadFrom and Display list the same
 * fields with the same tag numbers, and sender and receiver must keep that numbering.
 * stLongShortTag also turns its type code and run count into an integer rank through GetSortValue,
 * and SetSortValue stores that rank in the field sent at tag 2. The other two structures carry a
 * content update request and its result code with info text.
 */
using System;
using System.ComponentModel;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;


namespace LANBENOR.Model
{
    public sealed class stLongShortTag : ProtocolStruct, INotifyPropertyChanged, IComparable<stLongShortTag>
    {
        public stLongShortTag()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a handler removed on another thread
            // between the null check and the call does not leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private int _iType;
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        private int _iContinue;
        public int iContinue
        {
            get { return _iContinue; }
            set { _iContinue = value; }
        }

        private int _iSortid;
        public int iSortid
        {
            get { return _iSortid; }
            set { _iSortid = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iType, 0);
            _os.Write(iContinue, 1);
            _os.Write(iSortid, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(iType, 0, false);
            iContinue = _is.Read(iContinue, 1, false);
            iSortid = _is.Read(iSortid, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iType, "iType");
            _ds.Display(iContinue, "iContinue");
            _ds.Display(iSortid, "iSortid");
        }

        public int GetSortValue()
        {
            // iType is turned into text and parsed back. Enum.TryParse accepts any numeric string,
            // so an integer with no E_BULL_BEAR_SEC_TAG member still parses and then falls through
            // the switch to 0.
            E_BULL_BEAR_SEC_TAG tag;
            if (System.Enum.TryParse<E_BULL_BEAR_SEC_TAG>(iType.ToString(), out tag))
            {
                switch (tag)
                {
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_RG:
                        // Each tag has a base 10000 apart from the next, and iContinue is
                        // subtracted from it, so a larger count ranks lower within its band. For
                        // example, iContinue 3 on IND_RG gives 990000 - 3 = 989997. The bands stay
                        // apart only while iContinue is between 0 and 9999.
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
                    case E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_CONTINUE_BULL_PLUS:
                    // The PC and non-PC PLUS tags share one band, as do the two MINUS tags below.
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
            // Unlisted tags and values that fail to parse rank 0, which is below every listed band
            // as long as iContinue stays under 10000.
            return 0;
        }

        public void SetSortValue()
        {
            // Call this before WriteTo when the sent iSortid should reflect the current iType and
            // iContinue, because nothing else in this class updates iSortid.
            iSortid = GetSortValue();
        }

        public int CompareTo(stLongShortTag other)
        {
            // Returns 1 only when other has the same iType and iContinue. Every other case, null
            // included, returns 0, and iSortid is not read.
            if (other == null)
            {
                return 0;
            }
            if (other.iType == iType && other.iContinue == iContinue)
            {
                return 1;
            }
            return 0;
        }
    };

    public sealed class updateConfContentReq : ProtocolStruct
    {
        public updateConfContentReq()
        {
        }
        private int _iFileId;
        public int iFileId
        {
            get { return _iFileId; }
            set { _iFileId = value; }
        }

        /// <summary>
        /// The string fields start as string.Empty, so Write and Display get a non-null value until
        /// a caller assigns null.
        /// </summary>
        private string _sContent = string.Empty;
        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }

        private string _sUser = string.Empty;
        public string sUser
        {
            get { return _sUser; }
            set { _sUser = value; }
        }

        private int _iReserved;
        public int iReserved
        {
            get { return _iReserved; }
            set { _iReserved = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The file id, content, user and reserved fields go out at tags 0 to 3, and ReadFrom
            // reads each one back by the same tag.
            _os.Write(iFileId, 0);
            _os.Write(sContent, 1);

            _os.Write(sUser, 2);
            _os.Write(iReserved, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iFileId = _is.Read(iFileId, 0, false);
            sContent = _is.Read(sContent, 1, false);

            sUser = _is.Read(sUser, 2, false);
            iReserved = _is.Read(iReserved, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iFileId, "iFileId");
            _ds.Display(sContent, "sContent");

            _ds.Display(sUser, "sUser");
            _ds.Display(iReserved, "iReserved");
        }
    };
        #region updateConfContentRsp
    public sealed class updateConfContentRsp : ProtocolStruct
    {
        public updateConfContentRsp()
        {
        }
        
        private int _iResult;
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private string _sInfo = string.Empty;
        public string sInfo
        {
            get { return _sInfo; }
            set { _sInfo = value; }
        }
        /// <summary>
        /// The response uses only tags 0 and 1, for the result code and its info text, in both
        /// directions.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iResult, 0);
            _os.Write(sInfo, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iResult = _is.Read(iResult, 0, false);
            sInfo = _is.Read(sInfo, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iResult, "iResult");
            _ds.Display(sInfo, "sInfo");
        }
    };
        #endregion
}
