/*
 * Holds three float rates and serializes them under tags 0, 1 and 2, reads them back under the
 * same tags and prints them by name. All three start at 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  自选股点击显示3个下列字段
    /// </summary>
    public sealed class UpLimitNextShow : ProtocolStruct
    {
      private float _fUpLimitContinueRate = 0.0f;
      private float _fUpLimitIncomeRate = 0.0f;
      private float _fUpLimitHighOpenRate = 0.0f;
      public UpLimitNextShow()
      {
      }

      //连板率
      public float fUpLimitContinueRate
      {
        get
        {
          return _fUpLimitContinueRate;
        }
        set
        {
          _fUpLimitContinueRate = value;
        }
      }
      //赚钱效应，溢价率
      public float fUpLimitIncomeRate
      {
        get
        {
          return _fUpLimitIncomeRate;
        }
        set
        {
          _fUpLimitIncomeRate = value;
        }
      }
      //高开金额
      public float fUpLimitHighOpenRate
      {
        get
        {
          return _fUpLimitHighOpenRate;
        }
        set
        {
          _fUpLimitHighOpenRate = value;
        }
      }
      public override void WriteTo(ProtocolEncodeStream es)
      {
        var _os = new ProtocolEncodeStream(es);
        // Tag order follows the property order: continue rate at 0, income rate at 1 and high-open
        // rate at 2. ReadFrom must keep the same numbers.
        _os.Write(fUpLimitContinueRate, 0);
        _os.Write(fUpLimitIncomeRate, 1);
        _os.Write(fUpLimitHighOpenRate, 2);
      }

      public override void ReadFrom(ProtocolDecodeStream _is)
      {
        // Each Read is given the current value, the tag and false, and its result is stored back
        // through the property.
        fUpLimitContinueRate = (float)_is.Read(fUpLimitContinueRate, 0, false);
        fUpLimitIncomeRate = (float)_is.Read(fUpLimitIncomeRate, 1, false);
        fUpLimitHighOpenRate = (float)_is.Read(fUpLimitHighOpenRate, 2, false);
      }

      /// <summary>
      /// Labels are literal strings, so they stay unchanged if a property is renamed.
      /// </summary>
      public override void Display(StringBuilder _os, int _level)
      {
        var _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(fUpLimitContinueRate, "fUpLimitContinueRate");
        _ds.Display(fUpLimitIncomeRate, "fUpLimitIncomeRate");
        _ds.Display(fUpLimitHighOpenRate, "fUpLimitHighOpenRate");
      }
    }
}
