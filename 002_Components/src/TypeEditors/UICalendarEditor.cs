namespace Components.TypeEditors
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Calendar.MonthCal.Class;
    using Calendar.MonthCal.GUI;
    using Utils.Misc;

    /// <summary>
    /// A UITypeEditor derived class that provides a DropDown style editor for calendar languages.
    /// </summary>
    public class UICalendarEditor : UITypeEditor
    {
        /// <summary>
        /// Kept between calls and returned as is when nothing is edited. The result is null if the
        /// first call edits nothing.
        /// </summary>
        private CalendarLanguage vCalendarLanguage;
        /// <summary>
        /// Defines Modal as editor style.
        /// </summary>
        /// <param name="context">Provides a format context.</param>
        /// <returns>Editing style obtained.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Based on GetEditStyle method, allows or not to paint text on value.
        /// </summary>
        /// <param name="context">Provides a format context.</param>
        /// <returns>Always false.</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Called during the initialization of a value.
        /// </summary>
        /// <param name="context">Provides a format context.</param>
        /// <param name="provider">Provides set and get services for a component.</param>
        /// <param name="value">The value to be edited.</param>
        /// <returns>The new value.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((provider != null))
            {
                // Get out edit service.
                IWindowsFormsEditorService editorService
                    = ((IWindowsFormsEditorService)(provider.GetService(typeof(IWindowsFormsEditorService))));

                // With no editor service or a null value, the previous result is returned
                // unchanged.
                if ((editorService != null && value != null))
                {
                    // Create object.
                    this.vCalendarLanguage = ((CalendarLanguage)(value));

                    // Create display form.
                    IWindowsFormsEditorService svc
                        = ((IWindowsFormsEditorService)(provider.GetService(typeof(IWindowsFormsEditorService))));

                    ComboBox _ComboBox = new ComboBox();
                    _ComboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    _ComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;

                    // Items keep the order of Languages with only the first letter changed, so
                    // SelectedIndex matches the position in Languages.
                    foreach (String _Language in this.vCalendarLanguage.Languages)
                        _ComboBox.Items.Add(TextManager.FirstUpper(_Language));

                    // Blocks until the drop-down closes.
                    svc.DropDownControl(_ComboBox);

                    // Any chosen index is applied, the first item (0) too; no choice (-1) leaves
                    // the language as it was.
                    if (_ComboBox.SelectedIndex >= 0)
                        this.vCalendarLanguage.SelectLanguage(_ComboBox.SelectedIndex);
                }
            }
            return this.vCalendarLanguage;
        }
    }
    /// <summary>
    /// Defines a custom type converter for calendar language items
    /// that can be displayed in Visual Studio .NET Properties browser.
    /// </summary>
    public class CalendarLanguageConverter : StringConverter
    {
        /// <summary>
        /// Enables strandard values.
        /// </summary>
        /// <param name="context">Provides a format context.</param>
        /// <returns>True (it's the purpose of this class).</returns>
        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Enables to select all properties.
        /// </summary>
        /// <param name="context">Provides a format context.</param>
        /// <returns>True (it's the purpose of this class).</returns>
        public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // The Properties grid offers a list and accepts only those values.
            return true;
        }

        /// <summary>
        /// Computes all standard values and serializes them.
        /// </summary>
        /// <param name="context">Provides a format context.</param>
        /// <returns>All standard values.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // context.Instance must be a MonthCal, or the cast throws. The language file is read
            // again on every call.
            CalendarLanguage CL = new CalendarLanguage(((MonthCal)(context.Instance)).LanguageFile);
            StandardValuesCollection _SVC = new StandardValuesCollection(CL.Languages);

            return _SVC;
        }

        /// <summary>
        /// Unserializes standard values and seelcts language according to user's choice.
        /// </summary>
        /// <param name="context">Provides a format context.</param>
        /// <param name="culture">Provides a culture info object.</param>
        /// <param name="value">Language to select.</param>
        /// <returns>The selected language.</returns>
        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            // value must be a string. The result comes from a new CalendarLanguage, not the one
            // the MonthCal already holds.
            CalendarLanguage CL = new CalendarLanguage(((MonthCal)(context.Instance)).LanguageFile);
            CL.SelectLanguage((String)value);

            return CL.SelectedLanguage;
        }
    }
}
