/*
 * Pairs display text with any value; ToString returns the text for display.
 */
namespace AlriVan.App_Code
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
