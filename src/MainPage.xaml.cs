/*
 * Builds a password from the entered word and the device's ID: the joined text is MD5-hashed,
 * written as hex, case-adjusted and optionally shortened, then shown in txtPassword. The combo box
 * handler sets letterCase, which is read when the word entry is completed. The numeric box sets
 * the length. Because the device ID is mixed in, the same word gives a different password on
 * another device.
 */
using System;
using System.Collections.Generic;

namespace WPC
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class MainPage : global::Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// Case mode chosen in the combo box: 1 is title case, 2 is uppercase (the default) and 3
        /// is lowercase. Any other value keeps the hash as returned, which is already uppercase
        /// hex.
        /// </summary>
        int letterCase = 2;
        private int charsCount = 32;
        public MainPage()
        {
            this.InitializeComponent();
            this.LoadData();
        }

        private void LoadData()
        {
            List<string> comboBoxSource = new List<string>();
            // CboChar_SelectionChanged matches these entries by their text, so renaming one here
            // needs the same change there. This prompt entry matches no rule and leaves letterCase
            // as it was.
            comboBoxSource.Add("Please select string modification");
            comboBoxSource.Add("1 char uppercase");
            comboBoxSource.Add("All uppercase");
            comboBoxSource.Add("All lowecase");

            this.cboChar.ComboBoxSource = comboBoxSource;
        }

        async void TxtWord_Completed(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtWord.Text))
            {
                try
                {
                    var deviceId = Plugin.DeviceInfo.CrossDeviceInfo.Current.Id;
                    var newPassword = txtPassword.Text;

                    if (letterCase == 1)
                    {
                        // The hash is lowercased first because ToTitleCase leaves all-uppercase
                        // words unchanged.
                        newPassword = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(HashPWD(txtWord.Text + deviceId.ToString()).ToLower());
                    }
                   else if (letterCase == 2)
                    {
                        newPassword = HashPWD(txtWord.Text + deviceId.ToString()).ToUpper();
                    }
                    else if (letterCase == 3)
                    {
                        newPassword = HashPWD(txtWord.Text + deviceId.ToString()).ToLower();
                    }

                    // The hex string is always 32 characters long, so a length of 10 keeps the
                    // first 10. A length above 32 makes Substring throw, and the catch below shows
                    // its message. A null or 0 value keeps the full hash.
                    if (txtNum.Value != null && txtNum.Value.ToString() != "0")
                    {
                        txtPassword.Text = newPassword.Substring(0, charsCount = Convert.ToInt32(txtNum.Value));
                    }
                    else
                         txtPassword.Text = newPassword;
                }
                catch (Exception ex)
                {

                    await DisplayAlert("Error occurred", ex.Message, "OK");
                }
            }
            else
            {
                await DisplayAlert("Error", "Please enter minimum 1 character please", "OK");
            }
        }

        string HashPWD(string word)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(word);
            byte[] hash = md5.ComputeHash(inputBytes);
            // The 16 hash bytes become 32 uppercase hex characters once BitConverter's dashes are
            // removed.
            return BitConverter.ToString(hash).Replace("-", string.Empty);
        }

        private void CboChar_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            if (cboChar.SelectedValue != null)
            {
                // This test runs first, so among the listed entries only the title-case one
                // reaches this branch.
                if (cboChar.SelectedValue.ToString().Contains("1"))
                {
                    letterCase = 1;
                }
                else if (cboChar.SelectedValue.ToString().Contains("All uppercase"))
                {
                    letterCase = 2;
                }
                else if (cboChar.SelectedValue.ToString().Contains("All lowecase"))
                {
                    letterCase = 3;
                }

            }
        }

        private void txtNum_ValueChanged(object sender, Syncfusion.SfNumericTextBox.XForms.ValueEventArgs e)
        {
            // Keeps charsCount in step with the numeric box. The completed handler also reassigns
            // it when it shortens the password.
            charsCount = Convert.ToInt32(txtNum.Value);
            
        }
    }
}
