/*
 * Holds one question-and-answer item: three int ids (iID, iTID, iSourceID) and six strings for the
 * question name, content, date and head image and the expert's name and answer. WriteTo encodes
 * them under tags 0 to 8 in declaration order, ReadFrom decodes the same tags back into the
 * properties, and Display prints each by name. WxTalkFreeListRsp carries a list of these items.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxTalkFree : ProtocolStruct
    {
        public WxTalkFree()
        {
        }

        /// <summary>
        /// The three ids are plain ints, and no link between them is checked here. WxTalkFreeReq
        /// also carries an int named iID.
        /// </summary>
        private int _iID;

        private int _iTID;

        private int _iSourceID;

        private string _sQuestionName = string.Empty;

        private string _sQuestionContent = string.Empty;

        /// <summary>
        /// sQuestionDate is a string, so ordering or comparing dates needs parsing by the caller.
        /// </summary>
        private string _sQuestionDate = string.Empty;

        private string _sExpertName = string.Empty;

        private string _sExpertAnswer = string.Empty;

        /// <summary>
        /// sQuestionHeadImage is declared last and takes tag 8 after the expert fields, so its
        /// place on the wire follows declaration order, not its grouping with the other question
        /// fields.
        /// </summary>
        private string _sQuestionHeadImage = string.Empty;


        public int iID
        {
            get
            {
                return this._iID;
            }
            set
            {
                this._iID = value;
            }
        }
        public int iTID
        {
            get
            {
                return this._iTID;
            }
            set
            {
                this._iTID = value;
            }
        }
        public int iSourceID
        {
            get
            {
                return this._iSourceID;
            }
            set
            {
                this._iSourceID = value;
            }
        }
        public string sQuestionName
        {
            get
            {
                return this._sQuestionName;
            }
            set
            {
                this._sQuestionName = value;
            }
        }
        public string sQuestionContent
        {
            get
            {
                return this._sQuestionContent;
            }
            set
            {
                this._sQuestionContent = value;
            }
        }
        public string sQuestionDate
        {
            get
            {
                return this._sQuestionDate;
            }
            set
            {
                this._sQuestionDate = value;
            }
        }
        public string sExpertName
        {
            get
            {
                return this._sExpertName;
            }
            set
            {
                this._sExpertName = value;
            }
        }
        public string sExpertAnswer
        {
            get
            {
                return this._sExpertAnswer;
            }
            set
            {
                this._sExpertAnswer = value;
            }
        }

        public string sQuestionHeadImage
        {
            get
            {
                return this._sQuestionHeadImage;
            }
            set
            {
                this._sQuestionHeadImage = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The three ints go first at tags 0 to 2, then the six strings at 3 to 8. ReadFrom
            // uses the same tags, so a change on one side needs the same change on the other.
            _os.Write(iID, 0);
            _os.Write(iTID, 1);
            _os.Write(iSourceID, 2);
            _os.Write(sQuestionName, 3);
            _os.Write(sQuestionContent, 4);
            _os.Write(sQuestionDate, 5);
            _os.Write(sExpertName, 6);
            _os.Write(sExpertAnswer, 7);
            // Tag 8 is the highest, so a field added later needs the next free number in both
            // WriteTo and ReadFrom.
            _os.Write(sQuestionHeadImage, 8);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current value of each property picks the Read overload for its type.
            iID = _is.Read(iID, 0, false);
            iTID = _is.Read(iTID, 1, false);
            iSourceID = _is.Read(iSourceID, 2, false);
            sQuestionName = _is.Read(sQuestionName, 3, false);
            sQuestionContent = _is.Read(sQuestionContent, 4, false);
            sQuestionDate = _is.Read(sQuestionDate, 5, false);
            sExpertName = _is.Read(sExpertName, 6, false);
            sExpertAnswer = _is.Read(sExpertAnswer, 7, false);
            sQuestionHeadImage = _is.Read(sQuestionHeadImage, 8, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            // Labels are literal strings that match the property names only as long as they are
            // kept in step by hand.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iID, "iID");
            _ds.Display(iTID, "iTID");
            _ds.Display(iSourceID, "iSourceID");
            _ds.Display(sQuestionName, "sQuestionName");
            _ds.Display(sQuestionContent, "sQuestionContent");
            _ds.Display(sQuestionDate, "sQuestionDate");
            _ds.Display(sExpertName, "sExpertName");
            _ds.Display(sExpertAnswer, "sExpertAnswer");
            _ds.Display(sQuestionHeadImage, "sQuestionHeadImage");
        }
    }
}
