/*
 * Carries a push response as six strings, written and read under numbers 0 to 5, plus PushMessage,
 * a PushData decoded on demand from the JSON in sMesssage. PushMessage is not part of WriteTo or
 * ReadFrom. It can only be produced after a setter or ReadFrom has filled sMesssage, and only when
 * the getter is called. Display shows the six strings only.
 */
using System;
using LANBENOR.Core.Protocol;
using Newtonsoft.Json;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class PushMsgRsp : ProtocolStruct
    {
        public PushMsgRsp()
        {
        }

        /// <summary>
        /// Cache for PushMessage. It stays null until a decode succeeds and is never cleared, so
        /// changing sMesssage afterwards does not refresh it.
        /// </summary>
        private PushData _PushMessage;

        private string _iMessageId = string.Empty;

        private string _sTitle = string.Empty;

        private string _sText = string.Empty;

        private string _sLogo = string.Empty;

        private string _sLogoUrl = string.Empty;

        private string _sMesssage = string.Empty;

        public PushData PushMessage
        {
            get
            {
                // Only a null cache triggers decoding, so a skipped decode is retried on every
                // read, while a successful one is reused.
                if (_PushMessage == null)
                {
                    if (!string.IsNullOrWhiteSpace(sMesssage))
                    {
                        // sMesssage is parsed as JSON into MessageBody, whose custom member holds
                        // the payload as a Base64 string.
                        MessageBody json = JsonConvert.DeserializeObject<MessageBody>(sMesssage);
                        if (!ObjectExtensions.IsNull(json.custom))
                        {
                            // Convert.FromBase64String throws FormatException when custom is not
                            // valid Base64; otherwise the decoded bytes are read as one PushData.
                            ProtocolDecodeStream ds = new ProtocolDecodeStream(Convert.FromBase64String(json.custom));
                            _PushMessage = ds.Read<PushData>();
                        }
                    }
                }
                // Returns null when sMesssage is null, empty or whitespace, or when custom is
                // reported as null.
                return _PushMessage;
            }
        }

        public string iMessageId
        {
            get
            {
                return _iMessageId;
            }
            set
            {
                _iMessageId = value;
            }
        }

        public string sTitle
        {
            get
            {
                return _sTitle;
            }
            set
            {
                _sTitle = value;
            }
        }

        public string sText
        {
            get
            {
                return _sText;
            }
            set
            {
                _sText = value;
            }
        }

        public string sLogo
        {
            get
            {
                return _sLogo;
            }
            set
            {
                _sLogo = value;
            }
        }

        public string sLogoUrl
        {
            get
            {
                return _sLogoUrl;
            }
            set
            {
                _sLogoUrl = value;
            }
        }

        /// <summary>
        /// Spelled with three s; this is the JSON source for PushMessage and the field written
        /// under number 5.
        /// </summary>
        public string sMesssage
        {
            get
            {
                return _sMesssage;
            }
            set
            {
                _sMesssage = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iMessageId, 0);
            _os.Write(sTitle, 1);
            _os.Write(sText, 2);
            _os.Write(sLogo, 3);
            _os.Write(sLogoUrl, 4);
            _os.Write(sMesssage, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iMessageId = _is.Read(iMessageId, 0, false);
            sTitle = _is.Read(sTitle, 1, false);
            sText = _is.Read(sText, 2, false);
            sLogo = _is.Read(sLogo, 3, false);
            sLogoUrl = _is.Read(sLogoUrl, 4, false);
            sMesssage = _is.Read(sMesssage, 5, false);
        }

        public override void Display(global::System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iMessageId, "iMessageId");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sText, "sText");
            _ds.Display(sLogo, "sLogo");
            _ds.Display(sLogoUrl, "sLogoUrl");
            _ds.Display(sMesssage, "sMesssage");
        }
    }
}
