// Stand-in for Xceed.Wpf.Toolkit.DateTimePicker (Xceed WPF toolkit, not served): the standard DatePicker with the
// toolkit's Value (date and time), ValueChanged and Format.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Only ShortDate is defined here, while the toolkit's DateTimeFormat also has values such as
    /// LongDate, FullDateTime and Custom.
    /// </summary>
    public enum DateTimeFormat
    {
        ShortDate
    }

    public class DateTimePicker : DatePicker
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime?),
            typeof(DateTimePicker), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(DateTimeFormat),
            typeof(DateTimePicker), new PropertyMetadata(DateTimeFormat.ShortDate));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<object>), typeof(DateTimePicker));

        public DateTimePicker()
        {
            SelectedDateFormat = DatePickerFormat.Short;
            // The user can pick only a day in this stub, with no editing of the time of day,
            // unlike the toolkit's picker, which edits the time as well.
            SelectedDateChanged += (sender, e) =>
            {
                // nur ein anderer Tag ändert Value, damit dessen Uhrzeit bleibt
                if (SelectedDate?.Date != Value?.Date)
                {
                    Value = SelectedDate;
                }
            };
        }

        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public DateTimeFormat Format
        {
            get { return (DateTimeFormat)GetValue(FormatProperty); }
            // Format is stored but never read in this stub, so the display does not change; the
            // toolkit formats its text by this value.
            set { SetValue(FormatProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (DateTimePicker)d;
            picker.SelectedDate = (DateTime?)e.NewValue;
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }
    }
}
