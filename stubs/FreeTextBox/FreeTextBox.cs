// Stand-in for the third-party FreeTextBox rich-text editor, which no registry here serves: a plain
// multi-line text box whose Text is what was typed.
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
    public class FreeTextBox : TextBox
    {
        public FreeTextBox()
        {
            TextMode = TextBoxMode.MultiLine;
        }
    }
}
