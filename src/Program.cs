using System.Windows.Forms;

/// <summary>
/// Has no members and, being static, can never be instantiated.
/// </summary>
static class Program
{
}
