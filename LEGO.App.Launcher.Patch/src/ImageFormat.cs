/*
 * Declares fixed binary record layouts as nested structs, most of them with one-byte packing, so
 * their sizes equal the sum of their field sizes. Header32 and Header64 share most fields, but
 * their offsets differ, so reading one as the other misaligns everything after Mask.
 */
using System.Runtime.InteropServices;

internal static class ImageFormat
{
    /// <summary>
    /// No StructLayout attribute, so the default sequential layout applies. Every field is
    /// naturally aligned, giving 40 bytes (4+4+2+2+7×4) with no padding.
    /// </summary>
    public struct FileHeader
    {
        public uint Magic;
        public uint Flags;
        public ushort Major;
        public ushort Minor;
        public uint Offset;
        public uint Length;
        public uint Alignment;
        public uint Reserved;
        public uint Checksum;
        public uint Timestamp;
        public uint Count;
    }

    /// <summary>
    /// Packs to 20 bytes: 2+2 for Kind and Level, 4+4+4 for Offset, Length and Checksum, then 2+2
    /// for Width and Height.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SectionHeader
    {
        public ushort Kind;

        public ushort Level;

        public uint Offset;

        public uint Length;

        public uint Checksum;

        public ushort Width;

        public ushort Height;
    }

    /// <summary>
    /// Is 224 bytes: 4 for Kind, Level and Priority, 36 for nine uints through Index, 12 for six
    /// ushorts, 16 for Hash to Nonce, 4 for Group and Channel, 24 for Tag to Extent, and 128 for
    /// sixteen 8-byte ranges.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Header32
	{
		public ushort Kind;

		public byte Level;

		public byte Priority;

		public uint Address;

		public uint Base;

		public uint Limit;

		public uint Stride;

		public uint Mask;

		public uint Start;

		public uint End;

		public uint Count;

		public uint Index;

		public ushort Width;

		public ushort Height;

		public ushort Depth;

		public ushort Layers;

		public ushort Format;

		public ushort Slot;

		public uint Hash;

		public uint Salt;

		public uint Seed;

		public uint Nonce;

		public ushort Group;

		public ushort Channel;

		public uint Tag;

		public uint Token;

		public uint Cursor;

		public uint Window;

		public uint Span;

		public uint Extent;

		public AddressRange Code;

		public AddressRange Data;

		public AddressRange Payload;

		public AddressRange Trailer;

		public AddressRange Header;

		public AddressRange Footer;

		public AddressRange Table;

		public AddressRange Directory;

		public AddressRange Entries;

		public AddressRange Bitmap;

		public AddressRange Map;

		public AddressRange Pool;

		public AddressRange Queue;

		public AddressRange Stack;

		public AddressRange Vector;
        
		public AddressRange Matrix;
	}

    /// <summary>
    /// Is 240 bytes. Start, Tag, Token, Cursor and Window become ulong, Index, Table and Directory
    /// are absent, and Extra and Reserve are added. Start sits at offset 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Header64
	{
		public ushort Kind;

		public byte Level;

		public byte Priority;

		public uint Address;

		public uint Base;

		public uint Limit;

		public uint Stride;

		public uint Mask;

		public ulong Start;

		public uint End;

		public uint Count;

		public ushort Width;

		public ushort Height;

		public ushort Depth;

		public ushort Layers;

		public ushort Format;

		public ushort Slot;

		public uint Hash;

		public uint Salt;

		public uint Seed;

		public uint Nonce;

		public ushort Group;

		public ushort Channel;

		public ulong Tag;

		public ulong Token;

		public ulong Cursor;

		public ulong Window;

		public uint Span;

		public uint Extent;

		public AddressRange Code;

		public AddressRange Data;

		public AddressRange Payload;

		public AddressRange Trailer;

		public AddressRange Header;

		public AddressRange Footer;

		public AddressRange Entries;

		public AddressRange Bitmap;

		public AddressRange Map;

		public AddressRange Pool;

		public AddressRange Queue;

		public AddressRange Stack;

		public AddressRange Vector;

		public AddressRange Matrix;

		public AddressRange Extra;

		public AddressRange Reserve;
	}

    /// <summary>
    /// Is 24 bytes: a 4-byte Id followed directly by a 20-byte SectionHeader.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TableEntry
    {
        public uint Id;
        public SectionHeader Record;
    }

    /// <summary>
    /// Is 64 bytes: thirty ushorts take 60, then Total sits at offset 60.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Descriptor
	{
        public ushort Kind;
		public ushort Level;
		public ushort Priority;
		public ushort Group;
		public ushort Channel;
		public ushort Slot;
		public ushort Width;
		public ushort Height;
		public ushort Depth;
		public ushort Layers;
		public ushort Format;
		public ushort Flags;
		public ushort Mode;
		public ushort Stride;
		public ushort Align;
		public ushort Pad;
		public ushort Port;
		public ushort Lane;
		public ushort Bank;
		public ushort Rank;
		public ushort Bus;
		public ushort Ratio;
		public ushort Scale;
		public ushort Gain;
		public ushort Offset;
		public ushort Shift;
		public ushort Mask;
		public ushort Sample;
		public ushort Step;
		public ushort Span;
		public uint Total;
	}

    /// <summary>
    /// Is 8 bytes, so sixteen of these make up 128 bytes of each header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct AddressRange
	{
		public uint Start;

		public uint Size;
	}

    /// <summary>
    /// Has no packing attribute, but the leading long keeps later fields aligned. That gives 40
    /// bytes: 8, plus 24 for six uints, 4 for two ushorts and 4 for Size.
    /// </summary>
    public struct Metadata
    {
        public long Timestamp;
        public uint Flags;
        public uint Revision;
        public uint Build;
        public uint Major;
        public uint Minor;
        public uint Patch;
        public ushort Status;
        public ushort Code;
        public uint Size;
    }
}
