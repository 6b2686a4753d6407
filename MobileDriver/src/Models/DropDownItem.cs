/*
 * Pairs a shown Text with a kept Value; ToString returns Text, so controls that call it display
 * the label.
 */
namespace MobileDriver.Models
{
    public class DropDownItem
    {
        public string Text { get; set; }
        
        public string Value { get; set; }

        public override string ToString() 
        {
            return Text;
        }
    }
}
