/*
 * Tests drive a fresh App the way a user would: each test finds MainPage controls by name, sets
 * text or a selection, raises Completed or Clicked through the controller interfaces, then reads
 * the password entry. Expected passwords derive from Hash, the uppercase hex MD5 of the word
 * joined with the device id, which the stubs take from the machine name.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Plugin.DeviceInfo;
using Syncfusion.SfNumericTextBox.XForms;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace WPC.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Convert.ToHexString yields 32 uppercase hex digits for the 16-byte digest, so this is
        /// the unmodified password expected for "hello".
        /// </summary>
        static readonly string Hash = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("hello" + CrossDeviceInfo.Current.Id)));

        /// <summary>
        /// xUnit builds a new instance per test, so every test starts from its own App and page.
        /// </summary>
        readonly NavigationPage navigation = (NavigationPage)Host.Platform.Start().MainPage;

        T Find<T>(string name) => navigation.CurrentPage.FindByName<T>(name);

        string ConvertWord(string word)
        {
            Find<Entry>("txtWord").Text = word;
            ((IButtonController)Find<SfButton>("SfButton")).SendClicked();
            return Find<Entry>("txtPassword").Text;
        }

        [Fact]
        public void StartShowsMainPageInRedBarWithTitleAndModifications()
        {
            Assert.IsType<MainPage>(navigation.CurrentPage);
            Assert.Equal(Color.Red, navigation.BarBackgroundColor);
            Assert.Equal("Wallet Password Creator", ((Label)NavigationPage.GetTitleView(navigation.CurrentPage)).Text);
            Assert.Equal(new[] { "Please select string modification", "1 char uppercase", "All uppercase", "All lowecase" },
                Find<SfComboBox>("cboChar").ComboBoxSource);
        }

        [Fact]
        public void WordGivesUpperCaseHashOnEnterAndOnConvert()
        {
            var word = Find<Entry>("txtWord");
            word.Text = "hello";
            ((IEntryController)word).SendCompleted();
            Assert.Equal(Hash, Find<Entry>("txtPassword").Text);
            // Clearing it makes the next check prove that the button path, not the earlier Enter,
            // wrote the password.
            Find<Entry>("txtPassword").Text = "";
            Assert.Equal(Hash, ConvertWord("hello"));
        }

        [Fact]
        public void StringModificationSetsCase()
        {
            var lower = Hash.ToLowerInvariant();
            Find<SfComboBox>("cboChar").SelectedItem = "All lowecase";
            Assert.Equal(lower, ConvertWord("hello"));
            Find<SfComboBox>("cboChar").SelectedItem = "1 char uppercase";
            // Only the first hex letter is raised; for a hash starting "3a9f" the expectation
            // becomes "3A9f".
            var first = lower.IndexOfAny("abcdef".ToCharArray());
            Assert.Equal(lower.Substring(0, first) + char.ToUpper(lower[first]) + lower.Substring(first + 1), ConvertWord("hello"));
        }

        [Fact]
        public void NumberOfCharsCutsPassword()
        {
            Find<SfNumericTextBox>("txtNum").Value = 8;
            Assert.Equal(Hash.Substring(0, 8), ConvertWord("hello"));
        }

        [Fact]
        public void EmptyWordAlertsAndKeepsPassword()
        {
            var alerts = new List<string>();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert.Title + ": " + alert.Message));
            Find<Entry>("txtPassword").Text = "kept";
            // An empty word must leave the password as it was and raise exactly one alert.
            Assert.Equal("kept", ConvertWord(""));
            Assert.Equal(new[] { "Error: Please enter minimum 1 character please" }, alerts);
        }
    }
}
