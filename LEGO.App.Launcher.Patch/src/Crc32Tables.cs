/// <summary>
/// Static holder for one uint lookup table that every caller shares.
/// </summary>
public static class Crc32Tables
{
    private static uint[] table;
}
