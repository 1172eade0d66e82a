/// <summary>Settings the admin SQL Query page reads: the page size of its result grid (its markup's PageSize).</summary>
public static class clsConfiguration
{
    public static int gridpagesize = 10;
}
