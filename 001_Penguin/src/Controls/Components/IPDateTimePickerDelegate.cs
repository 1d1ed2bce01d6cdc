/*
 * Defines two callbacks that show or hide a tooltip for a given PDateTimePicker.
 */
namespace Penguin.Controls.Components
{
    public interface IPDateTimePickerDelegate
    {
        void ShowToolTipOnDatePicker(PDateTimePicker datePicker);
        void HideToolTipOnDatePicker(PDateTimePicker datePicker);
    }
}
