/*
 * Holds a list of FavorNews items under tag 0 and an integer version under tag 1, written, read
 * and displayed in that order.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class FavorList :  ProtocolStruct
    {
        /// <summary>
        /// The list starts as null, so vFavorNews must be checked before iterating until a list has
        /// been assigned.
        /// </summary>
        private List<FavorNews> _vFavorNews = null;
        private int _iVersion = default(int);

        public FavorList()
        {
        }

        public List<FavorNews> vFavorNews
        {
            get { return _vFavorNews; }
            set { _vFavorNews = value; }
        }

        public int iVersion
        {
            get { return _iVersion; }
            set { _iVersion = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_vFavorNews, 0);
            jceos.Write(_iVersion, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read<FavorNews> gets the current list and tag 0, and the returned list replaces the
            // field.
            _vFavorNews = _is.Read<FavorNews>(_vFavorNews, 0, false);
            _iVersion = _is.Read(_iVersion, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_vFavorNews, "vFavorNews");
            wos.Display(_iVersion, "iVersion");
        }
    }
}
