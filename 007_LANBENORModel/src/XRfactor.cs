/*
 * Holds two floats, a and b, which are serialized at tags 0 and 1 and displayed in that order.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class XRfactor : ProtocolStruct
    {
        private float _b;
        /// <summary>
        /// a starts at 1 and b starts at 0, so a fresh instance holds a = 1 and b = 0 until it is
        /// read or assigned. a takes tag 0 even though b is declared first.
        /// </summary>
        private float _a = 1f;

        public XRfactor()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.a, "a");
            displayer.Display(this.b, "b");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The value Read returns is cast to float before it is stored through the property.
            this.a = (float) _is.Read(this.a, 0, false);
            this.b = (float) _is.Read(this.b, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.a, 0);
            stream.Write(this.b, 1);
        }

        public float a
        {
            get
            {
                return this._a;
            }
            set
            {
                this._a = value;
            }
        }

        public float b
        {
            get
            {
                return this._b;
            }
            set
            {
                this._b = value;
            }
        }
    }
}
