/*
 * Reinterprets a byte as signed two's complement, e.g. 200 gives -56.
 */
namespace LANBENOR.Core.Protocol.Utility
{
	public static class ByteExtentions
	{
		public static sbyte ConvertToSbyte(this byte value)
		{
			if(value > 127)
			{
				return (sbyte)(value - 256);
			}
			else
			{
				return (sbyte)value;
			}
		}
	}
}
