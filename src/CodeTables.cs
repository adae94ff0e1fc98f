/// <summary>
/// Holds two shared static lookup tables that map strings to integers.
/// </summary>
sealed internal class CodeTables
{
    internal static System.Collections.Generic.Dictionary<string, int> PrimaryCodes;
    internal static System.Collections.Generic.Dictionary<string, int> SecondaryCodes;
}
