/*
 * Defines two protocol structs. ImageDataInfo carries an image's width, height and raw bytes under
 * tags 0 to 2, and ImmPushReq carries one integer message id under tag 0. Both read and write
 * their backing fields directly rather than through the properties, which makes no difference here
 * because the properties only get and set those fields.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ImageDataInfo : ProtocolStruct
    {
        /// <summary>
        /// 推图的宽
        /// </summary>
        private int _iPicWidth;
        /// <summary>
        /// 推图的高
        /// </summary>
        private int _iPicHeight;
        /// <summary>
        /// 推图 图片数据
        /// </summary>
        private byte[] _vcImageData;

        public int iPicWidth
        {
            get { return _iPicWidth; }
            set { _iPicWidth = value; }
        }

        public int iPicHeight
        {
            get { return _iPicHeight; }
            set { _iPicHeight = value; }
        }

        public byte[] vcImageData
        {
            // The array is returned by reference, so changing its bytes alters this struct's data.
            get { return _vcImageData; }
            set { _vcImageData = value; }
        }

        /// <summary>
        /// Width, height and bytes go out under tags 0, 1 and 2, with the byte array written as a
        /// single value.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_iPicWidth, 0);
            _os.Write(_iPicHeight, 1);
            _os.Write(_vcImageData, 2);
        }

        /// <summary>
        /// Every Read here passes true as the third argument, unlike ImmPushReq below and the other
        /// structs in this program, which pass false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iPicWidth = _is.Read(_iPicWidth, 0, true);
            _iPicHeight = _is.Read(_iPicHeight, 1, true);
            _vcImageData = _is.Read(_vcImageData, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Display labels use the property names even though the backing fields are passed.
            _ds.Display(_iPicWidth, "iPicWidth");
            _ds.Display(_iPicHeight, "iPicHeight");
            _ds.Display(_vcImageData, "vcImageData");
        }
    }

    public sealed class ImmPushReq : ProtocolStruct
    {
        /// <summary>
        /// 消息id
        /// </summary>
        private int _iId;

        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_iId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The id is read into the field with its current value, 0 on a fresh instance, passed
            // beside tag 0.
            _iId = _is.Read(_iId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iId, "iId");
        }
    }
}
