/*
 * Response message of a URL string under tag 0 and a byte array under tag 1. These are written,
 * read back and printed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetQRCodeRsp : ProtocolStruct
	{
		private string qrCodeUrl = string.Empty;
		/// <summary>
		/// The byte array has no initializer, so it stays null until it is set or read, while
		/// qrCodeUrl starts as string.Empty.
		/// </summary>
		private byte[] qrCodeData;
		public string sQRCodeUrl
		{
			get
			{
				return qrCodeUrl;
			}
			set
			{
				qrCodeUrl = value;
			}
		}
		public byte[] vQRCodeData
		{
			get
			{
				return qrCodeData;
			}
			set
			{
				qrCodeData = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(sQRCodeUrl, 0);
			protocolEncodeStream.Write(vQRCodeData, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sQRCodeUrl = _is.Read(sQRCodeUrl, 0, false);
			// The current array, null on a fresh object, is passed in to select the byte[]
			// overload, and the returned array replaces the field.
			vQRCodeData = _is.Read(vQRCodeData, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(sQRCodeUrl, "sQRCodeUrl");
			protocolDisplayer.Display(vQRCodeData, "vQRCodeData");
		}
	}
}
