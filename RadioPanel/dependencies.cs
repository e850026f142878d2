/// <summary>
/// Declares two internal interfaces: one for Refresh, one for querying, getting and resetting
/// state.
/// </summary>
internal interface IRefreshable
{
    void Refresh();
}

internal interface IConfigurable
{
    bool HasState();
    object GetState();
    void Reset();
}
