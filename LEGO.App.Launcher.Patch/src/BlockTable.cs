/*
 * Stores a pair of uint arrays for offsets and sizes, a byte buffer and a length.
 */
using LEGO.Service.Deploy;

public class BlockTable
{
    private uint[] offsets;

    private uint[] sizes;

    private byte[] data;

    private long length;
}
