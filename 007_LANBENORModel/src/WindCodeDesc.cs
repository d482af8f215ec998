/*
 * Describes one entry as a nested NFQuoteSortDesc plus two strings, sPlateCode and sPlateName, and
 * moves them through the protocol streams under tags 0 to 2. WriteTo, ReadFrom and Display walk
 * the fields in the same order. WindCodeRsp carries a list of these entries.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WindCodeDesc : ProtocolStruct
    {
        public WindCodeDesc()
        {
        }

        /// <summary>
        /// Unlike the two string fields, this one has no initializer, so it is null on a new
        /// instance until it is set or read.
        /// </summary>
        private NFQuoteSortDesc _stNFQuoteSortDesc;

        private string _sPlateCode = string.Empty;

        private string _sPlateName = string.Empty;

        public NFQuoteSortDesc stNFQuoteSortDesc
        {
            get
            {
                return this._stNFQuoteSortDesc;
            }
            set
            {
                this._stNFQuoteSortDesc = value;
            }
        }
        public string sPlateCode
        {
            get
            {
                return this._sPlateCode;
            }
            set
            {
                this._sPlateCode = value;
            }
        }
        public string sPlateName
        {
            get
            {
                return this._sPlateName;
            }
            set
            {
                this._sPlateName = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The nested struct takes tag 0 ahead of the two strings, and ReadFrom must read it
            // from the same tag.
            _os.Write(stNFQuoteSortDesc, 0);
            _os.Write(sPlateCode, 1);
            _os.Write(sPlateName, 2);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested struct is read through the generic Read<NFQuoteSortDesc> overload. Every
            // other read in these classes passes the field's current value instead.
            stNFQuoteSortDesc = _is.Read<NFQuoteSortDesc>(0, false);
            sPlateCode = _is.Read(sPlateCode, 1, false);
            sPlateName = _is.Read(sPlateName, 2, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stNFQuoteSortDesc, "stNFQuoteSortDesc");
            _ds.Display(sPlateCode, "sPlateCode");
            _ds.Display(sPlateName, "sPlateName");
        }
    }
}
