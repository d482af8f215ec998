/*
 * Keeps capital flow figures for one time point as protocol structs. CapitalAllDDZDesc holds a
 * timestamp and forty-eight counters: amounts, volumes and trade counts, each split by Super, Big,
 * Mid and Small, by In and Out, and by ZD and BD. WriteTo and ReadFrom move all forty-nine values
 * under tags 0 to 48. AddItem folds another record's counters into this one, the Get methods
 * combine selected counters into totals or differences, and ToString renders the timestamp.
 * CapitalDDZCacheValue carries a string-keyed dictionary of CapitalDDZDesc lists as a struct with
 * a single tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// Every counter is named by one pattern: the size class Super, Big, Mid or Small, then In or
    /// Out, then ZD or BD, then Amt, Vol or TradNum. Within each group of sixteen, the ZD block
    /// comes before the BD block. Inside each block the order is Super, Big, Mid, Small, with In
    /// before Out. Fields, properties, tags, Display and AddItem all follow this same order, which
    /// lets them be checked against one another line by line.
    /// </summary>
    public sealed class CapitalAllDDZDesc : ProtocolStruct
    {
        /// <summary>
        /// The raw timestamp, encoded under tag 0. AddItem does not add it, and within this class
        /// only GettTime reads it to build a DateTime.
        /// </summary>
        private long _lTime = 0;
        /// <summary>
        /// Sixteen float amounts, encoded under tags 1 to 16 and starting at zero.
        /// </summary>
        private float _fSuperInZDAmt = 0.0f;
        private float _fSuperOutZDAmt = 0.0f;
        private float _fBigInZDAmt = 0.0f;
        private float _fBigOutZDAmt = 0.0f;
        private float _fMidInZDAmt = 0.0f;
        private float _fMidOutZDAmt = 0.0f;
        private float _fSmallInZDAmt = 0.0f;
        private float _fSmallOutZDAmt = 0.0f;
        private float _fSuperInBDAmt = 0.0f;
        private float _fSuperOutBDAmt = 0.0f;
        private float _fBigInBDAmt = 0.0f;
        private float _fBigOutBDAmt = 0.0f;
        private float _fMidInBDAmt = 0.0f;
        private float _fMidOutBDAmt = 0.0f;
        private float _fSmallInBDAmt = 0.0f;
        private float _fSmallOutBDAmt = 0.0f;
        /// <summary>
        /// Sixteen long volumes, encoded under tags 17 to 32 in the same order as the amounts.
        /// </summary>
        private long _lSuperInZDVol = 0;
        private long _lSuperOutZDVol = 0;
        private long _lBigInZDVol = 0;
        private long _lBigOutZDVol = 0;
        private long _lMidInZDVol = 0;
        private long _lMidOutZDVol = 0;
        private long _lSmallInZDVol = 0;
        private long _lSmallOutZDVol = 0;
        private long _lSuperInBDVol = 0;
        private long _lSuperOutBDVol = 0;
        private long _lBigInBDVol = 0;
        private long _lBigOutBDVol = 0;
        private long _lMidInBDVol = 0;
        private long _lMidOutBDVol = 0;
        private long _lSmallInBDVol = 0;
        private long _lSmallOutBDVol = 0;
        /// <summary>
        /// Sixteen long trade counts, encoded under tags 33 to 48, again in the same order.
        /// </summary>
        private long _lSuperInZDTradNum = 0;
        private long _lSuperOutZDTradNum = 0;
        private long _lBigInZDTradNum = 0;
        private long _lBigOutZDTradNum = 0;
        private long _lMidInZDTradNum = 0;
        private long _lMidOutZDTradNum = 0;
        private long _lSmallInZDTradNum = 0;
        private long _lSmallOutZDTradNum = 0;
        private long _lSuperInBDTradNum = 0;
        private long _lSuperOutBDTradNum = 0;
        private long _lBigInBDTradNum = 0;
        private long _lBigOutBDTradNum = 0;
        private long _lMidInBDTradNum = 0;
        private long _lMidOutBDTradNum = 0;
        private long _lSmallInBDTradNum = 0;
        private long _lSmallOutBDTradNum = 0;

        public CapitalAllDDZDesc()
        {

        }

        /// <summary>
        /// Builds the DateTime used by ToString. It narrows lTime to int, hands that value together
        /// with DateTime.MinValue to DateTimeUtil.Get570Time, and returns the result as it is.
        /// </summary>
        private DateTime GettTime()
        {
            // Because of the narrowing here, only lTime values within the int range reach
            // Get570Time unchanged.
            int iTimeStamp = (int)this.lTime;

            return DateTimeUtil.Get570Time(DateTime.MinValue, iTimeStamp);
        }

        public long lTime
        {
            get { return _lTime; }
            set { _lTime = value; }
        }
        /// <summary>
        /// This property and the ones below are plain accessors with no checks, so negative or any
        /// other values pass straight through.
        /// </summary>
        public float fSuperInZDAmt
        {
            get { return _fSuperInZDAmt; }
            set { _fSuperInZDAmt = value; }
        }
        public float fSuperOutZDAmt
        {
            get { return _fSuperOutZDAmt; }
            set { _fSuperOutZDAmt = value; }
        }
        public float fBigInZDAmt
        {
            get { return _fBigInZDAmt; }
            set { _fBigInZDAmt = value; }
        }
        public float fBigOutZDAmt
        {
            get { return _fBigOutZDAmt; }
            set { _fBigOutZDAmt = value; }
        }
        public float fMidInZDAmt
        {
            get { return _fMidInZDAmt; }
            set { _fMidInZDAmt = value; }
        }
        public float fMidOutZDAmt
        {
            get { return _fMidOutZDAmt; }
            set { _fMidOutZDAmt = value; }
        }
        public float fSmallInZDAmt
        {
            get { return _fSmallInZDAmt; }
            set { _fSmallInZDAmt = value; }
        }
        public float fSmallOutZDAmt
        {
            get { return _fSmallOutZDAmt; }
            set { _fSmallOutZDAmt = value; }
        }
        public float fSuperInBDAmt
        {
            get { return _fSuperInBDAmt; }
            set { _fSuperInBDAmt = value; }
        }
        public float fSuperOutBDAmt
        {
            get { return _fSuperOutBDAmt; }
            set { _fSuperOutBDAmt = value; }
        }
        public float fBigInBDAmt
        {
            get { return _fBigInBDAmt; }
            set { _fBigInBDAmt = value; }
        }
        public float fBigOutBDAmt
        {
            get { return _fBigOutBDAmt; }
            set { _fBigOutBDAmt = value; }
        }
        public float fMidInBDAmt
        {
            get { return _fMidInBDAmt; }
            set { _fMidInBDAmt = value; }
        }
        public float fMidOutBDAmt
        {
            get { return _fMidOutBDAmt; }
            set { _fMidOutBDAmt = value; }
        }
        public float fSmallInBDAmt
        {
            get { return _fSmallInBDAmt; }
            set { _fSmallInBDAmt = value; }
        }
        public float fSmallOutBDAmt
        {
            get { return _fSmallOutBDAmt; }
            set { _fSmallOutBDAmt = value; }
        }
        public long lSuperInZDVol
        {
            get { return _lSuperInZDVol; }
            set { _lSuperInZDVol = value; }
        }
        public long lSuperOutZDVol
        {
            get { return _lSuperOutZDVol; }
            set { _lSuperOutZDVol = value; }
        }
        public long lBigInZDVol
        {
            get { return _lBigInZDVol; }
            set { _lBigInZDVol = value; }
        }
        public long lBigOutZDVol
        {
            get { return _lBigOutZDVol; }
            set { _lBigOutZDVol = value; }
        }
        public long lMidInZDVol
        {
            get { return _lMidInZDVol; }
            set { _lMidInZDVol = value; }
        }
        public long lMidOutZDVol
        {
            get { return _lMidOutZDVol; }
            set { _lMidOutZDVol = value; }
        }
        public long lSmallInZDVol
        {
            get { return _lSmallInZDVol; }
            set { _lSmallInZDVol = value; }
        }
        public long lSmallOutZDVol
        {
            get { return _lSmallOutZDVol; }
            set { _lSmallOutZDVol = value; }
        }
        public long lSuperInBDVol
        {
            get { return _lSuperInBDVol; }
            set { _lSuperInBDVol = value; }
        }
        public long lSuperOutBDVol
        {
            get { return _lSuperOutBDVol; }
            set { _lSuperOutBDVol = value; }
        }
        public long lBigInBDVol
        {
            get { return _lBigInBDVol; }
            set { _lBigInBDVol = value; }
        }
        public long lBigOutBDVol
        {
            get { return _lBigOutBDVol; }
            set { _lBigOutBDVol = value; }
        }
        public long lMidInBDVol
        {
            get { return _lMidInBDVol; }
            set { _lMidInBDVol = value; }
        }
        public long lMidOutBDVol
        {
            get { return _lMidOutBDVol; }
            set { _lMidOutBDVol = value; }
        }
        public long lSmallInBDVol
        {
            get { return _lSmallInBDVol; }
            set { _lSmallInBDVol = value; }
        }
        public long lSmallOutBDVol
        {
            get { return _lSmallOutBDVol; }
            set { _lSmallOutBDVol = value; }
        }
        public long lSuperInZDTradNum
        {
            get { return _lSuperInZDTradNum; }
            set { _lSuperInZDTradNum = value; }
        }
        public long lSuperOutZDTradNum
        {
            get { return _lSuperOutZDTradNum; }
            set { _lSuperOutZDTradNum = value; }
        }
        public long lBigInZDTradNum
        {
            get { return _lBigInZDTradNum; }
            set { _lBigInZDTradNum = value; }
        }
        public long lBigOutZDTradNum
        {
            get { return _lBigOutZDTradNum; }
            set { _lBigOutZDTradNum = value; }
        }
        public long lMidInZDTradNum
        {
            get { return _lMidInZDTradNum; }
            set { _lMidInZDTradNum = value; }
        }
        public long lMidOutZDTradNum
        {
            get { return _lMidOutZDTradNum; }
            set { _lMidOutZDTradNum = value; }
        }
        public long lSmallInZDTradNum
        {
            get { return _lSmallInZDTradNum; }
            set { _lSmallInZDTradNum = value; }
        }
        public long lSmallOutZDTradNum
        {
            get { return _lSmallOutZDTradNum; }
            set { _lSmallOutZDTradNum = value; }
        }
        public long lSuperInBDTradNum
        {
            get { return _lSuperInBDTradNum; }
            set { _lSuperInBDTradNum = value; }
        }
        public long lSuperOutBDTradNum
        {
            get { return _lSuperOutBDTradNum; }
            set { _lSuperOutBDTradNum = value; }
        }
        public long lBigInBDTradNum
        {
            get { return _lBigInBDTradNum; }
            set { _lBigInBDTradNum = value; }
        }
        public long lBigOutBDTradNum
        {
            get { return _lBigOutBDTradNum; }
            set { _lBigOutBDTradNum = value; }
        }
        public long lMidInBDTradNum
        {
            get { return _lMidInBDTradNum; }
            set { _lMidInBDTradNum = value; }
        }
        public long lMidOutBDTradNum
        {
            get { return _lMidOutBDTradNum; }
            set { _lMidOutBDTradNum = value; }
        }
        public long lSmallInBDTradNum
        {
            get { return _lSmallInBDTradNum; }
            set { _lSmallInBDTradNum = value; }
        }
        public long lSmallOutBDTradNum
        {
            get { return _lSmallOutBDTradNum; }
            set { _lSmallOutBDTradNum = value; }
        }
        /// <summary>
        /// Writes lTime and then all forty-eight counters, each under its own tag from 0 to 48. The
        /// tag a field is written under must match the tag ReadFrom uses for it, so a field added
        /// later needs an unused tag in both methods.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            _ds.Write(this.lTime, 0);
            _ds.Write(this.fSuperInZDAmt, 1);
            _ds.Write(this.fSuperOutZDAmt, 2);
            _ds.Write(this.fBigInZDAmt, 3);
            _ds.Write(this.fBigOutZDAmt, 4);
            _ds.Write(this.fMidInZDAmt, 5);
            _ds.Write(this.fMidOutZDAmt, 6);
            _ds.Write(this.fSmallInZDAmt, 7);
            _ds.Write(this.fSmallOutZDAmt, 8);
            _ds.Write(this.fSuperInBDAmt, 9);
            _ds.Write(this.fSuperOutBDAmt, 10);
            _ds.Write(this.fBigInBDAmt, 11);
            _ds.Write(this.fBigOutBDAmt, 12);
            _ds.Write(this.fMidInBDAmt, 13);
            _ds.Write(this.fMidOutBDAmt, 14);
            _ds.Write(this.fSmallInBDAmt, 15);
            _ds.Write(this.fSmallOutBDAmt, 16);
            _ds.Write(this.lSuperInZDVol, 17);
            _ds.Write(this.lSuperOutZDVol, 18);
            _ds.Write(this.lBigInZDVol, 19);
            _ds.Write(this.lBigOutZDVol, 20);
            _ds.Write(this.lMidInZDVol, 21);
            _ds.Write(this.lMidOutZDVol, 22);
            _ds.Write(this.lSmallInZDVol, 23);
            _ds.Write(this.lSmallOutZDVol, 24);
            _ds.Write(this.lSuperInBDVol, 25);
            _ds.Write(this.lSuperOutBDVol, 26);
            _ds.Write(this.lBigInBDVol, 27);
            _ds.Write(this.lBigOutBDVol, 28);
            _ds.Write(this.lMidInBDVol, 29);
            _ds.Write(this.lMidOutBDVol, 30);
            _ds.Write(this.lSmallInBDVol, 31);
            _ds.Write(this.lSmallOutBDVol, 32);
            _ds.Write(this.lSuperInZDTradNum, 33);
            _ds.Write(this.lSuperOutZDTradNum, 34);
            _ds.Write(this.lBigInZDTradNum, 35);
            _ds.Write(this.lBigOutZDTradNum, 36);
            _ds.Write(this.lMidInZDTradNum, 37);
            _ds.Write(this.lMidOutZDTradNum, 38);
            _ds.Write(this.lSmallInZDTradNum, 39);
            _ds.Write(this.lSmallOutZDTradNum, 40);
            _ds.Write(this.lSuperInBDTradNum, 41);
            _ds.Write(this.lSuperOutBDTradNum, 42);
            _ds.Write(this.lBigInBDTradNum, 43);
            _ds.Write(this.lBigOutBDTradNum, 44);
            _ds.Write(this.lMidInBDTradNum, 45);
            _ds.Write(this.lMidOutBDTradNum, 46);
            _ds.Write(this.lSmallInBDTradNum, 47);
            _ds.Write(this.lSmallOutBDTradNum, 48);
        }

        /// <summary>
        /// Reads the same forty-nine tags in the same order as WriteTo. Each Read receives the
        /// property's current value together with its tag, and the result overwrites the property.
        /// The third argument is false for every field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.lTime = _is.Read(this.lTime, 0, false);
            this.fSuperInZDAmt = _is.Read(this.fSuperInZDAmt, 1, false);
            this.fSuperOutZDAmt = _is.Read(this.fSuperOutZDAmt, 2, false);
            this.fBigInZDAmt = _is.Read(this.fBigInZDAmt, 3, false);
            this.fBigOutZDAmt = _is.Read(this.fBigOutZDAmt, 4, false);
            this.fMidInZDAmt = _is.Read(this.fMidInZDAmt, 5, false);
            this.fMidOutZDAmt = _is.Read(this.fMidOutZDAmt, 6, false);
            this.fSmallInZDAmt = _is.Read(this.fSmallInZDAmt, 7, false);
            this.fSmallOutZDAmt = _is.Read(this.fSmallOutZDAmt, 8, false);
            this.fSuperInBDAmt = _is.Read(this.fSuperInBDAmt, 9, false);
            this.fSuperOutBDAmt = _is.Read(this.fSuperOutBDAmt, 10, false);
            this.fBigInBDAmt = _is.Read(this.fBigInBDAmt, 11, false);
            this.fBigOutBDAmt = _is.Read(this.fBigOutBDAmt, 12, false);
            this.fMidInBDAmt = _is.Read(this.fMidInBDAmt, 13, false);
            this.fMidOutBDAmt = _is.Read(this.fMidOutBDAmt, 14, false);
            this.fSmallInBDAmt = _is.Read(this.fSmallInBDAmt, 15, false);
            this.fSmallOutBDAmt = _is.Read(this.fSmallOutBDAmt, 16, false);
            this.lSuperInZDVol = _is.Read(this.lSuperInZDVol, 17, false);
            this.lSuperOutZDVol = _is.Read(this.lSuperOutZDVol, 18, false);
            this.lBigInZDVol = _is.Read(this.lBigInZDVol, 19, false);
            this.lBigOutZDVol = _is.Read(this.lBigOutZDVol, 20, false);
            this.lMidInZDVol = _is.Read(this.lMidInZDVol, 21, false);
            this.lMidOutZDVol = _is.Read(this.lMidOutZDVol, 22, false);
            this.lSmallInZDVol = _is.Read(this.lSmallInZDVol, 23, false);
            this.lSmallOutZDVol = _is.Read(this.lSmallOutZDVol, 24, false);
            this.lSuperInBDVol = _is.Read(this.lSuperInBDVol, 25, false);
            this.lSuperOutBDVol = _is.Read(this.lSuperOutBDVol, 26, false);
            this.lBigInBDVol = _is.Read(this.lBigInBDVol, 27, false);
            this.lBigOutBDVol = _is.Read(this.lBigOutBDVol, 28, false);
            this.lMidInBDVol = _is.Read(this.lMidInBDVol, 29, false);
            this.lMidOutBDVol = _is.Read(this.lMidOutBDVol, 30, false);
            this.lSmallInBDVol = _is.Read(this.lSmallInBDVol, 31, false);
            this.lSmallOutBDVol = _is.Read(this.lSmallOutBDVol, 32, false);
            this.lSuperInZDTradNum = _is.Read(this.lSuperInZDTradNum, 33, false);
            this.lSuperOutZDTradNum = _is.Read(this.lSuperOutZDTradNum, 34, false);
            this.lBigInZDTradNum = _is.Read(this.lBigInZDTradNum, 35, false);
            this.lBigOutZDTradNum = _is.Read(this.lBigOutZDTradNum, 36, false);
            this.lMidInZDTradNum = _is.Read(this.lMidInZDTradNum, 37, false);
            this.lMidOutZDTradNum = _is.Read(this.lMidOutZDTradNum, 38, false);
            this.lSmallInZDTradNum = _is.Read(this.lSmallInZDTradNum, 39, false);
            this.lSmallOutZDTradNum = _is.Read(this.lSmallOutZDTradNum, 40, false);
            this.lSuperInBDTradNum = _is.Read(this.lSuperInBDTradNum, 41, false);
            this.lSuperOutBDTradNum = _is.Read(this.lSuperOutBDTradNum, 42, false);
            this.lBigInBDTradNum = _is.Read(this.lBigInBDTradNum, 43, false);
            this.lBigOutBDTradNum = _is.Read(this.lBigOutBDTradNum, 44, false);
            this.lMidInBDTradNum = _is.Read(this.lMidInBDTradNum, 45, false);
            this.lMidOutBDTradNum = _is.Read(this.lMidOutBDTradNum, 46, false);
            this.lSmallInBDTradNum = _is.Read(this.lSmallInBDTradNum, 47, false);
            this.lSmallOutBDTradNum = _is.Read(this.lSmallOutBDTradNum, 48, false);
        }
        /// <summary>
        /// Prints every field in tag order, labelled with its property name, through a
        /// ProtocolDisplayer built on the given builder and indent level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.lTime, "lTime");
            _ds.Display(this.fSuperInZDAmt, "fSuperInZDAmt");
            _ds.Display(this.fSuperOutZDAmt, "fSuperOutZDAmt");
            _ds.Display(this.fBigInZDAmt, "fBigInZDAmt");
            _ds.Display(this.fBigOutZDAmt, "fBigOutZDAmt");
            _ds.Display(this.fMidInZDAmt, "fMidInZDAmt");
            _ds.Display(this.fMidOutZDAmt, "fMidOutZDAmt");
            _ds.Display(this.fSmallInZDAmt, "fSmallInZDAmt");
            _ds.Display(this.fSmallOutZDAmt, "fSmallOutZDAmt");
            _ds.Display(this.fSuperInBDAmt, "fSuperInBDAmt");
            _ds.Display(this.fSuperOutBDAmt, "fSuperOutBDAmt");
            _ds.Display(this.fBigInBDAmt, "fBigInBDAmt");
            _ds.Display(this.fBigOutBDAmt, "fBigOutBDAmt");
            _ds.Display(this.fMidInBDAmt, "fMidInBDAmt");
            _ds.Display(this.fMidOutBDAmt, "fMidOutBDAmt");
            _ds.Display(this.fSmallInBDAmt, "fSmallInBDAmt");
            _ds.Display(this.fSmallOutBDAmt, "fSmallOutBDAmt");
            _ds.Display(this.lSuperInZDVol, "lSuperInZDVol");
            _ds.Display(this.lSuperOutZDVol, "lSuperOutZDVol");
            _ds.Display(this.lBigInZDVol, "lBigInZDVol");
            _ds.Display(this.lBigOutZDVol, "lBigOutZDVol");
            _ds.Display(this.lMidInZDVol, "lMidInZDVol");
            _ds.Display(this.lMidOutZDVol, "lMidOutZDVol");
            _ds.Display(this.lSmallInZDVol, "lSmallInZDVol");
            _ds.Display(this.lSmallOutZDVol, "lSmallOutZDVol");
            _ds.Display(this.lSuperInBDVol, "lSuperInBDVol");
            _ds.Display(this.lSuperOutBDVol, "lSuperOutBDVol");
            _ds.Display(this.lBigInBDVol, "lBigInBDVol");
            _ds.Display(this.lBigOutBDVol, "lBigOutBDVol");
            _ds.Display(this.lMidInBDVol, "lMidInBDVol");
            _ds.Display(this.lMidOutBDVol, "lMidOutBDVol");
            _ds.Display(this.lSmallInBDVol, "lSmallInBDVol");
            _ds.Display(this.lSmallOutBDVol, "lSmallOutBDVol");
            _ds.Display(this.lSuperInZDTradNum, "lSuperInZDTradNum");
            _ds.Display(this.lSuperOutZDTradNum, "lSuperOutZDTradNum");
            _ds.Display(this.lBigInZDTradNum, "lBigInZDTradNum");
            _ds.Display(this.lBigOutZDTradNum, "lBigOutZDTradNum");
            _ds.Display(this.lMidInZDTradNum, "lMidInZDTradNum");
            _ds.Display(this.lMidOutZDTradNum, "lMidOutZDTradNum");
            _ds.Display(this.lSmallInZDTradNum, "lSmallInZDTradNum");
            _ds.Display(this.lSmallOutZDTradNum, "lSmallOutZDTradNum");
            _ds.Display(this.lSuperInBDTradNum, "lSuperInBDTradNum");
            _ds.Display(this.lSuperOutBDTradNum, "lSuperOutBDTradNum");
            _ds.Display(this.lBigInBDTradNum, "lBigInBDTradNum");
            _ds.Display(this.lBigOutBDTradNum, "lBigOutBDTradNum");
            _ds.Display(this.lMidInBDTradNum, "lMidInBDTradNum");
            _ds.Display(this.lMidOutBDTradNum, "lMidOutBDTradNum");
            _ds.Display(this.lSmallInBDTradNum, "lSmallInBDTradNum");
            _ds.Display(this.lSmallOutBDTradNum, "lSmallOutBDTradNum");
        }

        /// <summary>
        /// 累加另一条记录的全部金额、成交量与笔数
        /// </summary>
        /// <param name="ddzItem"></param>
        public void AddItem(CapitalAllDDZDesc ddzItem)
        {
            // A null record leaves this instance unchanged.
            if (ddzItem == null) return;

            // Each counter is added to its namesake in place, so this instance becomes the running
            // total. lTime is left alone, so the total keeps this record's own timestamp. Example:
            // fSuperInZDAmt 1.5 here plus 2.0 in ddzItem gives 3.5.
            fSuperInZDAmt += ddzItem.fSuperInZDAmt;
            fSuperOutZDAmt += ddzItem.fSuperOutZDAmt;
            fBigInZDAmt += ddzItem.fBigInZDAmt;
            fBigOutZDAmt += ddzItem.fBigOutZDAmt;
            fMidInZDAmt += ddzItem.fMidInZDAmt;
            fMidOutZDAmt += ddzItem.fMidOutZDAmt;
            fSmallInZDAmt += ddzItem.fSmallInZDAmt;
            fSmallOutZDAmt += ddzItem.fSmallOutZDAmt;
            fSuperInBDAmt += ddzItem.fSuperInBDAmt;
            fSuperOutBDAmt += ddzItem.fSuperOutBDAmt;
            fBigInBDAmt += ddzItem.fBigInBDAmt;
            fBigOutBDAmt += ddzItem.fBigOutBDAmt;
            fMidInBDAmt += ddzItem.fMidInBDAmt;
            fMidOutBDAmt += ddzItem.fMidOutBDAmt;
            fSmallInBDAmt += ddzItem.fSmallInBDAmt;
            fSmallOutBDAmt += ddzItem.fSmallOutBDAmt;
            // The volumes are added the same way as the amounts; for example, lBigInZDVol 300 plus
            // 200 gives 500.
            lSuperInZDVol += ddzItem.lSuperInZDVol;
            lSuperOutZDVol += ddzItem.lSuperOutZDVol;
            lBigInZDVol += ddzItem.lBigInZDVol;
            lBigOutZDVol += ddzItem.lBigOutZDVol;
            lMidInZDVol += ddzItem.lMidInZDVol;
            lMidOutZDVol += ddzItem.lMidOutZDVol;
            lSmallInZDVol += ddzItem.lSmallInZDVol;
            lSmallOutZDVol += ddzItem.lSmallOutZDVol;
            lSuperInBDVol += ddzItem.lSuperInBDVol;
            lSuperOutBDVol += ddzItem.lSuperOutBDVol;
            lBigInBDVol += ddzItem.lBigInBDVol;
            lBigOutBDVol += ddzItem.lBigOutBDVol;
            lMidInBDVol += ddzItem.lMidInBDVol;
            lMidOutBDVol += ddzItem.lMidOutBDVol;
            lSmallInBDVol += ddzItem.lSmallInBDVol;
            lSmallOutBDVol += ddzItem.lSmallOutBDVol;
            // The trade counts come last, completing the forty-eight sums; for example,
            // lBigOutZDTradNum 4 plus 6 gives 10.
            lSuperInZDTradNum += ddzItem.lSuperInZDTradNum;
            lSuperOutZDTradNum += ddzItem.lSuperOutZDTradNum;
            lBigInZDTradNum += ddzItem.lBigInZDTradNum;
            lBigOutZDTradNum += ddzItem.lBigOutZDTradNum;
            lMidInZDTradNum += ddzItem.lMidInZDTradNum;
            lMidOutZDTradNum += ddzItem.lMidOutZDTradNum;
            lSmallInZDTradNum += ddzItem.lSmallInZDTradNum;
            lSmallOutZDTradNum += ddzItem.lSmallOutZDTradNum;
            lSuperInBDTradNum += ddzItem.lSuperInBDTradNum;
            lSuperOutBDTradNum += ddzItem.lSuperOutBDTradNum;
            lBigInBDTradNum += ddzItem.lBigInBDTradNum;
            lBigOutBDTradNum += ddzItem.lBigOutBDTradNum;
            lMidInBDTradNum += ddzItem.lMidInBDTradNum;
            lMidOutBDTradNum += ddzItem.lMidOutBDTradNum;
            lSmallInBDTradNum += ddzItem.lSmallInBDTradNum;
            lSmallOutBDTradNum += ddzItem.lSmallOutBDTradNum;
        }

        /// <summary>
        /// 获取主动性大单买入量，没有金额
        /// </summary>
        /// <returns></returns>
        public long GetSupperBigInZDBDVol()
        {
            // Sums the In volumes of the Super and Big classes across both ZD and BD, leaving Mid
            // and Small out. Example: lSuperInZDVol 100, lBigInZDVol 200, lSuperInBDVol 30 and
            // lBigInBDVol 40 give 370.
            return (lSuperInZDVol + lBigInZDVol + lSuperInBDVol + lBigInBDVol);
        }

        /// <summary>
        /// Amount counterpart of GetSupperBigInZDBDVol: it adds the Super and Big In amounts from
        /// both ZD and BD, so 1.0 + 2.0 + 0.5 + 0.5 gives 4.0.
        /// </summary>
        public float GetSupperBigInZDBDAmt()
        {
            return (fSuperInZDAmt + fBigInZDAmt + fSuperInBDAmt + fBigInBDAmt);
        }

        /// <summary>
        /// Out-side mirror of GetSupperBigInZDBDVol: it sums the Super and Big Out volumes from ZD
        /// and BD, so 50, 80, 10 and 20 give 160.
        /// </summary>
        public long GetSupperBigOutZDBDVol()
        {
            return (lSuperOutZDVol + lBigOutZDVol + lSuperOutBDVol + lBigOutBDVol);
        }

        /// <summary>
        /// Out-side amount sum for Super and Big across ZD and BD, mirroring GetSupperBigInZDBDAmt.
        /// </summary>
        public float GetSupperBigOutZDBDAmt()
        {
            return (fSuperOutZDAmt + fBigOutZDAmt + fSuperOutBDAmt + fBigOutBDAmt);
        }

        /// <summary>
        /// 获取自动大单买入量，没有金额
        /// </summary>
        /// <returns></returns>
        public long GetSupperBigInZDVol()
        {
            // Unlike GetSupperBigInZDBDVol, only the ZD volumes count here. With lSuperInZDVol 100
            // and lBigInZDVol 200 the result is 300, whatever the BD fields hold.
            return (lSuperInZDVol + lBigInZDVol);
        }

        /// <summary>
        /// ZD-only Out volume for Super and Big, the counterpart of GetSupperBigInZDVol.
        /// </summary>
        public long GetSupperBigOutZDVol()
        {
            return (lSuperOutZDVol + lBigOutZDVol);
        }

        /// <summary>
        /// Equals GetSupperBigInZDVol minus GetSupperBigOutZDVol, computed inline. It is negative
        /// when Out is larger; for example, 300 in and 500 out give -200.
        /// </summary>
        public long GetDiffSupperBigInZDVol()
        {
            return (lSuperInZDVol + lBigInZDVol - (lSuperOutZDVol + lBigOutZDVol));
        }

        /// <summary>
        /// 中大单买入-中大单主动性卖出
        /// </summary>
        /// <returns></returns>
        public float GetYZJE()
        {
            // Works on amounts rather than volumes: the Super plus Big ZD In amounts minus the
            // Super plus Big ZD Out amounts, with BD and the Mid and Small classes excluded. For
            // example, 5.0 + 3.0 - (2.0 + 1.0) gives 5.0, and the result can be negative.
            return (fSuperInZDAmt + fBigInZDAmt - (fSuperOutZDAmt + fBigOutZDAmt));
        }

        public override string ToString()
        {
            // The text depends only on lTime through GettTime. The format keeps the month, the day
            // and 24-hour time but drops the year, so records from different years can print
            // alike.
            DateTime dtTime = GettTime();
            return dtTime.ToString("MM-dd HH:mm:ss");
        }
    }

    //缓存非Point数据
    public sealed class CapitalDDZCacheValue : ProtocolStruct
    {
        private Dictionary<string, List<CapitalDDZDesc>> _mvCapitalDDZ = null;
        public CapitalDDZCacheValue()
        {
        }
        /// <summary>
        /// Each key maps to a list of CapitalDDZDesc records. The class does no grouping or lookup
        /// of its own; it only carries the dictionary through encoding, decoding and display.
        /// </summary>
        public Dictionary<string, List<CapitalDDZDesc>> mvCapitalDDZ { get { return _mvCapitalDDZ; } set { _mvCapitalDDZ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // The whole dictionary goes under tag 0, and ReadFrom reads it back from the same tag.
            _ds.Write(this.mvCapitalDDZ, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The property is set to whatever Read returns for tag 0, starting from the null
            // default when nothing was assigned before.
            this.mvCapitalDDZ = _is.Read(this.mvCapitalDDZ, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mvCapitalDDZ, "mvCapitalDDZ");
        }
    }
}
