namespace WPC {
    
    
    public partial class App : global::Xamarin.Forms.Application {
        
        public App() {
            this.InitializeComponent();
            // The cast below relies on MainPage already being this NavigationPage, so this
            // assignment must come first.
            base.MainPage = new global::Xamarin.Forms.NavigationPage(new MainPage());
            ((Xamarin.Forms.NavigationPage) Xamarin.Forms.Application.Current.MainPage).BarBackgroundColor =
                Xamarin.Forms.Color.Red;
        }
        protected override void OnStart() {
            // Handle when your app starts
        }
        protected override void OnSleep() {
            // Handle when your app sleeps
        }
        protected override void OnResume() {
            // Handle when your app resumes
        }
    }
}
