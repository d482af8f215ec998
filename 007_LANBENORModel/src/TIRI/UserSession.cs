/*
 * Keeps the per-conversation state of a UserSession as a ProtocolStruct that can be encoded,
 * decoded and printed. Each piece of state sits in a private field behind a plain get/set property
 * with no checks. WriteTo and ReadFrom go through the same fifteen fields in the same order,
 * giving each one a fixed numeric tag from 0 to 14. The nested ContextReuseInfo is tag 14. Display
 * lists the same fields by name for debugging. Any field added to the class has to be added to all
 * three methods with a new tag.
 */
using LANBENOR.Core.Protocol;

using System.Text;

namespace LANBENOR.Model.TIRI
{
    // 用户Session
    public sealed class UserSession : ProtocolStruct
    {
        // Session唯一标识。
        private string _guid = string.Empty;
        // Session更新版本号。用于防止TIRI处理乱序请求。
        private int _version;
        // 服务端生成的session ID。
        private string _sessionId = string.Empty;
        // Session所需的当前状态，0n的值标示TIRI内部指定输出数据，负值标示与场景用法相关的指定输出数据。
        private int _sessionStatus;
        // 会话场景。
        private int _scene;
        // 调用相关，当前上一个op指令。
        private int _lastOpCmd;
        // 调用相关，上一句o。
        private string _lastOStr = string.Empty;
        // 上一句读。
        private string _lastPrintStr = string.Empty;
        // 上一句read。
        private string _lastReadStr = string.Empty;
        // 标示当前场景及其他场景的相关用户状态，用于TIRI透传。
        private string _sceneContext = string.Empty;
        // 会话连续遇到的错误次数，包括语意不清、不能识别、安全不安全等。
        private int _sessionErrCount;
        // 客户端传入的下一个请求的类型。
        private int _expectNextReqType;
        // 名片识别场景特殊的计数。
        private int _nameCardErrCount;
        // 上一次请求完成后的seesion的时间戳，用于处理session的复用。
        private int _lastUpdateTime;
        // 跨请求信息复用。
        private ContextReuseInfo _contextReuseInfo;

        // Session唯一标识。
        public string sGUID
        {
            get
            {
                return _guid;
            }
            set
            {
                _guid = value;
            }
        }

        // Session更新版本号。用于防止TIRI处理乱序请求。
        public int iVersion
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        // 服务端生成的session ID。
        public string sSessionID
        {
            get
            {
                return _sessionId;
            }
            set
            {
                _sessionId = value;
            }
        }

        // Session所需的当前状态，0n的值标示TIRI内部指定输出数据，负值标示与场景用法相关的指定输出数据。
        public int iSessionStatus
        {
            get
            {
                return _sessionStatus;
            }
            set
            {
                _sessionStatus = value;
            }
        }

        // 会话场景。
        public int iScene
        {
            get
            {
                return _scene;
            }
            set
            {
                _scene = value;
            }
        }

        // 调用相关，当前上一个op指令。
        public int iLastOpCMD
        {
            get
            {
                return _lastOpCmd;
            }
            set
            {
                _lastOpCmd = value;
            }
        }

        // 调用相关，上一句o。
        public string sLastOStr
        {
            get
            {
                return _lastOStr;
            }
            set
            {
                _lastOStr = value;
            }
        }

        // 上一句读。
        public string sLastPrintStr
        {
            get
            {
                return _lastPrintStr;
            }
            set
            {
                _lastPrintStr = value;
            }
        }

        // 上一句read。
        public string sLastReadStr
        {
            get
            {
                return _lastReadStr;
            }
            set
            {
                _lastReadStr = value;
            }
        }

        // 标示当前场景及其他场景的相关用户状态，用于TIRI透传。
        public string sSceneContext
        {
            get
            {
                return _sceneContext;
            }
            set
            {
                _sceneContext = value;
            }
        }

        // 会话连续遇到的错误次数，包括语意不清、不能识别、安全不安全等。
        public int iSessionErrCount
        {
            get
            {
                return _sessionErrCount;
            }
            set
            {
                _sessionErrCount = value;
            }
        }

        // 客户端传入的下一个请求的类型。
        public int iExpectNextReqType
        {
            get
            {
                return _expectNextReqType;
            }
            set
            {
                _expectNextReqType = value;
            }
        }

        // 名片识别场景特殊的计数。
        public int iNameCardErrCount
        {
            get
            {
                return _nameCardErrCount;
            }
            set
            {
                _nameCardErrCount = value;
            }
        }

