/*
 * Holds a response of five strings and two integers: sAnswer, sCatAnswer, sAnswerRead,
 * sCatAnswerRead and sOriginQuestion as text, and iSubCmd and iGetMore as integers. Each property
 * has a fixed tag from 0 to 6, and the three methods walk them in tag order, which mixes types:
 * the integers sit at tags 2 and 5, between the strings. All strings start as string.Empty, so a
 * field left unset is passed to Write as an empty string, not null.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenDomainRsp : ProtocolStruct
    {
        public OpenDomainRsp()
        {
        }

        string _sAnswer = string.Empty;
        public string sAnswer
        {
            get { return _sAnswer; }
            set { _sAnswer = value; }
        }
        string _sCatAnswer = string.Empty;
        public string sCatAnswer
        {
            get { return _sCatAnswer; }
            set { _sCatAnswer = value; }
        }
        int _iSubCmd = default(int);
        public int iSubCmd
        {
            get { return _iSubCmd; }
            set { _iSubCmd = value; }
        }

        /// <summary>
        /// sAnswerRead and sCatAnswerRead pair with sAnswer and sCatAnswer by name, but they are
        /// written at tags 3 and 4, after iSubCmd, not next to them.
        /// </summary>
        string _sAnswerRead = string.Empty;
        public string sAnswerRead
        {
            get { return _sAnswerRead; }
            set { _sAnswerRead = value; }
        }
        string _sCatAnswerRead = string.Empty;
        public string sCatAnswerRead
        {
            get { return _sCatAnswerRead; }
            set { _sCatAnswerRead = value; }
        }

        int _iGetMore = default(int);
        public int iGetMore
        {
            get { return _iGetMore; }
            set { _iGetMore = value; }
        }

        string _sOriginQuestion = string.Empty;
        public string sOriginQuestion
        {
            get { return _sOriginQuestion; }
            set { _sOriginQuestion = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(sAnswer, 0);
            _stream.Write(sCatAnswer, 1);
            _stream.Write(iSubCmd, 2);
            _stream.Write(sAnswerRead, 3);
            _stream.Write(sCatAnswerRead, 4);
            _stream.Write(iGetMore, 5);
            _stream.Write(sOriginQuestion, 6);
        }
        /// <summary>
        /// Reads the same tags 0 to 6 as WriteTo; a tag changed on one side only would route a
        /// value to a different property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sAnswer = _is.Read(sAnswer, 0, false);
            sCatAnswer = _is.Read(sCatAnswer, 1, false);
            iSubCmd = _is.Read(iSubCmd, 2, false);
            sAnswerRead = _is.Read(sAnswerRead, 3, false);
            sCatAnswerRead = _is.Read(sCatAnswerRead, 4, false);
            iGetMore = _is.Read(iGetMore, 5, false);
            sOriginQuestion= _is.Read(sOriginQuestion, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(sAnswer, "sAnswer");
            _displayer.Display(sCatAnswer, "sCatAnswer");
            _displayer.Display(iSubCmd, "iSubCmd");
            _displayer.Display(sAnswerRead, "sAnswerRead");
            _displayer.Display(sCatAnswerRead, "sCatAnswerRead");
            _displayer.Display(iGetMore,"iGetMore");
            _displayer.Display(sOriginQuestion, "sOriginQuestion");
        }
    }
}
