/*
 * Holds a server reply made of an int result code, a nested user-session record and a
 * string-to-string map. It encodes, decodes and prints them under tags 0, 1 and 2. WriteTo and
 * ReadFrom must keep these tags matched for a written reply to be read back.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaServerRsp : ProtocolStruct
    {
        private int _iRet;

        private UserSession _stUserSession = null;

        /// <summary>
        /// Starts as null, so no map is present until one is assigned or read.
        /// </summary>
        private Dictionary<string, string> _mapNeInAnswer = null;

        public YiyaServerRsp()
        {
        }

        /// <summary>
        /// 业务结果代码 类型: int
        ///</summary>
        public int iRet
        {
            get
            {
                return this._iRet;
            }
            set
            {
                this._iRet = value;
            }
        }

        /// <summary>
        /// 用户session信息,data可以为空 类型: UserSession
        ///</summary>
        public UserSession stUserSession
        {
            get
            {
                return this._stUserSession;
            }
            set
            {
                this._stUserSession = value;
            }
        }

        /// <summary>
        /// 神经元中标结果结果 类型: Dictionary<String,String>
        ///</summary>
        public Dictionary<string, string> mapNeInAnswer
        {
            get
            {
                return this._mapNeInAnswer;
            }
            set
            {
                this._mapNeInAnswer = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iRet, 0);
            _os.Write((ProtocolStruct)this._stUserSession, 1);
            // The map goes out through the two-type generic Write, with keys and values both as
            // strings, under tag 2.
            _os.Write<string, string>(this._mapNeInAnswer, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iRet = _is.Read(this._iRet, 0, false);
            // The session record is read through Read<UserSession>(1, false) without passing the
            // current instance, while the map read at tag 2 does pass the current map and keeps
            // the returned one.
            this._stUserSession = _is.Read<UserSession>(1, false);
            this._mapNeInAnswer = _is.Read<string, string>(this._mapNeInAnswer, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iRet, "iRet");
            _ds.Display<UserSession>(this._stUserSession, "stUserSession");
            _ds.Display<string, string>(this._mapNeInAnswer, "mapNeInAnswer");
        }
    }
}
