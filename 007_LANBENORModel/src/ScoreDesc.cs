/*
 * Pairs an int score with a text description under tags 0 and 1; WriteTo and ReadFrom handle them
 * in that order, and Display prints both with fixed labels. The class does not tie the description
 * to the score, so callers keep the two consistent.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ScoreDesc : ProtocolStruct
    {
        private int score;
        /// <summary>
        /// Starts empty; a new instance encodes score 0 with an empty description.
        /// </summary>
        private string scoreDesc = string.Empty;
        public ScoreDesc()
        {
        }
        public int iScore
        {
            get
            {
                return this.score;
            }
            set
            {
                this.score = value;
            }
        }
        public string sScoreDesc
        {
            get
            {
                return this.scoreDesc;
            }
            set
            {
                this.scoreDesc = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(iScore, 0);
            mem_ProtocolEncodeStream.Write(sScoreDesc, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iScore = _is.Read(this.iScore, 0, false);
            this.sScoreDesc = _is.Read(this.sScoreDesc, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iScore, "" + "\x596c\x8dbc\x5b5b\x59d2");
            displayer.Display(this.sScoreDesc, "" + "\x596c\x8dbc\x73e0\x529b");
        }
    }
}
