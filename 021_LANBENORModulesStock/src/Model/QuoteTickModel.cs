/*
 * Holds bindable view-model data for one tick row (time, price, close, amount, direction and its
 * image key, price digits, trade count and trade index range), plus a plain name and identifier
 * pair for a self-selected stock group. Most setters raise change notification through
 * ViewModelBase; StockType, TransDesc and the two trade index properties are plain auto-properties
 * and raise none.
 */
using System.Collections.Generic;

namespace LANBENOR.Modules.Stock.Model
{
    public class QuoteTickModel : LANBENOR.Utility.ViewModelBase
    {
        long _Time;
        float _ClosePrice;
        float _Price;
        float _Amount;
        int _Direction;
        string _DirectionImageKey;
        int _Digit;
        int _Numtrades;
        float _lVRealValue;

        /// <summary>
        /// Each notifying setter raises the event even when the value is unchanged.
        /// </summary>
        public long Time { get { return _Time; } set { _Time = value; OnPropertyChanged(() => Time); } }
        public float ClosePrice { get { return _ClosePrice; } set { _ClosePrice = value; OnPropertyChanged(() => ClosePrice); } }
        public float Price { get { return _Price; } set { _Price = value; OnPropertyChanged(() => Price); } }
        public float Amount { get { return _Amount; } set { _Amount = value; OnPropertyChanged(() => Amount); } }
        public int Direction { get { return _Direction; } set { _Direction = value; OnPropertyChanged(() => Direction); } }
        public string DirectionImageKey { get { return _DirectionImageKey; } set { _DirectionImageKey = value; OnPropertyChanged(() => DirectionImageKey); } }
        public int StockType { get; set; }
        public int Digit { get { return _Digit; } set { _Digit = value; OnPropertyChanged(() => Digit); } }
        public List<LANBENOR.Model.TransModel> TransDesc { get; set; }
        public int Numtrades { get { return _Numtrades; } set { _Numtrades = value; OnPropertyChanged(() => Numtrades); } }

        public int BeginTradeIndex { get; set; }
        public int EndTradeIndex { get; set; }
        public float lVRealValue { get { return _lVRealValue; } set { _lVRealValue = value; OnPropertyChanged(() => lVRealValue); } }
    }

    public class SelfSelectStockGroupModel
    {
        public string GroupName { set; get; }
        public string GroupGuid { set; get; }
    }
}
