// Stand-in for DevExpress WPF (DevExpress.Xpf.Editors): the real library is not available here. Only the members this module calls.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// A numeric text box: Value follows the typed number (two-way bindable), and the box shows Value when it is set.
    /// </summary>
    public class SpinEdit : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(decimal),
            typeof(SpinEdit),
            new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private bool updatingFromText;

        public SpinEdit()
        {
            HorizontalContentAlignment = HorizontalAlignment.Right;
            Text = FormatValue(0m);
        }

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            decimal parsed;
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out parsed) && parsed != Value)
            {
                updatingFromText = true;
                try
                {
                    SetCurrentValue(ValueProperty, parsed);
                }
                finally
                {
                    updatingFromText = false;
                }
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpinEdit edit = (SpinEdit)d;
            if (!edit.updatingFromText)
            {
                edit.Text = FormatValue((decimal)e.NewValue);
            }
        }

        private static string FormatValue(decimal value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
