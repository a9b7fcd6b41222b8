// Stand-in for DevExpress WPF (DevExpress.Xpf.Editors): the real library is not available here. Only the members this module calls.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// A numeric text box: Value follows the typed number (two-way bindable); the Up and Down keys and the mouse wheel
    /// step it by one; leaving the box shows Value again, so text that is not a number is dropped.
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

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            Text = FormatValue(Value);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                Step(1m);
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Down)
            {
                Step(-1m);
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (IsKeyboardFocusWithin && e.Delta != 0)
            {
                Step(e.Delta > 0 ? 1m : -1m);
                e.Handled = true;
                return;
            }
            base.OnMouseWheel(e);
        }

        private void Step(decimal amount)
        {
            SetCurrentValue(ValueProperty, Value + amount);
            CaretIndex = Text.Length;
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
