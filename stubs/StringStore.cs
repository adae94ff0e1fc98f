// Stand-in for the table of hidden strings. It decodes nothing and holds no hidden text:
// each string is a placeholder made of its id's decimal digits.
using System.Globalization;

internal static class StringStore
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
