/*
 * Defines a request header: a version, a type code, a uin string, two integer addresses, an
 * authentication name and password, and a cookie. WriteTo encodes them under tags 0 to 7 in
 * declaration order. ReadFrom reads them back under the same tags with true as the third argument,
 * and Display prints them in that order. String fields start as string.Empty rather than null, and
 * the integers start at 0, except shVersion, which starts at 2.
 */
#region Using directives


using LANBENOR.Core.Protocol;
using System.Text;


#endregion

namespace LANBENOR.Model
{
    /// <summary>
    /// ReqHeader
    /// </summary>
    public sealed class ReqHeader : ProtocolStruct
    {
        public ReqHeader()
        {
        }

        #region Variables and Constants

        /// <summary>
        /// Starts at 2, so a header built with the parameterless constructor and left unchanged
        /// encodes the short value 2 under tag 0.
        /// </summary>
        private short _shVersion = 2;
        public short shVersion
        {
            get
            {
                return this._shVersion;
            }
            set
            {
                this._shVersion = value;
            }
        }
        /// <summary>
        /// A plain int, not an enum type, so any integer is accepted and encoded as-is under tag 1.
        /// </summary>
        private int _eUinType = 0;
        public int eUinType
        {
            get
            {
                return this._eUinType;
            }
            set
            {
                this._eUinType = value;
            }
        }

        /// <summary>
        /// Because the strings start as string.Empty, an untouched header carries empty strings,
        /// not null, at tags 2, 5, 6 and 7.
        /// </summary>
        private string _strUin = string.Empty;
        public string strUin
        {
            get
            {
                return this._strUin;
            }
            set
            {
                this._strUin = value;
            }
        }
        private int _iClientIp = 0;
        public int iClientIp
        {
            get
            {
                return this._iClientIp;
            }
            set
            {
                this._iClientIp = value;
            }
        }
        /// <summary>
        /// Sits at tag 4, right after iClientIp at tag 3; both default to 0.
        /// </summary>
        private int _iServerIp = 0;
        public int iServerIp
        {
            get
            {
                return this._iServerIp;
            }
            set
            {
                this._iServerIp = value;
            }
        }
        private string _strAuthName = string.Empty;
        public string strAuthName
        {
            get
            {
                return this._strAuthName;
            }
            set
            {
                this._strAuthName = value;
            }
        }
        private string _strAuthPassword = string.Empty;
        public string strAuthPassword
        {
            get
            {
                return this._strAuthPassword;
            }
            set
            {
                this._strAuthPassword = value;
            }
        }
        private string _strCookie = string.Empty;
        public string strCookie
        {
            get
            {
                return this._strCookie;
            }
            set
            {
                this._strCookie = value;
            }
        }
        #endregion

        #region Override ProtocolStruct methods



        /// <summary>
        /// WriteTo
        /// </summary>
        /// <param name="es"><see cref="ProtocolEncodeStream"/></param> 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The write order follows tags 0 to 7. ReadFrom must keep each field on the same tag,
            // or values would land in the wrong property.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.shVersion, 0);
            _os.Write(this.eUinType, 1);
            _os.Write(this.strUin, 2);
            _os.Write(this.iClientIp, 3);
            _os.Write(this.iServerIp, 4);
            _os.Write(this.strAuthName, 5);
            _os.Write(this.strAuthPassword, 6);
            _os.Write(this.strCookie, 7);
        }

        /// <summary>
        /// ReadFrom
        /// </summary>
        /// <param name="_is"><see cref="ProtocolDecodeStream"/></param> 

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read takes the current value and the tag, and its result is assigned back to
            // the property, in the same tag order WriteTo uses.
            this.shVersion = _is.Read(this.shVersion, 0, true);
            this.eUinType = _is.Read(this.eUinType, 1, true);
            this.strUin = _is.Read(this.strUin, 2, true);
            this.iClientIp = _is.Read(this.iClientIp, 3, true);
            this.iServerIp = _is.Read(this.iServerIp, 4, true);
            this.strAuthName = _is.Read(this.strAuthName, 5, true);
            this.strAuthPassword = _is.Read(this.strAuthPassword, 6, true);
            this.strCookie = _is.Read(this.strCookie, 7, true);
        }

        /// <summary>
        /// The key passed to l.ej for iClientIp is the same one that ReqGetPositionApi passes for
        /// its own iClientIp.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.shVersion, (l.ej(1628123061)));
            _ds.Display(this.eUinType, (l.ej(1628123045)));
            _ds.Display(this.strUin, (l.ej(1628123030)));
            _ds.Display(this.iClientIp, (l.ej(1628123077)));
            _ds.Display(this.iServerIp, (l.ej(1628123017)));
            _ds.Display(this.strAuthName, (l.ej(1628122745)));
            _ds.Display(this.strAuthPassword, (l.ej(1628122727)));
            _ds.Display(this.strCookie, (l.ej(1628122705)));
        }

        #endregion
    }
}
