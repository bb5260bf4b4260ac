// Stands in for the XPTable library, written from the project's calls: the key characters its cell
// editors compare KeyPress characters with.
namespace XPTable.Win32
{
    public static class AsciiChars
    {
        public const char CarriageReturn = '\r';
        public const char Escape = (char)27;
    }
}
