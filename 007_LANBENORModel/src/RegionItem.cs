/*
 * Describes a region entry: a name, a nested SecCoordsInfo struct and a company count, encoded
 * under tags 0 to 2. Display prints the nested struct through the generic Display overload.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RegionItem : LANBENOR.Core.Protocol.ProtocolStruct
	{
		private string regionName = string.Empty;
		/// <summary>
		/// Null until set or decoded; WriteTo passes it as is.
		/// </summary>
		private SecCoordsInfo coords;
		private int companyNum;
		public RegionItem()
		{
		}
		public string sRegionName
		{
			get
			{
				return this.regionName;
			}
			set
			{
				this.regionName = value;
			}
		}
		public SecCoordsInfo stCoords
		{
			get
			{
				return this.coords;
			}
			set
			{
				this.coords = value;
			}
		}
		public int iCompanyNum
		{
			get
			{
				return this.companyNum;
			}
			set
			{
				this.companyNum = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.sRegionName, 0);
			// The nested struct is written as one tagged field, so its own WriteTo decides the
			// layout inside tag 1.
			_os.Write(this.stCoords, 1);
			_os.Write(this.iCompanyNum, 2);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sRegionName = _is.Read(this.sRegionName, 0, false);
			// Unlike the other fields, the nested struct is read without passing its current
			// value, so a coords object set before ReadFrom is replaced by the one Read returns.
			this.stCoords = _is.Read<SecCoordsInfo>(1, false);
			this.iCompanyNum = _is.Read(this.iCompanyNum, 2, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sRegionName, l.ej(1628115687));
			protocolDisplayer.Display<SecCoordsInfo>(this.stCoords, l.ej(1628074260));
			protocolDisplayer.Display(this.iCompanyNum, l.ej(1628115669));
		}
	}
}
