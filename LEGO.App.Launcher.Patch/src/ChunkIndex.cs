/*
 * Keeps a list of uint entries, a fixed chunk size and a BlockTable, with a private four-state
 * ScanPhase enum.
 */
using System.Collections.Generic;

public class ChunkIndex
{
    private enum ScanPhase
    {
        Initial = 0,
        Reading = 1,
        Processing = 2,
        Finished = 3
    }

    private readonly List<uint> entries;

    private readonly int chunkSize;

    private readonly BlockTable blockTable;
}
