/// <summary>
/// GPS service state codes; Unknown is -1, outside the 0–5 range.
/// </summary>
public enum TempGpsServiceState
{
    Off = 0,
    On = 1,
    StartingUp = 2,
    ShuttingDown = 3,
    Unloading = 4,
    Uninitialized = 5,
    Unknown = -1,
}
