// Stand-in for Syncfusion's numeric text box (not served): keeps its value within Minimum..Maximum,
// rounded to MaximumNumberDecimalDigits, and null only where AllowNull.
using System;

namespace Syncfusion.SfNumericTextBox.XForms
{
    public enum ValueChangeMode
    {
        /// <summary>
        /// Only OnKeyFocus exists here, so the mode always has that value; Syncfusion's enum also
        /// has OnLostFocus.
        /// </summary>
        OnKeyFocus
    }

    public class ValueEventArgs : EventArgs
    {
    }

    public class SfNumericTextBox : Xamarin.Forms.View
    {
        object value;

        public event EventHandler<ValueEventArgs> ValueChanged;

        public double Minimum { get; set; } = double.MinValue;
        public double Maximum { get; set; } = double.MaxValue;
        public int MaximumNumberDecimalDigits { get; set; } = 2;
        public bool AllowNull { get; set; } = true;
        public ValueChangeMode ValueChangeMode { get; set; }

        public object Value
        {
            get => value;
            set
            {
                var old = this.value;
                this.value = value == null && AllowNull ? null
                    : (object)Math.Round(Math.Min(Maximum, Math.Max(Minimum, Convert.ToDouble(value))), MaximumNumberDecimalDigits);
                if (!Equals(old, this.value))
                    ValueChanged?.Invoke(this, new ValueEventArgs());
            }
        }
    }
}
