/*
 * Carries one news card payload: the shared weather struct, a list of brief news items, a "more"
 * URL, a sub-command number and a page URL. WriteTo and ReadFrom use tags 0 to 4 in that order,
 * and Display follows the same order. The property for sMoreUrl is declared before iSubCmd, but
 * only the tag numbers set the wire order: sMoreUrl is tag 2 and iSubCmd is tag 3.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaCard4MTTNews : ProtocolStruct
    {
        private YiyaCard4MTTWeatherInfo weatherInfo;
        /// <summary>
        /// Null until set or read. An empty list and a null list are different values to hand to
        /// the encoder.
        /// </summary>
        private List<YiyaNewsBriefInfo4MTTCard> newsInfo;
        private int subCmd;
        /// <summary>
        /// Both URLs start as empty strings, so they have a value to write without being set.
        /// </summary>
        private string moreUrl = string.Empty;
        private string pageUrl = string.Empty;

        public YiyaCard4MTTNews()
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

        public List<YiyaNewsBriefInfo4MTTCard> vecNewsInfo
        {
            get
            {
                return this.newsInfo;
            }
            set
            {
                this.newsInfo = value;
            }
        }

        public string sMoreUrl
        {
            get
            {
                return this.moreUrl;
            }
            set
            {
                this.moreUrl = value;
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
            protocolEncodeStream.Write((ProtocolStruct) this.stYiyaCard4MTTWeatherInfo, 0);
            // Casting to ICollection picks the collection overload of Write, which writes the
            // whole list under tag 1.
            protocolEncodeStream.Write<YiyaNewsBriefInfo4MTTCard>((ICollection<YiyaNewsBriefInfo4MTTCard>) this.vecNewsInfo, 1);
            protocolEncodeStream.Write(this.sMoreUrl, 2);
            protocolEncodeStream.Write(this.iSubCmd, 3);
            protocolEncodeStream.Write(this.sPageUrl, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stYiyaCard4MTTWeatherInfo = _is.Read<YiyaCard4MTTWeatherInfo>(0, false);
            // The existing list is passed in and the returned list replaces the field reference.
            this.vecNewsInfo = _is.Read<YiyaNewsBriefInfo4MTTCard>(this.vecNewsInfo, 1, false);
            this.sMoreUrl = _is.Read(this.sMoreUrl, 2, false);
            this.iSubCmd = _is.Read(this.iSubCmd, 3, false);
            this.sPageUrl = _is.Read(this.sPageUrl, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            // Fields are displayed in tag order, so the printed layout matches the order written
            // by WriteTo.
            protocolDisplayer.Display<YiyaCard4MTTWeatherInfo>(this.stYiyaCard4MTTWeatherInfo, l.ej(1628174531));
            protocolDisplayer.Display<YiyaNewsBriefInfo4MTTCard>(this.vecNewsInfo, l.ej(1628175208));
            protocolDisplayer.Display(this.sMoreUrl, l.ej(1628067531));
            protocolDisplayer.Display(this.iSubCmd, l.ej(1628067558));
            protocolDisplayer.Display(this.sPageUrl, l.ej(1628066791));
        }
    }
}
