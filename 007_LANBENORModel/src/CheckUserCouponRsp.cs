/*
 * Response to the coupon check, with four fields under tags 0 to 3. It carries the coupon count,
 * the user's risk evaluation result as a nested value, and two int flags for signing and forced
 * evaluation. ReadFrom rebuilds the nested result with Read<UserRiskEvalResult>.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /**
    * @brief 检查用户券的返回
    */

    public sealed class CheckUserCouponRsp : ProtocolStruct
    {
        //券的数量
        private int _iCouponNum;

        public int iCouponNum
        {
            get { return _iCouponNum; }
            set { _iCouponNum = value; }
        }

        //用户测评结果
        private UserRiskEvalResult _stRiskResult;

        public UserRiskEvalResult stRiskResult
        {
            get { return _stRiskResult; }
            set { _stRiskResult = value; }
        }

        //需要签字
        private int _iNeedSign = 1;

        /// <summary>
        /// Starts at 1 while iForceEval starts at 0. Before ReadFrom runs, the object therefore
        /// reports that signing is needed and evaluation is not forced.
        /// </summary>
        public int iNeedSign
        {
            get { return _iNeedSign; }
            set { _iNeedSign = value; }
        }

        //需要做风险测评
        private int _iForceEval;

        public int iForceEval
        {
            get { return _iForceEval; }
            set { _iForceEval = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iCouponNum, 0);
            _os.Write(stRiskResult, 1);
            _os.Write(iNeedSign, 2);
            _os.Write(iForceEval, 3);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iCouponNum = _is.Read(iCouponNum, 0, false);
            // The nested result is read through the generic overload and replaces whatever the
            // property held.
            stRiskResult = _is.Read<UserRiskEvalResult>(1, false);
            iNeedSign = _is.Read(iNeedSign, 2, false);
            iForceEval = _is.Read(iForceEval, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iCouponNum, "iCouponNum");
            _ds.Display(stRiskResult, "stRiskResult");
            _ds.Display(iNeedSign, "iNeedSign");
            _ds.Display(iForceEval, "iForceEval");
        }
    }

}
