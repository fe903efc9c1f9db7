/// <summary>
/// Pairs a length with a uint table, and exposes four shared static readonly instances of itself.
/// </summary>
internal struct Fingerprint2
{
    private readonly int length;

    private readonly uint[] table;

    private static readonly Fingerprint2 Primary;

    private static readonly Fingerprint2 Secondary;

    private static readonly Fingerprint2 Tertiary;

    private static readonly Fingerprint2 Quaternary;
}
