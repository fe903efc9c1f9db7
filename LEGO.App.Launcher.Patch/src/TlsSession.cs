/*
 * Holds a buffer, a lock, a status, a sequence counter, a position, a byte total, a buffer size
 * and a key.
 */
using LEGO.Service.Deploy;

public class TlsSession
{
    private byte[] buffer;

    private readonly object syncRoot;

    private LicenseStatus status;

    private uint sequence;

    private int position;

    private ulong totalBytes;

    private readonly int bufferSize;

    private readonly byte[] key;
    public class HostInfo
    {
        private string hostName;

        private string address;
    }

    /// <summary>
    /// Inherits hostName and address, but cannot read them, because they are private to HostInfo.
    /// </summary>
    public class ProxyHostInfo : HostInfo
    {
        private string proxyAddress;
    }
}
