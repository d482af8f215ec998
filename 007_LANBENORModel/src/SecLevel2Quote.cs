/*
 * Decodes a level-2 quote and folds its extra depth data into the embedded SecQuote. WriteTo and
 * Display handle nine tagged fields, 0 to 8, taken from this object's own fields. ReadFrom reads
 * the same tags, then copies the eight depth fields into tSecQuote and marks its QuoteLevel as
 * QuoteMoreAvailable. After decoding, tSecQuote alone carries the full level-2 data.
 */
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecLevel2Quote : ProtocolStruct
    {
        /// <summary>
        /// Encoded under tag 0 ahead of the depth fields; after ReadFrom it also holds copies of
        /// them.
        /// </summary>
        private SecQuote m_tSecQuote;
        private long m_lTotalBidNum;
        private long m_lTotalOfferNum;
        private float m_fWeighteAvgBidPx;
        private float m_fWeighteAvgOfferPx;
        private int m_iActualBidOrderNum;
        private int m_iActualOfferOrderNum;
        /// <summary>
        /// After ReadFrom, this list instance and the one in tSecQuote are the same object.
        /// </summary>
        private List<int> m_vBidOrderQueue;
        private List<int> m_vOfferOrderQueue;

        public SecQuote tSecQuote
        {
            get { return m_tSecQuote; }
            set { m_tSecQuote = value; }
        }

        /// <summary>
        /// Setting this after ReadFrom updates only this object; tSecQuote keeps the value copied
        /// at read time.
        /// </summary>
        public long lTotalBidNum
        {
            get { return m_lTotalBidNum; }
            set { m_lTotalBidNum = value; }
        }

        public long lTotalOfferNum
        {
            get { return m_lTotalOfferNum; }
            set { m_lTotalOfferNum = value; }
        }

        public float fWeighteAvgBidPx
        {
            get { return m_fWeighteAvgBidPx; }
            set { m_fWeighteAvgBidPx = value; }
        }

        public float fWeighteAvgOfferPx
        {
            get { return m_fWeighteAvgOfferPx; }
            set { m_fWeighteAvgOfferPx = value; }
        }

        public int iActualBidOrderNum
        {
            get { return m_iActualBidOrderNum; }
            set { m_iActualBidOrderNum = value; }
        }

        public int iActualOfferOrderNum
        {
            get { return m_iActualOfferOrderNum; }
            set { m_iActualOfferOrderNum = value; }
        }

        public List<int> vBidOrderQueue
        {
            get { return m_vBidOrderQueue; }
            set { m_vBidOrderQueue = value; }
        }

        public List<int> vOfferOrderQueue
        {
            get { return m_vOfferOrderQueue; }
            set { m_vOfferOrderQueue = value; }
        }

        /// <summary>
        /// Encodes from this object's fields, not from tSecQuote, so depth values changed only on
        /// tSecQuote are not written.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos55675 = new ProtocolEncodeStream(_os);
            _tmpos55675.Write(this.m_tSecQuote, 0);
            _tmpos55675.Write(this.m_lTotalBidNum, 1);
            _tmpos55675.Write(this.m_lTotalOfferNum, 2);
            _tmpos55675.Write(this.m_fWeighteAvgBidPx, 3);
            _tmpos55675.Write(this.m_fWeighteAvgOfferPx, 4);
            _tmpos55675.Write(this.m_iActualBidOrderNum, 5);
            _tmpos55675.Write(this.m_iActualOfferOrderNum, 6);
            _tmpos55675.Write(this.m_vBidOrderQueue, 7);
            _tmpos55675.Write(this.m_vOfferOrderQueue, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_tSecQuote = _is.Read<SecQuote>(0, false);
            this.m_lTotalBidNum = _is.Read(this.m_lTotalBidNum, 1, false);
            this.m_lTotalOfferNum = _is.Read(this.m_lTotalOfferNum, 2, false);
            this.m_fWeighteAvgBidPx = _is.Read(this.m_fWeighteAvgBidPx, 3, false);
            this.m_fWeighteAvgOfferPx = _is.Read(this.m_fWeighteAvgOfferPx, 4, false);
            this.m_iActualBidOrderNum = _is.Read(this.m_iActualBidOrderNum, 5, false);
            this.m_iActualOfferOrderNum = _is.Read(this.m_iActualOfferOrderNum, 6, false);
            this.m_vBidOrderQueue = _is.Read<int>(this.m_vBidOrderQueue, 7, false);
            this.m_vOfferOrderQueue = _is.Read<int>(this.m_vOfferOrderQueue, 8, false);
            
            // The copies run after every tag has been read, so tSecQuote receives the decoded
            // values rather than the ones held before the read.
            m_tSecQuote.lTotalBidNum = this.m_lTotalBidNum;
            m_tSecQuote.lTotalOfferNum = this.m_lTotalOfferNum;
            m_tSecQuote.fWeighteAvgBidPx = this.m_fWeighteAvgBidPx;
            m_tSecQuote.fWeighteAvgOfferPx = this.m_fWeighteAvgOfferPx;
            m_tSecQuote.iActualBidOrderNum = this.m_iActualBidOrderNum;
            m_tSecQuote.iActualOfferOrderNum = this.m_iActualOfferOrderNum;
            // The lists are assigned by reference, so adding to either queue on one object changes
            // what the other sees. The scalar fields are independent copies from here on.
            m_tSecQuote.vBidOrderQueue = this.m_vBidOrderQueue;
            m_tSecQuote.vOfferOrderQueue = this.m_vOfferOrderQueue;
            // Marks the embedded quote as carrying depth data; nothing in this class resets the
            // level afterwards.
            m_tSecQuote.QuoteLevel = QuoteLevel.QuoteMoreAvailable;
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds55676 = new ProtocolDisplayer(_os, _level);
            _ds55676.Display(this.m_tSecQuote, "tSecQuote");
            _ds55676.Display(this.m_lTotalBidNum, "lTotalBidNum");
            _ds55676.Display(this.m_lTotalOfferNum, "lTotalOfferNum");
            _ds55676.Display(this.m_fWeighteAvgBidPx, "fWeighteAvgBidPx");
            _ds55676.Display(this.m_fWeighteAvgOfferPx, "fWeighteAvgOfferPx");
            _ds55676.Display(this.m_iActualBidOrderNum, "iActualBidOrderNum");
            _ds55676.Display(this.m_iActualOfferOrderNum, "iActualOfferOrderNum");
            _ds55676.Display(this.m_vBidOrderQueue, "vBidOrderQueue");
            _ds55676.Display(this.m_vOfferOrderQueue, "vOfferOrderQueue");
        }

    }
}
