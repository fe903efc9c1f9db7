/// <summary>
/// Request states numbered from None (0) up to Failed (6).
/// </summary>
public enum RequestState : uint
{
    None = 0u,
    Pending = 1u,
    Connecting = 2u,
    Sending = 3u,
    Receiving = 4u,
    Completed = 5u,
    Failed = 6u
}
