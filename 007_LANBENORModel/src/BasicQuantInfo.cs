/*
 * Carries ten performance ratios and one trade count, with serialization to and from the tagged
 * protocol stream. WriteTo and ReadFrom give each field the same tag number, 0 to 10, in the same
 * order, and Display prints each field under its property name. A tag number ties a field's
 * written and read positions together, so renumbering or reusing one on only one side would
 * mismatch the fields. There are no checks or derived values; every field starts at zero.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Concurrent;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 历史战役 绩效指标列表
    /// </summary>
    public sealed class BasicQuantInfo:ProtocolStruct
    {
         public double dPnlRatio
        {
            get {return _dPnlRatio;}
            set { _dPnlRatio = value;}
        }
         public double dPnlRatioAnnual
        {
            get {return _dPnlRatioAnnual;}
            set { _dPnlRatioAnnual = value;}
        }
         public double dMaxDrawdownRatio
        {
            get {return _dMaxDrawdownRatio;}
            set { _dMaxDrawdownRatio = value;}
        }
         public double dWinRatio
        {
            get {return _dWinRatio;}
            set { _dWinRatio = value;}
        }
         public double dWinLossRatio
        {
            get {return _dWinLossRatio;}
            set { _dWinLossRatio = value;}
        }
         public double dSharpRatio
        {
            get {return _dSharpRatio;}
            set { _dSharpRatio = value;}
        }
         public double dBeta
        {
            get {return _dBeta;}
            set { _dBeta = value;}
        }
         public double dAlpha
        {
            get {return _dAlpha;}
            set { _dAlpha = value;}
        }
         public int iTradeTimes
        {
            get {return _iTradeTimes;}
            set { _iTradeTimes = value;}
        }
         public double dSortino
        {
            get {return _dSortino;}
            set { _dSortino = value;}
        }
         public double dInfoRatio
        {
            get {return _dInfoRatio;}
            set { _dInfoRatio = value;}
        }
                 public BasicQuantInfo()
        {
        }
 public override void WriteTo(ProtocolEncodeStream es)
        {
           // Fields go to a new ProtocolEncodeStream built from es, not to es directly. No struct
           // begin or end head is written here, unlike in BlockWithMarketData.
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(dPnlRatio, 0);
            _os.Write(dPnlRatioAnnual, 1);
            _os.Write(dMaxDrawdownRatio, 2);
            _os.Write(dWinRatio, 3);
            _os.Write(dWinLossRatio, 4);
            _os.Write(dSharpRatio, 5);
            _os.Write(dBeta, 6);
            _os.Write(dAlpha, 7);
            // iTradeTimes is the only int among the fields. It uses the same Write name, and
            // overload resolution picks the int form from its type.
            _os.Write(iTradeTimes, 8);
            _os.Write(dSortino, 9);
            _os.Write(dInfoRatio, 10);
            }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read takes the current value as its first argument, and its result replaces
            // that value. A fresh instance therefore passes in zeros. Every field here passes
            // false as the last argument.
            dPnlRatio =  _is.Read(dPnlRatio, 0, false);
            dPnlRatioAnnual =  _is.Read(dPnlRatioAnnual, 1, false);
            dMaxDrawdownRatio =  _is.Read(dMaxDrawdownRatio, 2, false);
            dWinRatio =  _is.Read(dWinRatio, 3, false);
            dWinLossRatio =  _is.Read(dWinLossRatio, 4, false);
            dSharpRatio =  _is.Read(dSharpRatio, 5, false);
            dBeta =  _is.Read(dBeta, 6, false);
            dAlpha =  _is.Read(dAlpha, 7, false);
            iTradeTimes =  _is.Read(iTradeTimes, 8, false);
            dSortino =  _is.Read(dSortino, 9, false);
            dInfoRatio =  _is.Read(dInfoRatio, 10, false);
            }
        /// <summary>
        /// Display only formats into the StringBuilder at the given level. The labels are literal
        /// strings, so renaming a property does not update its label.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(dPnlRatio, "dPnlRatio");
            _ds.Display(dPnlRatioAnnual, "dPnlRatioAnnual");
            _ds.Display(dMaxDrawdownRatio, "dMaxDrawdownRatio");
            _ds.Display(dWinRatio, "dWinRatio");
            _ds.Display(dWinLossRatio, "dWinLossRatio");
            _ds.Display(dSharpRatio, "dSharpRatio");
            _ds.Display(dBeta, "dBeta");
            _ds.Display(dAlpha, "dAlpha");
            _ds.Display(iTradeTimes, "iTradeTimes");
            _ds.Display(dSortino, "dSortino");
            _ds.Display(dInfoRatio, "dInfoRatio");
            }
         #region Key
                  /// <summary>
                  /// No initializers, so a new instance reports zero for every measure until
                  /// ReadFrom or a setter fills it.
                  /// </summary>
                  private double _dPnlRatio;
         private double _dPnlRatioAnnual;
         private double _dMaxDrawdownRatio;
         private double _dWinRatio;
         private double _dWinLossRatio;
         private double _dSharpRatio;
         private double _dBeta;
         private double _dAlpha;
         private int _iTradeTimes ;
         private double _dSortino;
         private double _dInfoRatio;
                 #endregion  
    }
}
