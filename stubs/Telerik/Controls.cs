// Stand-in for Telerik UI for WPF, written from the program's calls: buttons, menus, tabs, combo
// box, slider, numeric up-down and watermark text box, each the standard WPF control beneath it
// with the events in the form the program's handlers take.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows
{
    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);

    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadButton : Button
    {
    }

    public class RadMenu : Menu
    {
    }

    /// <summary>
    /// A menu item whose Click hands RadRoutedEventArgs to its handlers.
    /// </summary>
    public class RadMenuItem : MenuItem
    {
        public new event RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            Click?.Invoke(this, new RadRoutedEventArgs(MenuItem.ClickEvent, this));
        }
    }

    public class RadSelectionChangedEventArgs : SelectionChangedEventArgs
    {
        public RadSelectionChangedEventArgs(RoutedEvent id, System.Collections.IList removedItems, System.Collections.IList addedItems) : base(id, removedItems, addedItems)
        {
        }
    }

    /// <summary>
    /// A tab control whose SelectionChanged reports only its own tab changes, not those bubbling
    /// up from selectors inside its tabs.
    /// </summary>
    public class RadTabControl : TabControl
    {
        public new event EventHandler<RadSelectionChangedEventArgs> SelectionChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectionChanged?.Invoke(this, new RadSelectionChangedEventArgs(e.RoutedEvent, e.RemovedItems, e.AddedItems));
        }
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadComboBox : ComboBox
    {
    }

    public class RadSlider : Slider
    {
    }

    public class RadRangeBaseValueChangedEventArgs : RoutedPropertyChangedEventArgs<double?>
    {
        public RadRangeBaseValueChangedEventArgs(double? oldValue, double? newValue) : base(oldValue, newValue)
        {
        }
    }

    /// <summary>
    /// A text box holding a number between Minimum and Maximum, or no number (then it shows
    /// NullValue). Typed text is taken on Enter or when focus leaves.
    /// </summary>
    public class RadNumericUpDown : TextBox
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(nameof(Minimum), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(0.0, OnRangeChanged));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(100.0, OnRangeChanged, CoerceMaximum));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double?), typeof(RadNumericUpDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));
        public static readonly DependencyProperty NullValueProperty = DependencyProperty.Register(nameof(NullValue), typeof(string), typeof(RadNumericUpDown), new PropertyMetadata(string.Empty, (d, e) => ((RadNumericUpDown)d).ShowValue()));

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public string NullValue
        {
            get => (string)GetValue(NullValueProperty);
            set => SetValue(NullValueProperty, value);
        }

        public event EventHandler<RadRangeBaseValueChangedEventArgs> ValueChanged;

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(MaximumProperty);
            d.CoerceValue(ValueProperty);
        }

        private static object CoerceMaximum(DependencyObject d, object value)
        {
            return Math.Max((double)value, ((RadNumericUpDown)d).Minimum);
        }

        private static object CoerceValue(DependencyObject d, object value)
        {
            var upDown = (RadNumericUpDown)d;
            return value == null ? null : (object)Math.Min(Math.Max((double)value, upDown.Minimum), upDown.Maximum);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var upDown = (RadNumericUpDown)d;
            upDown.ShowValue();
            upDown.ValueChanged?.Invoke(upDown, new RadRangeBaseValueChangedEventArgs((double?)e.OldValue, (double?)e.NewValue));
        }

        private void ShowValue()
        {
            Text = Value.HasValue ? Value.Value.ToString(CultureInfo.CurrentCulture) : NullValue;
        }

        /// <summary>
        /// Takes the typed text as the value: empty text clears it, text that is no number is
        /// put back to the value shown before.
        /// </summary>
        private void TakeText()
        {
            if (string.IsNullOrWhiteSpace(Text) || Text == NullValue)
            {
                Value = null;
            }
            else if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double typed))
            {
                Value = typed;
            }
            ShowValue();
        }

        /// <summary>
        /// Only Enter is handled, and the stub has no spin buttons, so Up and Down keys and the
        /// mouse wheel leave the value alone, unlike Telerik's RadNumericUpDown, whose buttons and
        /// arrow keys step the value.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Enter)
            {
                TakeText();
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            TakeText();
        }
    }

    /// <summary>
    /// A text box that shows WatermarkContent, dimmed, over itself while its text is empty.
    /// </summary>
    public class RadWatermarkTextBox : TextBox
    {
        public static readonly DependencyProperty WatermarkContentProperty = DependencyProperty.Register(nameof(WatermarkContent), typeof(object), typeof(RadWatermarkTextBox), new PropertyMetadata(null, (d, e) => ((RadWatermarkTextBox)d).ShowWatermark()));

        private WatermarkAdorner watermark;

        public RadWatermarkTextBox()
        {
            Loaded += (s, e) => ShowWatermark();
            Unloaded += (s, e) => HideWatermark();
            IsVisibleChanged += (s, e) => ShowWatermark();
        }

        public object WatermarkContent
        {
            get => GetValue(WatermarkContentProperty);
            set => SetValue(WatermarkContentProperty, value);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            ShowWatermark();
        }

        private void ShowWatermark()
        {
            if (!string.IsNullOrEmpty(Text) || WatermarkContent == null || !IsLoaded || !IsVisible)
            {
                HideWatermark();
            }
            else if (watermark == null)
            {
                var layer = AdornerLayer.GetAdornerLayer(this);
                if (layer != null)
                {
                    watermark = new WatermarkAdorner(this);
                    layer.Add(watermark);
                }
            }
        }

        private void HideWatermark()
        {
            if (watermark != null)
            {
                (VisualTreeHelper.GetParent(watermark) as AdornerLayer)?.Remove(watermark);
                watermark = null;
            }
        }

        private class WatermarkAdorner : Adorner
        {
            private readonly ContentPresenter presenter;

            public WatermarkAdorner(RadWatermarkTextBox box) : base(box)
            {
                IsHitTestVisible = false;
                presenter = new ContentPresenter { Opacity = 0.5, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(box.Padding.Left + box.BorderThickness.Left + 2, 0, 0, 0) };
                presenter.SetBinding(ContentPresenter.ContentProperty, new Binding(nameof(WatermarkContent)) { Source = box });
                AddVisualChild(presenter);
            }

            protected override int VisualChildrenCount => 1;

            protected override Visual GetVisualChild(int index)
            {
                return presenter;
            }

            protected override Size MeasureOverride(Size constraint)
            {
                presenter.Measure(constraint);
                return AdornedElement.RenderSize;
            }

            protected override Size ArrangeOverride(Size finalSize)
            {
                presenter.Arrange(new Rect(finalSize));
                return finalSize;
            }
        }
    }
}
