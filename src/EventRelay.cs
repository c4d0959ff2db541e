/// <summary>
/// Declares no fields or methods, so each instance carries no state.
/// </summary>
internal sealed class EventRelay
{
}
