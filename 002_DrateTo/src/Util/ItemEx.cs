namespace DrateTo.Util
{
    /// <summary>
    /// List or combo box entry that shows Text and carries the object it stands for in Tag.
    /// </summary>
    public class ItemEx
    {
        public object Tag;
        public string Text;

        public ItemEx(object tag, string text)
        {
            Tag = tag;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
