/*
 * Pairs one FavorNews item under tag 0 with an integer action code under tag 1, so a news item and
 * its action code are carried together as one struct.
 */
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class FavorAction :  ProtocolStruct
    {
        private FavorNews _stFavorNews = null;
        /// <summary>
        /// Held as a plain int that starts at zero, and written and read under tag 1.
        /// </summary>
        private int _eFavorAction = default(int);

        public FavorAction()
        {
        }

        public FavorNews stFavorNews
        {
            get { return _stFavorNews; }
            set { _stFavorNews = value; }
        }

        public int eFavorAction
        {
            get { return _eFavorAction; }
            set { _eFavorAction = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_stFavorNews, 0);
            jceos.Write(_eFavorAction, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested FavorNews is read through Read<FavorNews> with tag 0, matching WriteTo.
            _stFavorNews = _is.Read<FavorNews>(0, false);
            _eFavorAction = _is.Read(_eFavorAction, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_stFavorNews, "stFavorNews");
            wos.Display(_eFavorAction, "eFavorAction");
        }
    }
}
