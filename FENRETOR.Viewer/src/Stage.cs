/// <summary>
/// Names one of two stages, First or Second, as a plain enum.
/// </summary>
internal enum Stage
{
    First,
    Second
}
