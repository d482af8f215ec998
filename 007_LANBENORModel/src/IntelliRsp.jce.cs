/*
 * Holds one response record of eight fields and converts it to and from the tagged protocol stream
 * defined by ProtocolStruct. WriteTo emits the fields under tags 0 through 7. ReadFrom pulls them
 * back by those same tags. Display prints them with their names at a given level. The three
 * methods share only the private backing fields, so a field added or renumbered in one method must
 * be changed the same way in the other two, or a round trip loses or misplaces it.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IntelliRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        int _iScene;

        /// <summary>
        /// Property iScene.
        /// </summary>
        public int iScene
        {
            get
            {
                return this._iScene;
            }
            set
            {
                this._iScene = value;
            }
        }

        int _iOpCMD;

        /// <summary>
        /// Property iOpCMD.
        /// </summary>
        public int iOpCMD
        {
            get
            {
                return this._iOpCMD;
            }
            set
            {
                this._iOpCMD = value;
            }
        }

        /// <summary>
        /// The nested structures, the byte array, the dictionary and the list have no initializer
        /// and start as null; only the two int fields hold a usable value (zero) on a fresh
        /// instance.
        /// </summary>
        IntelliSession _stIntelliSession;

        /// <summary>
        /// Property stIntelliSession.
        /// </summary>
        public IntelliSession stIntelliSession
        {
            get
            {
                return this._stIntelliSession;
            }
            set
            {
                this._stIntelliSession = value;
            }
        }

        byte[] _vResult;

        /// <summary>
        /// Property vResult.
        /// </summary>
        public byte[] vResult
        {
            get
            {
                return this._vResult;
            }
            set
            {
                this._vResult = value;
            }
        }

        IntelliTextResult _stIntelliTextResult;

        /// <summary>
        /// Property stIntelliTextResult.
        /// </summary>
        public IntelliTextResult stIntelliTextResult
        {
            get
            {
                return this._stIntelliTextResult;
            }
            set
            {
                this._stIntelliTextResult = value;
            }
        }

        Dictionary<int, string> _mpParam;

        /// <summary>
        /// Property mpParam.
        /// </summary>
        public Dictionary<int, string> mpParam
        {
            get
            {
                return this._mpParam;
            }
            set
            {
                this._mpParam = value;
            }
        }

        List<RecommendStat> _vRecommendStat;

        /// <summary>
        /// Property vRecommendStat.
        /// </summary>
        public List<RecommendStat> vRecommendStat
        {
            get
            {
                return this._vRecommendStat;
            }
            set
            {
                this._vRecommendStat = value;
            }
        }

        CandidataStatList _stCandidataStatList;

        /// <summary>
        /// Property stCandidataStatList.
        /// </summary>
        public CandidataStatList stCandidataStatList
        {
            get
            {
                return this._stCandidataStatList;
            }
            set
            {
                this._stCandidataStatList = value;
            }
        }

        /// <summary>
        /// Does no setup; every field keeps its declared default until a setter or ReadFrom assigns
        /// it.
        /// </summary>
        public IntelliRsp()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Wraps the caller's stream in a new encoder before writing. Each Write call pairs a
            // value with its tag, and the tags rise in step with the field order, from iScene at 0
            // to stCandidataStatList at 7.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.iScene, 0);
            _os.Write(this.iOpCMD, 1);
            _os.Write(this.stIntelliSession, 2);
            // The raw byte array goes out under tag 3, between the two nested structures at tags 2
            // and 4.
            _os.Write(this.vResult, 3);
            _os.Write(this.stIntelliTextResult, 4);
            _os.Write(this.mpParam, 5);
            _os.Write(this.vRecommendStat, 6);
            _os.Write(this.stCandidataStatList, 7);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Each read passes the field's current value, the same tag WriteTo used, and false for
            // the last argument. A decoder reading tag 1 therefore fills iOpCMD, never iScene.
            this.iScene = _is.Read(this.iScene, 0, false);
            this.iOpCMD = _is.Read(this.iOpCMD, 1, false);
            // Nested structures use the generic Read<T> form, which is given the type instead of
            // the current value; the property is replaced by whatever that call returns.
            this.stIntelliSession = _is.Read<IntelliSession>(2, false);
            this.vResult = _is.Read(this.vResult, 3, false);
            this.stIntelliTextResult = _is.Read<IntelliTextResult>(4, false);
            // The dictionary and list go through the overload that takes the current field value,
            // so on a fresh object that argument is null.
            this.mpParam = _is.Read(this.mpParam, 5, false);
            this.vRecommendStat = _is.Read(this.vRecommendStat, 6, false);
            this.stCandidataStatList = _is.Read<CandidataStatList>(7, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Lists the fields in the same order as WriteTo, each labelled with its property name,
            // through a displayer built on the caller's StringBuilder and level.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.iScene, @"iScene");
            _ds.Display(this.iOpCMD, @"iOpCMD");
            _ds.Display(this.stIntelliSession, @"stIntelliSession");
            _ds.Display(this.vResult, @"vResult");
            _ds.Display(this.stIntelliTextResult, @"stIntelliTextResult");
            _ds.Display(this.mpParam, @"mpParam");
            _ds.Display(this.vRecommendStat, @"vRecommendStat");
            _ds.Display(this.stCandidataStatList, @"stCandidataStatList");
        }
    }
}
