/*
 * Defines what an implementer exposes: validation state, sending an order, toggling bold font, and
 * changing summary type.
 */
namespace Penguin.AppCode.Interface
{
    public interface IQuickOrder
    {
        bool IsCheckValidation { get; }
        void SendOrder();
        void UpdateFontBold(bool isFontBold);
        void ChangeSummaryType(int summaryType);
    }
}
