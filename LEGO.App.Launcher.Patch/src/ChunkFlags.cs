/// <summary>
/// Chunk flag bits, where Packed (48) also contains Compressed's bit (16).
/// </summary>
public enum ChunkFlags : uint
{
    None = 0u,
    Compressed = 16u,
    Packed = 48u,
    Signed = 64u
}
