/*
 * Wraps one province string under tag 0, with encode, decode and display for that single field.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SessionWeatherContext : ProtocolStruct
    {
        /// <summary>
        /// Starts empty, so WriteTo has a non-null string to send even if the property is never
        /// set.
        /// </summary>
        private string _sProvince = string.Empty;

        public SessionWeatherContext()
        {
        }

        public string sProvince
        {
            get
            {
                return _sProvince;
            }
            set
            {
                _sProvince = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sProvince, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded string replaces sProvince; tag 0 must match WriteTo.
            sProvince = _is.Read(sProvince, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sProvince, "sProvince");
        }
    }
}
