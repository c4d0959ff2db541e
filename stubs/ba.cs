// Stand-in for the string-hiding runtime that the build tool adds to the product. It decodes
// nothing: it gives back the key's own text, so the hidden strings stay hidden.
internal static class ba
{
  internal static string aak(int id)
  {
    return id.ToString();
  }
}
