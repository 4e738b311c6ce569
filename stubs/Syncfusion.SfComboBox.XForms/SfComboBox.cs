// Stand-in for Syncfusion's combo box (not served): a list of items and the one selected.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public class SfComboBox : Xamarin.Forms.View
    {
        object selectedItem;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public IEnumerable<object> ComboBoxSource { get; set; }

        public object SelectedValue => selectedItem;

        public object SelectedItem
        {
            get => selectedItem;
            set
            {
                selectedItem = value;
                if (ComboBoxSource != null && ComboBoxSource.Contains(value))
                    SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }
    }
}
