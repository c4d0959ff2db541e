/// <summary>
/// The outcome of trying a port.
/// </summary>
internal enum NpsMode
{
  Opened,
  Failed
}
