// Stand-in for the release of a COM reference the pages make when they are done with Word or Excel
// (System.Runtime.InteropServices.Marshal.ReleaseComObject): the Word and Excel objects of this stand-in are managed
// objects, so there is no COM reference to release (Mono refuses them as "not a Com object"). In the global namespace,
// this is the Marshal the pages' unqualified calls name; ReleaseComObject is the only Marshal member the program uses.
public static class Marshal
{
    public static int ReleaseComObject(object o)
    {
        return 0;
    }
}
