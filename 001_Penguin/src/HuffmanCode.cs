/// <summary>
/// Pairs a code's bit pattern with its bit length; ReadDynamicCodes fills in Length, then calls
/// HuffmanTables.AssignCodes on the array.
/// </summary>
internal struct HuffmanCode
{
    public int Code;
    public int Length;
}
