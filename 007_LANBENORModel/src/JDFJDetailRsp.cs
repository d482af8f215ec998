/*
 * Response message for the same history call, wrapping one JDFJDetailInfo under tag 0; WriteTo,
 * ReadFrom and Display each handle only that field.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;

    /// <summary>
    /// 机见历史走势接口-响应
    /// </summary>
    public sealed class JDFJDetailRsp : ProtocolStruct
    {
        public JDFJDetailRsp()
        {
        }

        private JDFJDetailInfo _stJDFJDetailInfo;

        public JDFJDetailInfo stJDFJDetailInfo
        {
            get
            {
                return _stJDFJDetailInfo;
            }
            set
            {
                _stJDFJDetailInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _p_os = new ProtocolEncodeStream(es);
            // The nested info is written as a whole struct under tag 0.
            _p_os.Write(stJDFJDetailInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The whole struct is read back from tag 0, the same tag WriteTo uses, so the two must
            // change together.
            stJDFJDetailInfo = _is.Read<JDFJDetailInfo>(0, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<JDFJDetailInfo>(stJDFJDetailInfo, "stJDFJDetailInfo");
        }

    }

}
