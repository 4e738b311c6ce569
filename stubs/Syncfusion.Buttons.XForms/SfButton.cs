// Stand-in for Syncfusion's button (not served): a plain Xamarin.Forms button.
namespace Syncfusion.XForms.Buttons
{
    public class SfButton : Xamarin.Forms.Button
    {
    }
}
