/*
 * Returns a company's industrial chain as three product lists for upstream, downstream and main
 * products, three industry lists for upstream, downstream and belonged-to industries, and two
 * descriptive strings, all encoded under tags 0 to 7. Product lists take tags 0 to 2 and industry
 * lists tags 3 to 5, so lists of one element type are told apart only by their tag. WriteTo,
 * ReadFrom and Display walk the eight fields in one shared order.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///公司产业链返回
    public sealed class CompanyIndustrialChainRsp : ProtocolStruct
    {
        /// <summary>
        /// Lists start null and the two strings start empty; nothing here builds a list, so callers
        /// assign them or call ReadFrom.
        /// </summary>
        public CompanyIndustrialChainRsp()
        {
        }
        public List<Product> vUpstreamProducts
        {
            get { return m_vUpstreamProducts; }
            set { m_vUpstreamProducts = value; }
        }
        public List<Product> vDownstreamProducts
        {
            get { return m_vDownstreamProducts; }
            set { m_vDownstreamProducts = value; }
        }
        public List<Product> vMainProducts
        {
            get { return m_vMainProducts; }
            set { m_vMainProducts = value; }
        }
        public List<Industry> vUpstreamIndustries
        {
            get { return m_vUpstreamIndustries; }
            set { m_vUpstreamIndustries = value; }
        }
        public List<Industry> vDownstreamIndustries
        {
            get { return m_vDownstreamIndustries; }
            set { m_vDownstreamIndustries = value; }
        }
        public List<Industry> vBelongedIndustries
        {
            get { return m_vBelongedIndustries; }
            set { m_vBelongedIndustries = value; }
        }
        public string sConsumerGroup
        {
            get { return m_sConsumerGroup; }
            set { m_sConsumerGroup = value; }
        }
        public string sSalesMarket
        {
            get { return m_sSalesMarket; }
            set { m_sSalesMarket = value; }
        }
        #region Serialization

        /// <summary>
        /// Writes the six lists first and the consumer-group and sales-market strings last, under
        /// tags 6 and 7; a new field has to take tag 8 or above in both WriteTo and ReadFrom.
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vUpstreamProducts, 0);
            _os.Write(vDownstreamProducts, 1);
            _os.Write(vMainProducts, 2);
            _os.Write(vUpstreamIndustries, 3);
            _os.Write(vDownstreamIndustries, 4);
            _os.Write(vBelongedIndustries, 5);
            _os.Write(sConsumerGroup, 6);
            _os.Write(sSalesMarket, 7);
        }

        /// <summary>
        /// Each list field is replaced by what Read returns for its tag, with the field's current
        /// list, possibly null, passed in; the two strings follow the same pattern at tags 6 and 7.
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vUpstreamProducts = _is.Read(vUpstreamProducts, 0, false);
            this.vDownstreamProducts = _is.Read(vDownstreamProducts, 1, false);
            this.vMainProducts = _is.Read(vMainProducts, 2, false);
            this.vUpstreamIndustries = _is.Read(vUpstreamIndustries, 3, false);
            this.vDownstreamIndustries = _is.Read(vDownstreamIndustries, 4, false);
            this.vBelongedIndustries = _is.Read(vBelongedIndustries, 5, false);
            this.sConsumerGroup = _is.Read(sConsumerGroup, 6, false);
            this.sSalesMarket = _is.Read(sSalesMarket, 7, false);
        }
        /// <summary>
        /// Prints the eight fields under their property names in tag order, passing _level on to
        /// the displayer.
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vUpstreamProducts, "vUpstreamProducts");
            _ds.Display(vDownstreamProducts, "vDownstreamProducts");
            _ds.Display(vMainProducts, "vMainProducts");
            _ds.Display(vUpstreamIndustries, "vUpstreamIndustries");
            _ds.Display(vDownstreamIndustries, "vDownstreamIndustries");
            _ds.Display(vBelongedIndustries, "vBelongedIndustries");
            _ds.Display(sConsumerGroup, "sConsumerGroup");
            _ds.Display(sSalesMarket, "sSalesMarket");
        }
        #endregion
        /// <summary>
        /// The three product lists share the type List&lt;Product&gt;, as the three industry lists
        /// share List&lt;Industry&gt;, so swapping tags among them in WriteTo or ReadFrom would
        /// still compile but move data into the wrong list.
        /// </summary>
        private List<Product> m_vUpstreamProducts;
        private List<Product> m_vDownstreamProducts;
        private List<Product> m_vMainProducts;
        private List<Industry> m_vUpstreamIndustries;
        private List<Industry> m_vDownstreamIndustries;
        private List<Industry> m_vBelongedIndustries;
        private string m_sConsumerGroup = string.Empty;
        private string m_sSalesMarket = string.Empty;
    };
};
