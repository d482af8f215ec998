/*
 * Holds two protocol structs with the same eight fields: a quote, block type, two limit counts,
 * net big volume, net amount, big-order rate and an attribute. It also holds a plain quote class
 * with display-oriented properties. BlockDetail writes through a wrapping encode stream like the
 * other structs. BlockWithMarketData instead writes its own struct begin and end heads around the
 * fields, and when reading skips to the begin head and later to the matching end. Their defaults
 * differ too: BlockWithMarketData starts with a non-null SecQuote and block type 1, and
 * BlockDetail with null and zeros.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;
namespace LANBENOR.Model
{
    /// <summary>
    /// Fields carry tags 0 to 7 in both WriteTo and ReadFrom. The quote at tag 0 is a nested struct
    /// read through the generic Read&lt;SecQuote&gt; form.
    /// </summary>
    public sealed class BlockDetail:ProtocolStruct
    {
         public SecQuote stSecQuote
        {
            get {return _stSecQuote;}
            set { _stSecQuote = value;}
        }
         public int eBlockType
        {
            get {return _eBlockType;}
            set { _eBlockType = value;}
        }
         public int iStLimit
        {
            get {return _iStLimit;}
            set { _iStLimit = value;}
        }
         public int iNewLimit
        {
            get {return _iNewLimit;}
            set { _iNewLimit = value;}
        }
         public long lNetBigVolume
        {
            get {return _lNetBigVolume;}
            set { _lNetBigVolume = value;}
        }
         public float fNetAmount
        {
            get {return _fNetAmount;}
            set { _fNetAmount = value;}
        }
         public float fBigOrderVolumeRate
        {
            get {return _fBigOrderVolumeRate;}
            set { _fBigOrderVolumeRate = value;}
        }
         public int iAttribute
        {
            get {return _iAttribute;}
            set { _iAttribute = value;}
        }
                 public BlockDetail()
        {
        }
 public override void WriteTo(ProtocolEncodeStream es)
        {
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // stSecQuote is passed as it is, even when null. Nothing here substitutes a new
            // SecQuote, unlike in BlockWithMarketData.
            _os.Write(stSecQuote, 0);
            _os.Write(eBlockType, 1);
            _os.Write(iStLimit, 2);
            _os.Write(iNewLimit, 3);
            _os.Write(lNetBigVolume, 4);
            _os.Write(fNetAmount, 5);
            _os.Write(fBigOrderVolumeRate, 6);
            _os.Write(iAttribute, 7);
            }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // No current quote is passed in; the result of Read<SecQuote> replaces the old object.
            stSecQuote = _is.Read<SecQuote>(0, false);
            eBlockType =  _is.Read(eBlockType, 1, false);
            iStLimit =  _is.Read(iStLimit, 2, false);
            iNewLimit =  _is.Read(iNewLimit, 3, false);
            lNetBigVolume =  _is.Read(lNetBigVolume, 4, false);
            fNetAmount =  _is.Read(fNetAmount, 5, false);
            fBigOrderVolumeRate =  _is.Read(fBigOrderVolumeRate, 6, false);
            iAttribute =  _is.Read(iAttribute, 7, false);
            }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stSecQuote, "stSecQuote");
            _ds.Display(eBlockType, "eBlockType");
            _ds.Display(iStLimit, "iStLimit");
            _ds.Display(iNewLimit, "iNewLimit");
            _ds.Display(lNetBigVolume, "lNetBigVolume");
            _ds.Display(fNetAmount, "fNetAmount");
            _ds.Display(fBigOrderVolumeRate, "fBigOrderVolumeRate");
            _ds.Display(iAttribute, "iAttribute");
            }
         #region Key
                  /// <summary>
                  /// No initializers: _stSecQuote starts null and the numeric fields start at zero.
                  /// </summary>
                  private SecQuote _stSecQuote;
         private int _eBlockType ;
         private int _iStLimit ;
         private int _iNewLimit ;
         private long _lNetBigVolume ;
         private float _fNetAmount ;
         private float _fBigOrderVolumeRate ;
         private int _iAttribute ;
                 #endregion  
    }


    /// <summary>
    /// Same fields and tags as BlockDetail, but it writes straight to es between explicit struct
    /// heads and never writes a null quote.
    /// </summary>
    public sealed class BlockWithMarketData : ProtocolStruct
    {
        public SecQuote stSecQuote
        {
            get { return _stSecQuote; }
            set { _stSecQuote = value; }
        }
        public int eBlockType
        {
            get { return _eBlockType; }
            set { _eBlockType = value; }
        }
        public int iStLimit
        {
            get { return _iStLimit; }
            set { _iStLimit = value; }
        }
        public int iNewLimit
        {
            get { return _iNewLimit; }
            set { _iNewLimit = value; }
        }
        public long lNetBigVolume
        {
            get { return _lNetBigVolume; }
            set { _lNetBigVolume = value; }
        }
        public float fNetAmount
        {
            get { return _fNetAmount; }
            set { _fNetAmount = value; }
        }
        public float fBigOrderVolumeRate
        {
            get { return _fBigOrderVolumeRate; }
            set { _fBigOrderVolumeRate = value; }
        }

        public int iAttribute
        {
            get { return _iAttribute; }
            set { _iAttribute = value; }
        }
        public BlockWithMarketData()
        {
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The value returned by the STRUCT_BEGIN head is kept in __var and handed to the
            // STRUCT_END call. Every field write happens between the two.
            int __var = es.WriteHead(ProtocolStruct.STRUCT_BEGIN, 0);
            // A null quote is replaced by a new SecQuote, so tag 0 always carries a struct even if
            // the property was set to null.
            if (null != stSecQuote)
            {
                es.Write(stSecQuote, 0);
            }
            else
            {
                es.Write(new SecQuote(), 0);
            }
            es.Write(eBlockType, 1);
            es.Write(iStLimit, 2);
            es.Write(iNewLimit, 3);
            es.Write(lNetBigVolume, 4);
            es.Write(fNetAmount, 5);
            es.Write(fBigOrderVolumeRate, 6);
            es.Write(iAttribute, 7);
            // Closes the struct using the value saved from the opening head, pairing the two.
            es.WriteHead(ProtocolStruct.STRUCT_END, __var);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The returned head is kept so its tag can be given to SkipToStructEnd after the last
            // field. That moves the stream to the end of this struct, past any fields not read
            // here.
            var head = _is.SkipToStructBegin();
            // The existing quote, a new SecQuote by default, is passed in as the current value.
            // BlockDetail differs by using Read<SecQuote> without one.
            stSecQuote =_is.Read(stSecQuote, 0, false);
            eBlockType = _is.Read(eBlockType, 1, false);
            iStLimit = _is.Read(iStLimit, 2, false);
            iNewLimit = _is.Read(iNewLimit, 3, false);
            lNetBigVolume = _is.Read(lNetBigVolume, 4, false);
            fNetAmount = _is.Read(fNetAmount, 5, false);
            fBigOrderVolumeRate = _is.Read(fBigOrderVolumeRate, 6, false);
            iAttribute = _is.Read(iAttribute, 7, false);
            _is.SkipToStructEnd(head.tag);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stSecQuote, "stSecQuote");
            _ds.Display(eBlockType, "eBlockType");
            _ds.Display(iStLimit, "iStLimit");
            _ds.Display(iNewLimit, "iNewLimit");
            _ds.Display(lNetBigVolume, "lNetBigVolume");
            _ds.Display(fNetAmount, "fNetAmount");
            _ds.Display(fBigOrderVolumeRate, "fBigOrderVolumeRate");
            _ds.Display(iAttribute, "iAttribute");
        }
        #region Key

        /// <summary>
        /// eBlockType defaults to 1 here but to 0 in BlockDetail, so an unfilled instance writes 1
        /// at tag 1.
        /// </summary>
        private int _eBlockType = 1;
        private int _iStLimit = 0;
        private int _iNewLimit = 0;
        private long _lNetBigVolume = 0;
        private float _fNetAmount = 0.0F;
        private float _fBigOrderVolumeRate = 0.0F;
        private int _iAttribute = 0;
        /// <summary>
        /// Starts as a new SecQuote, so stSecQuote is non-null on a fresh instance. WriteTo still
        /// guards against it being set to null later.
        /// </summary>
        private SecQuote _stSecQuote = new SecQuote();
        #endregion  
    }

    /// <summary>
    /// Plain quote holder with auto-properties and no serialization or conversion code in this
    /// file. Numbers start at 0 and strings at null.
    /// </summary>
    public  class SecQuoteStock
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        public string SecCode { get; set; }
        /// <summary>
        /// 股票名称
        /// </summary>
        public string SecName { get; set; }
        /// <summary>
        /// 最新价
        /// </summary>
        public double NewPrice { get; set; }
        /// <summary>
        /// 涨停价
        /// </summary>
        public double StayPrice { get; set; }
        /// <summary>
        /// 跌停价
        /// </summary>
        public double FallPrice { get; set; }
        /// <summary>
        /// 涨跌幅
        /// </summary>
        public double Range { get; set; }
        /// <summary>
        /// 前收
        /// </summary>
        public double PrePrice { get; set; }
        /// <summary>
        /// 开盘价
        /// </summary>
        public double OpenPrice { get; set; }
        /// <summary>
        /// 最高价
        /// </summary>
        public double HighPrice { get; set; }
        /// <summary>
        /// 最低价
        /// </summary>
        public double LowPrice { get; set; }
        /// <summary>
        /// 外盘
        /// </summary>
        public double OutVol { get; set; }
        /// <summary>
        /// 内盘
        /// </summary>
        public double InVol { get; set; }
        /// <summary>
        /// 委买价
        /// </summary>
        public double Bp1 { get; set; }
        /// <summary>
        /// 委买力度
        /// </summary>
        public double Bv1 { get; set; }
        /// <summary>
        /// 委卖价
        /// </summary>
        public double Sp1 { get; set; }
        /// <summary>
        /// 委卖力度
        /// </summary>
        public double Sv1 { get; set; }
        /// <summary>
        /// 成交额
        /// </summary>
        public double BusinessBalance { get; set; }
        /// <summary>
        ///成交量
        /// </summary>
        public long BusinessAmount { get; set; }
        /// <summary>
        ///均价
        /// </summary>
        public double Average { get; set; }
        /// <summary>
        ///换手率
        /// </summary>
        public double Exchv { get; set; }
        /// <summary>
        ///量比
        /// </summary>
        public double Volr { get; set; }
        /// <summary>
        ///39股席位信息 当买一是机构时有值
        /// </summary>
        public IspInfo InstitutionInfo { get; set; }
        /// <summary>
        ///停牌标志
        /// </summary>
        public int PauseFlag { get; set; }
        /// <summary>
        /// 主动性买入
        /// </summary>
        public double ActiveBuy { get; set; }
        /// <summary>
        /// 主动性买出
        /// </summary>
        public double ActiveSell { get; set; }
    }
}
