/*
 * Word page settings type; all of its behavior comes from the PageProperties base.
 */
using evrilix.ListLabel.Export.Props;

namespace evrilix.ListLabel.Export.Word.Properties
{
    public class WordPageProperties : PageProperties
    {
        public WordPageProperties() 
            : base() { }
    }
}
