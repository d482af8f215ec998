/*
 * Holds one scene entry of a card: a scene number, an operation command number and an opaque byte
 * array, under tags 0, 1 and 2. YiyaCardInfo holds a list of these at its tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaCardData : ProtocolStruct
    {
        private int scene;
        private int opCmd;
        /// <summary>
        /// Null until set or read. The byte array is treated as opaque here: it is written and read
        /// whole and never parsed.
        /// </summary>
        private byte[] res;

        public YiyaCardData()
        {
        }

        public int iScene
        {
            get
            {
                return this.scene;
            }
            set
            {
                this.scene = value;
            }
        }

        public int iOpCMD
        {
            get
            {
                return this.opCmd;
            }
            set
            {
                this.opCmd = value;
            }
        }

        public byte[] vcRes
        {
            get
            {
                return this.res;
            }
            set
            {
                this.res = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.iScene, 0);
            protocolEncodeStream.Write(this.iOpCMD, 1);
            // The byte array goes through the same Write(value, tag) form as the two ints, under
            // tag 2.
            protocolEncodeStream.Write(this.vcRes, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iScene = _is.Read(this.iScene, 0, false);
            this.iOpCMD = _is.Read(this.iOpCMD, 1, false);
            // The current array is passed in and the returned array replaces the field reference.
            this.vcRes = _is.Read(this.vcRes, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iScene, l.ej(1628052128));
            protocolDisplayer.Display(this.iOpCMD, l.ej(1628102175));
            protocolDisplayer.Display(this.vcRes, l.ej(1628170248));
        }
    }
}
