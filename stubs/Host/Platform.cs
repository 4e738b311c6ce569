// Stand-in for the Xamarin.Forms platform (the renderer) of a phone, which is not served: it sets up
// Xamarin.Forms, creates App, shows alerts on the console and hands the user's input to MainPage.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Syncfusion.SfNumericTextBox.XForms;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using WPC;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class Platform : IPlatformServices, ISystemResourcesProvider
    {
        static readonly Platform Current = new Platform();

        static Platform()
        {
            Device.PlatformServices = Current;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(Current);
            MessagingCenter.Subscribe<Page, AlertArguments>(Current, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine(alert.Title + ": " + alert.Message);
                // Every alert is answered at once with false, as if cancelled, while a real
                // Xamarin.Forms platform shows a dialog and completes only when the user taps a
                // button.
                alert.SetResult(false);
            });
        }

        public static App Start()
        {
            var app = new App();
            ((NavigationPage)app.MainPage).CurrentPage.IsPlatformEnabled = true;
            return app;
        }

        static void Main()
        {
            var page = ((NavigationPage)Start().MainPage).CurrentPage;
            var word = page.FindByName<Entry>("txtWord");
            var password = page.FindByName<Entry>("txtPassword");
            var modification = page.FindByName<SfComboBox>("cboChar");
            Console.WriteLine(((Label)NavigationPage.GetTitleView(page)).Text);
            while (true)
            {
                Console.Write("Word: ");
                if ((word.Text = Console.ReadLine()) == null)
                    return;
                ((IEntryController)word).SendCompleted();
                Console.WriteLine("Password: " + password.Text);
                Console.Write("String modification (" + string.Join(", ", modification.ComboBoxSource) + "): ");
                var text = Console.ReadLine();
                if (!string.IsNullOrWhiteSpace(text))
                    modification.SelectedItem = text;
                Console.Write("Number of chars (4-32): ");
                if (int.TryParse(Console.ReadLine(), out var count))
                    page.FindByName<SfNumericTextBox>("txtNum").Value = count;
                ((IButtonController)page.FindByName<SfButton>("SfButton")).SendClicked();
                Console.WriteLine("Password: " + password.Text);
            }
        }

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Every NamedSize gives 14 here, whereas a real platform maps each named size to its own
        /// font size.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public bool IsInvokeRequired => throw new NotSupportedException();
        /// <summary>
        /// Throws here, while a real platform returns its name, such as "Android" or "iOS".
        /// </summary>
        public string RuntimePlatform => throw new NotSupportedException();
        public void BeginInvokeOnMainThread(Action action) => throw new NotSupportedException();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
