/*
 * Carries one entertainment card payload: a nested weather struct, a video section, a hotpoint
 * section, a sub-command number and a page URL. WriteTo writes the five values under tags 0 to 4
 * in that order. ReadFrom reads the same tags back into the properties, and Display prints them in
 * the same order. The tag is what pairs each write with its read, so a tag changed in one method
 * but not the other would put a value into the wrong property.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaCard4MTTEntertain : ProtocolStruct
    {
        /// <summary>
        /// The three section fields are null until a setter or ReadFrom assigns them.
        /// </summary>
        private YiyaCard4MTTWeatherInfo weatherInfo;
        private YiyaVideoSection4Card videoSection;
        private YiyaWeixinHotpointSection4Card weixinHotpointSection;
        private int subCmd;
        /// <summary>
        /// Starts as an empty string rather than null, so a new instance has a string to write at
        /// tag 4 even if the URL is never set.
        /// </summary>
        private string pageUrl = string.Empty;

        public YiyaCard4MTTEntertain()
        {
        }

        public YiyaCard4MTTWeatherInfo stYiyaCard4MTTWeatherInfo
        {
            get
            {
                return this.weatherInfo;
            }
            set
            {
                this.weatherInfo = value;
            }
        }

        public YiyaVideoSection4Card stYiyaVideoSection
        {
            get
            {
                return this.videoSection;
            }
            set
            {
                this.videoSection = value;
            }
        }

        public YiyaWeixinHotpointSection4Card stYiyaWeixinHotpointSection
        {
            get
            {
                return this.weixinHotpointSection;
            }
            set
            {
                this.weixinHotpointSection = value;
            }
        }

        public int iSubCmd
        {
            get
            {
                return this.subCmd;
            }
            set
            {
                this.subCmd = value;
            }
        }

        public string sPageUrl
        {
            get
            {
                return this.pageUrl;
            }
            set
            {
                this.pageUrl = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            // The cast to ProtocolStruct picks the Write overload for nested structs. The weather
            // type is the YiyaCard4MTTWeatherInfo defined in this document, which has six strings
            // of its own.
            protocolEncodeStream.Write((ProtocolStruct) this.stYiyaCard4MTTWeatherInfo, 0);
            protocolEncodeStream.Write((ProtocolStruct) this.stYiyaVideoSection, 1);
            protocolEncodeStream.Write((ProtocolStruct) this.stYiyaWeixinHotpointSection, 2);
            protocolEncodeStream.Write(this.iSubCmd, 3);
            protocolEncodeStream.Write(this.sPageUrl, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Struct fields are read with the generic Read<T>(tag, false), which takes no current
            // value. Plain fields are read by passing in their current value.
            this.stYiyaCard4MTTWeatherInfo = _is.Read<YiyaCard4MTTWeatherInfo>(0, false);
            this.stYiyaVideoSection = _is.Read<YiyaVideoSection4Card>(1, false);
            this.stYiyaWeixinHotpointSection = _is.Read<YiyaWeixinHotpointSection4Card>(2, false);
            // The current value is passed in and the return value replaces it. The third argument
            // is false for every field read here.
            this.iSubCmd = _is.Read(this.iSubCmd, 3, false);
            this.sPageUrl = _is.Read(this.sPageUrl, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            // The same label argument is used for the weather struct in YiyaCard4MTTNews. The
            // sub-command line uses the same argument as iSubCmd in the other types here.
            protocolDisplayer.Display<YiyaCard4MTTWeatherInfo>(this.stYiyaCard4MTTWeatherInfo, l.ej(1628174531));
            protocolDisplayer.Display<YiyaVideoSection4Card>(this.stYiyaVideoSection, l.ej(1628174499));
            protocolDisplayer.Display<YiyaWeixinHotpointSection4Card>(this.stYiyaWeixinHotpointSection, l.ej(1628174474));
            protocolDisplayer.Display(this.iSubCmd, l.ej(1628067558));
            protocolDisplayer.Display(this.sPageUrl, l.ej(1628066791));
        }
    }
}
