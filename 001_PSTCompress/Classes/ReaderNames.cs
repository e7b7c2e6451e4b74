/*
 * Holds the OST reader's display string in one writable static field.
 */
namespace RalvoVik.Classes
{
    public static class ReaderNames
    {
      public static string OSTReader = "Microsoft Outlook";
    }
}
