/// <summary>
/// Five states for an ADID value, with None as the zero default.
/// </summary>
public enum ADIDState
{
    None,
    Fetched,
    Empty,
    NotInitialised,
    AdTrackinDisabled,
}
