/*
 * Pairs an identifier string with a URL string and moves them through the protocol stream as tags
 * 0 and 1, reading and writing in the same order and printing both by name in Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class GameRsp : ProtocolStruct
    {
        /// <summary>
        /// Both strings start as string.Empty, so an unset instance encodes two empty strings
        /// rather than nulls.
        /// </summary>
        private string _sGameID = string.Empty;
        private string _sGameUrl = string.Empty;

        public GameRsp()
        {
        }
        public string sGameID
        {
            get
            {
                return this._sGameID;
            }
            set
            {
                this._sGameID = value;
            }
        }
        public string sGameUrl
        {
            get
            {
                return this._sGameUrl;
            }
            set
            {
                this._sGameUrl = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.sGameID, 0);
            encodeStream.Write(this.sGameUrl, 1);
        }
        /// <summary>
        /// Reads tag 0 into sGameID and tag 1 into sGameUrl, matching WriteTo; swapping the tags in
        /// one method only would swap the two values.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sGameID = _is.Read(this.sGameID, 0, false);
            this.sGameUrl = _is.Read(this.sGameUrl, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sGameID, "sGameID");
            displayer.Display(this.sGameUrl, "sGameUrl");
        }
    }
}