        // 上一次请求完成后的seesion的时间戳，用于处理session的复用。
        public int iLastUpdateTime
        {
            get
            {
                return _lastUpdateTime;
            }
            set
            {
                _lastUpdateTime = value;
            }
        }

        // 跨请求信息复用。
        public ContextReuseInfo stContextReuseInfo
        {
            get
            {
                return _contextReuseInfo;
            }
            set
            {
                _contextReuseInfo = value;
            }
        }

        /// <summary>
        /// Encodes the session by writing every property under its tag. The tag numbers are the
        /// contract with ReadFrom: a field written under tag 3 is only recovered by a read of tag
        /// 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the incoming stream in a new ProtocolEncodeStream, and all writes for this
            // struct go through that wrapper.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);

            // The order runs 0 through 14 to mirror ReadFrom. Renumbering or swapping a tag here
            // without the same change there would decode a value into the wrong property.
            os.Write(sGUID, 0);
            os.Write(iVersion, 1);
            os.Write(sSessionID, 2);
            os.Write(iSessionStatus, 3);
            os.Write(iScene, 4);
            os.Write(iLastOpCMD, 5);
            os.Write(sLastOStr, 6);
            os.Write(sLastPrintStr, 7);
            os.Write(sLastReadStr, 8);
            os.Write(sSceneContext, 9);
            os.Write(iSessionErrCount, 10);
            os.Write(iExpectNextReqType, 11);
            os.Write(iNameCardErrCount, 12);
            os.Write(iLastUpdateTime, 13);
            // The cast picks the ProtocolStruct overload of Write for the nested structure. The
            // field has no initializer, so it is null until something assigns it or ReadFrom fills
            // it.
            os.Write((ProtocolStruct)stContextReuseInfo, 14);
        }
        /// <summary>
        /// Decodes by reading each tag back into its property, using the same numbering as WriteTo.
        /// Each scalar or string read is handed the property's current value. For a freshly built
        /// session, the strings start as string.Empty and the ints start at 0.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Every read passes false as its last argument. It is the same for all fifteen tags,
            // so none of the fields is treated differently from the others.
            sGUID = _is.Read(sGUID, 0, false);
            iVersion = _is.Read(iVersion, 1, false);
            sSessionID = _is.Read(sSessionID, 2, false);
            iSessionStatus = _is.Read(iSessionStatus, 3, false);
            iScene = _is.Read(iScene, 4, false);
            iLastOpCMD = _is.Read(iLastOpCMD, 5, false);
            sLastOStr = _is.Read(sLastOStr, 6, false);
            sLastPrintStr = _is.Read(sLastPrintStr, 7, false);
            sLastReadStr = _is.Read(sLastReadStr, 8, false);
            sSceneContext = _is.Read(sSceneContext, 9, false);
            iSessionErrCount = _is.Read(iSessionErrCount, 10, false);
            iExpectNextReqType = _is.Read(iExpectNextReqType, 11, false);
            iNameCardErrCount = _is.Read(iNameCardErrCount, 12, false);
            iLastUpdateTime = _is.Read(iLastUpdateTime, 13, false);
            // Unlike the other fields, the nested structure is read through the generic Read<T>
            // with only the tag and flag. It does not receive the current value, and the result
            // replaces whatever object was there before.
            stContextReuseInfo = _is.Read<ContextReuseInfo>(14, false);
        }
        /// <summary>
        /// Writes a readable dump of the session into the given StringBuilder at the given nesting
        /// level. Each value is labelled with its property name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            // A ProtocolDisplayer carries the builder and level, so the nested ContextReuseInfo
            // can be shown indented below this struct.
            ProtocolDisplayer os = new ProtocolDisplayer(_os, _level);

            os.Display(sGUID, "sGUID");
            os.Display(iVersion, "iVersion");
            os.Display(sSessionID, "sSessionID");
            os.Display(iSessionStatus, "iSessionStatus");
            os.Display(iScene, "iScene");
            os.Display(iLastOpCMD, "iLastOpCMD");
            os.Display(sLastOStr, "sLastOStr");
            os.Display(sLastPrintStr, "sLastPrintStr");
            os.Display(sLastReadStr, "sLastReadStr");
            os.Display(sSceneContext, "sSceneContext");
            os.Display(iSessionErrCount, "iSessionErrCount");
            os.Display(iExpectNextReqType, "iExpectNextReqType");
            os.Display(iNameCardErrCount, "iNameCardErrCount");
            os.Display(iLastUpdateTime, "iLastUpdateTime");
            // The nested structure is shown through the generic Display overload, after all the
            // flat fields, following the tag order of WriteTo.
            os.Display<ContextReuseInfo>(stContextReuseInfo, "stContextReuseInfo");
        }
    }
}
