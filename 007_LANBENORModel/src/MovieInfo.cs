/*
 * Defines tagged protocol records for movie data. MovieInfo pairs one MovieIntro with a list of
 * CinemaInfo entries. MovieIntro holds sixteen descriptive fields, including nested schedule and
 * image structs. MovieSessionContext carries a single string. Each class writes its fields in
 * WriteTo under consecutive literal tags starting at 0, reads them back in ReadFrom under the same
 * tags, and prints them in Display. String fields start as empty strings, while nested structs and
 * lists start null until assigned or decoded.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Combines one MovieIntro at tag 0 with a list of CinemaInfo at tag 1.
    /// </summary>
    public sealed class MovieInfo : ProtocolStruct
    {
        public MovieInfo()
        {
        }

        /// <summary>
        /// Null on a new instance; it is filled only by assignment or by ReadFrom.
        /// </summary>
        public MovieIntro stMovieIntro
        {
            get
            {
                return this.jtq;
            }
            set
            {
                this.jtq = value;
            }
        }

        /// <summary>
        /// List of CinemaInfo written at tag 1, null by default.
        /// </summary>
        public List<CinemaInfo> vcCinemaInfo
        {
            get
            {
                return this.jtr;
            }
            set
            {
                this.jtr = value;
            }
        }

        /// <summary>
        /// Writes the nested intro first and the cinema list second. Their tag numbers must match
        /// those used in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stMovieIntro, 0);
            _os.Write<CinemaInfo>(this.vcCinemaInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested intro is read by type and tag alone, while the list read also receives
            // the current list.
            this.stMovieIntro = _is.Read<MovieIntro>(0, false);
            this.vcCinemaInfo = _is.Read<CinemaInfo>(this.vcCinemaInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<MovieIntro>(this.stMovieIntro, "stMovieIntro");
            _ds.Display<CinemaInfo>(this.vcCinemaInfo, "vcCinemaInfo");
        }

        private MovieIntro jtq;

        private List<CinemaInfo> jtr;
    }
    /// <summary>
    /// Sixteen fields on tags 0 to 15, in this order: eleven strings, then a double score, then two
    /// nested structs, then two more strings.
    /// </summary>
    public sealed class MovieIntro : ProtocolStruct
    {

        public MovieIntro()
        {
        }

        public string sMovieID
        {
            get
            {
                return this.jts;
            }
            set
            {
                this.jts = value;
            }
        }

        public string sMovieName
        {
            get
            {
                return this.jtt;
            }
            set
            {
                this.jtt = value;
            }
        }

        public string sDirector
        {
            get
            {
                return this.jtu;
            }
            set
            {
                this.jtu = value;
            }
        }

        public string sActor
        {
            get
            {
                return this.jtv;
            }
            set
            {
                this.jtv = value;
            }
        }

        public string sType
        {
            get
            {
                return this.jtw;
            }
            set
            {
                this.jtw = value;
            }
        }

        /// <summary>
        /// sShowTime and sTimeLength are kept as strings, so this class neither parses nor
        /// validates them.
        /// </summary>
        public string sShowTime
        {
            get
            {
                return this.jtx;
            }
            set
            {
                this.jtx = value;
            }
        }

        public string sProductArea
        {
            get
            {
                return this.jty;
            }
            set
            {
                this.jty = value;
            }
        }

        public string sTimeLength
        {
            get
            {
                return this.jtz;
            }
            set
            {
                this.jtz = value;
            }
        }

        public string sPosterUrl
        {
            get
            {
                return this.jua;
            }
            set
            {
                this.jua = value;
            }
        }

        public string sRemark
        {
            get
            {
                return this.jub;
            }
            set
            {
                this.jub = value;
            }
        }

        public string sIntro
        {
            get
            {
                return this.juc;
            }
            set
            {
                this.juc = value;
            }
        }

        /// <summary>
        /// Tag 11, a double that starts at 0.0. Display prints it under the label "iScore".
        /// </summary>
        public double fScore
        {
            get
            {
                return this.jud;
            }
            set
            {
                this.jud = value;
            }
        }

        /// <summary>
        /// Nested struct at tag 12, null until assigned or decoded. stImageDataInfo at tag 13
        /// behaves the same way.
        /// </summary>
        public ScheInfo stScheInfo
        {
            get
            {
                return this.jue;
            }
            set
            {
                this.jue = value;
            }
        }

        public ImageDataInfo stImageDataInfo
        {
            get
            {
                return this.juf;
            }
            set
            {
                this.juf = value;
            }
        }

        public string sDetailUrl
        {
            get
            {
                return this.jug;
            }
            set
            {
                this.jug = value;
            }
        }

        public string sScheUrl
        {
            get
            {
                return this.juh;
            }
            set
            {
                this.juh = value;
            }
        }

        /// <summary>
        /// Writes all sixteen fields in declaration order under literal tags 0 to 15. A new field
        /// needs an unused number such as 16, and ReadFrom must use that same number.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sMovieID, 0);
            _os.Write(this.sMovieName, 1);
            _os.Write(this.sDirector, 2);
            _os.Write(this.sActor, 3);
            _os.Write(this.sType, 4);
            _os.Write(this.sShowTime, 5);
            _os.Write(this.sProductArea, 6);
            _os.Write(this.sTimeLength, 7);
            _os.Write(this.sPosterUrl, 8);
            _os.Write(this.sRemark, 9);
            _os.Write(this.sIntro, 10);
            _os.Write(this.fScore, 11);
            _os.Write(this.stScheInfo, 12);
            _os.Write(this.stImageDataInfo, 13);
            _os.Write(this.sDetailUrl, 14);
            _os.Write(this.sScheUrl, 15);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sMovieID = _is.Read(this.sMovieID, 0, false);
            this.sMovieName = _is.Read(this.sMovieName, 1, false);
            this.sDirector = _is.Read(this.sDirector, 2, false);
            this.sActor = _is.Read(this.sActor, 3, false);
            this.sType = _is.Read(this.sType, 4, false);
            this.sShowTime = _is.Read(this.sShowTime, 5, false);
            this.sProductArea = _is.Read(this.sProductArea, 6, false);
            this.sTimeLength = _is.Read(this.sTimeLength, 7, false);
            this.sPosterUrl = _is.Read(this.sPosterUrl, 8, false);
            this.sRemark = _is.Read(this.sRemark, 9, false);
            this.sIntro = _is.Read(this.sIntro, 10, false);
            this.fScore = _is.Read(this.fScore, 11, false);
            // Both nested structs are read by type and tag alone, without the current value,
            // unlike the string and double fields.
            this.stScheInfo = _is.Read<ScheInfo>(12, false);
            this.stImageDataInfo = _is.Read<ImageDataInfo>(13, false);
            this.sDetailUrl = _is.Read(this.sDetailUrl, 14, false);
            this.sScheUrl = _is.Read(this.sScheUrl, 15, false);
        }

        /// <summary>
        /// Prints every field in tag order. Two labels differ from their property names, "sMovieId"
        /// for sMovieID and "iScore" for fScore, and those are the texts that appear in the output.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sMovieID, "sMovieId");
            _ds.Display(this.sMovieName, "sMovieName");
            _ds.Display(this.sDirector, "sDirector");
            _ds.Display(this.sActor, "sActor");
            _ds.Display(this.sType, "sType");
            _ds.Display(this.sShowTime, "sShowTime");
            _ds.Display(this.sProductArea, "sProductArea");
            _ds.Display(this.sTimeLength, "sTimeLength");
            _ds.Display(this.sPosterUrl, "sPosterUrl");
            _ds.Display(this.sRemark, "sRemark");
            _ds.Display(this.sIntro, "sIntro");
            _ds.Display(this.fScore, "iScore");
            _ds.Display<ScheInfo>(this.stScheInfo, "stScheInfo");
            _ds.Display<ImageDataInfo>(this.stImageDataInfo, "stImageDataInfo");
            _ds.Display(this.sDetailUrl, "sDetailUrl");
            _ds.Display(this.sScheUrl, "sScheUrl");
        }

        private string jts = string.Empty;

        private string jtt = string.Empty;

        private string jtu = string.Empty;

        private string jtv = string.Empty;

        private string jtw = string.Empty;

        private string jtx = string.Empty;

        private string jty = string.Empty;

        private string jtz = string.Empty;

        private string jua = string.Empty;

        private string jub = string.Empty;

        private string juc = string.Empty;

        private double jud;

        private ScheInfo jue;

        private ImageDataInfo juf;

        private string jug = string.Empty;

        private string juh = string.Empty;
    }
    /// <summary>
    /// Holds one string, sNerResult, at tag 0. It is an empty string on a new instance.
    /// </summary>
    public sealed class MovieSessionContext : ProtocolStruct
    {
        public MovieSessionContext()
        {
        }

        public string sNerResult
        {
            get
            {
                return this.jui;
            }
            set
            {
                this.jui = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sNerResult, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sNerResult = _is.Read(this.sNerResult, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the single field under the label "sNerResult" at the given level.
            new ProtocolDisplayer(_os, _level).Display(this.sNerResult, "sNerResult");
        }

        private string jui = string.Empty;
    }
}
