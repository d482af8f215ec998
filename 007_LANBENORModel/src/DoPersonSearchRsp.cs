/*
 * Carries the answer to a person search as three nested results: a SecResult under tag 0 and two
 * PersonResult values under tags 1 and 2. WriteTo, ReadFrom and Display handle them in that order.
 * Both PersonResult fields have the same type, so only their tags tell them apart on the wire.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class DoPersonSearchRsp : ProtocolStruct
    {
        public DoPersonSearchRsp()
        {
        }
        private SecResult stSecResult_;
        /// <summary>
        /// (股票搜索)
        /// <br>Type: SecResult</br>
        /// <br>Null: false</br>
        /// </summary>
        public SecResult stSecResult
        {
            get
            {
                return stSecResult_;
            }
            set
            {
                stSecResult_ = value;
            }
        }

        /// <summary>
        /// Null until read or assigned; it has the same type as stSeniorExecResult_ and is told
        /// apart from it only by tag 1 against tag 2.
        /// </summary>
        private PersonResult stShareHolderResult_;
        /// <summary>
        /// (十大股东)
        /// <br>Type: PersonResult</br>
        /// <br>Null: false</br>
        /// </summary>
        public PersonResult stShareHolderResult
        {
            get
            {
                return stShareHolderResult_;
            }
            set
            {
                stShareHolderResult_ = value;
            }
        }

        private PersonResult stSeniorExecResult_;
        /// <summary>
        /// (高管搜索)
        /// <br>Type: PersonResult</br>
        /// <br>Null: false</br>
        /// </summary>
        public PersonResult stSeniorExecResult
        {
            get
            {
                return stSeniorExecResult_;
            }
            set
            {
                stSeniorExecResult_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stSecResult, 0);
            _os.Write(stShareHolderResult, 1);
            _os.Write(stSeniorExecResult, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stSecResult = _is.Read<SecResult>(0, false);
            // If tags 1 and 2 were swapped here without the same change in WriteTo, the
            // shareholder and executive results would be exchanged with no error, because both
            // decode as PersonResult.
            stShareHolderResult = _is.Read<PersonResult>(1, false);
            stSeniorExecResult = _is.Read<PersonResult>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<SecResult>(stSecResult, @"stSecResult");
            _ds.Display<PersonResult>(stShareHolderResult, @"stShareHolderResult");
            _ds.Display<PersonResult>(stSeniorExecResult, @"stSeniorExecResult");
        }
    }
}
