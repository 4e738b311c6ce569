// Stand-in for Syncfusion's text input layout (not served): holds one input view, with a hint and helper text.
namespace Syncfusion.XForms.TextInputLayout
{
    public class SfTextInputLayout : Xamarin.Forms.ContentView
    {
        public string Hint { get; set; }
        public string HelperText { get; set; }
    }
}
