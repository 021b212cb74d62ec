// Stand-in for the editors of DevComponents DotNetBar (commercial WinForms library, no package):
// IntegerInput is a NumericUpDown for whole numbers, DateTimeInput a DateTimePicker.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long }

    /// <summary>Whole-number input; a value outside MinValue..MaxValue is brought to the nearest limit.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool AutoOverwrite { get; set; }
        public bool ShowUpDown { get; set; }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public new int Increment
        {
            get { return (int)base.Increment; }
            set { base.Increment = value; }
        }

        /// <summary>Reads the typed text first: Mono commits only the first edit of the box by itself.</summary>
        public new int Value
        {
            get { ValidateEditText(); return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DropDownButton
    {
        public bool Visible { get; set; }
    }

    /// <summary>Settings of the drop-down calendar, as the designers set them.</summary>
    public class CalendarSettings
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
    }

    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private eDateTimePickerFormat formato;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public DropDownButton ButtonDropDown { get; } = new DropDownButton();
        public CalendarSettings MonthCalendar { get; } = new CalendarSettings();
        public bool IsPopupCalendarOpen { get; set; }

        public new eDateTimePickerFormat Format
        {
            get { return formato; }
            set
            {
                formato = value;
                base.Format = (DateTimePickerFormat)Enum.Parse(typeof(DateTimePickerFormat), value.ToString());
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
