/*
 * Holds one question-and-answer record: an id, the company code, the questioner, the question time
 * and text, the answerer, the answer time and text, and a source string. WriteTo writes the nine
 * fields under tags 0 to 8, ReadFrom reads them under the same tags, and Display prints them in
 * that order. DongmiQaListRsp returns a list of these records. All strings start empty and both
 * times start at 0.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class DongmiQaDetail : ProtocolStruct
    {
        public DongmiQaDetail()
        {
        }
        private string sQaKey_ = string.Empty;
        /// <summary>
        /// (QA ID)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sQaKey
        {
            get
            {
                return sQaKey_;
            }
            set
            {
                sQaKey_ = value;
            }
        }

        /// <summary>
        /// Initialized to an empty string; this class does not parse or check the exchange-and-code
        /// format.
        /// </summary>
        private string sDtSecCode_ = string.Empty;
        /// <summary>
        /// (董秘问答所属公司，"交易所_代码" 如“上证_603508”，需要兼容简写格式——代码；（不返回董秘问答详情是为null))
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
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

        private string sQuestioner_ = string.Empty;
        /// <summary>
        /// (提问用户昵称或者脱敏手机号)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sQuestioner
        {
            get
            {
                return sQuestioner_;
            }
            set
            {
                sQuestioner_ = value;
            }
        }

        /// <summary>
        /// Held as an int and written with the plain Write. Fields typed uint32 elsewhere in this
        /// document are held in a long and use WriteUInt32 instead.
        /// </summary>
        private int iQuestionTime_;
        /// <summary>
        /// (提问时间)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iQuestionTime
        {
            get
            {
                return iQuestionTime_;
            }
            set
            {
                iQuestionTime_ = value;
            }
        }

        private string sQuestion_ = string.Empty;
        /// <summary>
        /// (问答问题)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sQuestion
        {
            get
            {
                return sQuestion_;
            }
            set
            {
                sQuestion_ = value;
            }
        }

        private string sAnswerer_ = string.Empty;
        /// <summary>
        /// (回答人)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sAnswerer
        {
            get
            {
                return sAnswerer_;
            }
            set
            {
                sAnswerer_ = value;
            }
        }

        /// <summary>
        /// Uses the same int encoding as iQuestionTime; nothing here checks that the answer time
        /// comes after the question time.
        /// </summary>
        private int iAnswerTime_;
        /// <summary>
        /// (回复时间)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iAnswerTime
        {
            get
            {
                return iAnswerTime_;
            }
            set
            {
                iAnswerTime_ = value;
            }
        }

        private string sAnswer_ = string.Empty;
        /// <summary>
        /// (问答内容)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sAnswer
        {
            get
            {
                return sAnswer_;
            }
            set
            {
                sAnswer_ = value;
            }
        }

        private string sFrom_ = string.Empty;
        /// <summary>
        /// (问题来源)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sFrom
        {
            get
            {
                return sFrom_;
            }
            set
            {
                sFrom_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The fields go out in declaration order, question fields before answer fields, under
            // tags 0 to 8.
            _os.Write(sQaKey, 0);
            _os.Write(sDtSecCode, 1);
            _os.Write(sQuestioner, 2);
            _os.Write(iQuestionTime, 3);
            _os.Write(sQuestion, 4);
            _os.Write(sAnswerer, 5);
            _os.Write(iAnswerTime, 6);
            _os.Write(sAnswer, 7);
            _os.Write(sFrom, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read receives the property's current value, which is an empty string or 0 on a
            // fresh instance, and assigns the result back.
            sQaKey = _is.Read(sQaKey, 0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
            sQuestioner = _is.Read(sQuestioner, 2, false);
            iQuestionTime = _is.Read(iQuestionTime, 3, false);
            sQuestion = _is.Read(sQuestion, 4, false);
            sAnswerer = _is.Read(sAnswerer, 5, false);
            iAnswerTime = _is.Read(iAnswerTime, 6, false);
            sAnswer = _is.Read(sAnswer, 7, false);
            sFrom = _is.Read(sFrom, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Printing follows the tag order, so the dump matches the wire layout field for field.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sQaKey, @"sQaKey");
            _ds.Display(sDtSecCode, @"sDtSecCode");
            _ds.Display(sQuestioner, @"sQuestioner");
            _ds.Display(iQuestionTime, @"iQuestionTime");
            _ds.Display(sQuestion, @"sQuestion");
            _ds.Display(sAnswerer, @"sAnswerer");
            _ds.Display(iAnswerTime, @"iAnswerTime");
            _ds.Display(sAnswer, @"sAnswer");
            _ds.Display(sFrom, @"sFrom");
        }
    }
}
