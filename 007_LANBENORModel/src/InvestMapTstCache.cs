/*
 * Holds three lists of PersonTstCacheItem entries for an investor look-through cache:
 * senior-executive holders, institutional holders and tradable-share holders. WriteTo encodes the
 * lists under tags 0, 1 and 2, and ReadFrom decodes those same tags back into the properties.
 * Display lists them in the same order.
 */
#region Using directives

using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

using LANBENOR.Model;

#endregion

namespace LANBENOR.Model
{
    /// <summary>
    /// 投资者透视缓存
    /// </summary>
    public sealed class InvestMapTstCache : ProtocolStruct
    {
        public InvestMapTstCache() 
        {
        }

        /// <summary>
        /// None of the three list fields is initialised here, so each stays null until it is
        /// assigned or filled by ReadFrom.
        /// </summary>
        private List<PersonTstCacheItem> _vSeniorExec;

        /// <summary>
        /// 高管股东
        /// </summary>
        public List<PersonTstCacheItem> vSeniorExec
        {
            get { return _vSeniorExec; }
            set { _vSeniorExec = value; }
        }

        private List<PersonTstCacheItem> _vShareHolder;

        /// <summary>
        /// 机构股东
        /// </summary>
        public List<PersonTstCacheItem> vShareHolder
        {
            get { return _vShareHolder; }
            set { _vShareHolder = value; }
        }

        private List<PersonTstCacheItem> _vTradableShareHolder;

        /// <summary>
        /// 流通股东
        /// </summary>
        public List<PersonTstCacheItem> vTradableShareHolder
        {
            get { return _vTradableShareHolder; }
            set { _vTradableShareHolder = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            // The write order and tags follow the property order and must stay aligned with
            // ReadFrom.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vSeniorExec, 0);
            _os.Write(this.vShareHolder, 1);
            _os.Write(this.vTradableShareHolder, 2);
         }

        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each list is read by the tag it was written under in WriteTo. The current value is
            // passed in, and Read's result is assigned back to the property.
            this.vSeniorExec = _is.Read(this.vSeniorExec, 0, false);
            this.vShareHolder = _is.Read(this.vShareHolder, 1, false);
            this.vTradableShareHolder = _is.Read(this.vTradableShareHolder, 2, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vSeniorExec,"vSeniorExec");
            _ds.Display(this.vShareHolder,"vShareHolder");
            _ds.Display(this.vTradableShareHolder,"vTradableShareHolder");
        }
    };
}
