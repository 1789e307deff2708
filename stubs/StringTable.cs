// Stand-in for the program's hidden string table. The real table is not part of this source and stays hidden:
// this class decodes nothing and returns "#" followed by the entry's number, so every hidden text shows as #N.
public static class StringTable
{
    public static string ReadString(int id)
    {
        return "#" + id;
    }
}
