/*
 * Holds a flat, nullable view of a related stock: code, name, two double ratings and three values
 * kept as strings. Unlike LimitRelateInfo it does not derive from ProtocolStruct and has no
 * WriteTo, ReadFrom or Display. Every field starts null, so an unset value stays distinguishable
 * from zero.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public class LimitRelateInfoList
    {
        /// <summary>
        /// sDtSecCode:证券编码
        /// </summary>
        private string _sDtSecCode = null;
        /// <summary>
        /// sSecName:证券名称
        /// </summary>
        private string _sSecName = null;
        /// <summary>
        /// fRise:实时涨幅
        /// </summary>
        private double? _fRise = null;
        /// <summary>
        /// fRelateScore:关联分数
        /// </summary>
        private double? _fRelateScore = null;
        /// <summary>
        /// fPushRise:推送时涨幅
        /// </summary>
        private string _fPushRise;
        /// <summary>
        /// fNow:推送时最新价
        /// </summary>
        private string _fNow;
        /// <summary>
        /// iPushTime:推送时间
        /// </summary>
        private string _iPushTime;
        public LimitRelateInfoList()
        {
        }


        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }
        public double? fRise
        {
            get { return _fRise; }
            set { _fRise = value; }
        }
        public double? fRelateScore
        {
            get { return _fRelateScore; }
            set { _fRelateScore = value; }
        }
        /// <summary>
        /// Here fPushRise, fNow and iPushTime are strings, although LimitRelateInfo keeps them as
        /// float and int. Copying between the two classes therefore needs an explicit conversion in
        /// each direction.
        /// </summary>
        public string fPushRise
        {
            get { return _fPushRise; }
            set { _fPushRise = value; }
        }
        public string fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }
        public string iPushTime
        {
            get { return _iPushTime; }
            set { _iPushTime = value; }
        }
    }
}
