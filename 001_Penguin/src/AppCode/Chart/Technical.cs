namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// GUI ids of the technical chart settings (m_iGUIID, TemplateContentEnum + 1) for the first
    /// (ROOP) and second (ACTIVE) technical chart, as the saved-setting readers pass them to the
    /// setting constructors.
    /// </summary>
    public enum Technical
    {
        ROOP_STOCHASTIC = (int)CommonValue.TemplateContentEnum.TechnicalStochastic + 1,
        ROOP_RSI = (int)CommonValue.TemplateContentEnum.TechnicalRSI + 1,
        ROOP_ROD = (int)CommonValue.TemplateContentEnum.TechnicalROD + 1,
        ROOP_PSYCHOLOGICAL = (int)CommonValue.TemplateContentEnum.TechnicalPsychological + 1,
        ROOP_DMI = (int)CommonValue.TemplateContentEnum.TechnicalDMI + 1,
        ROOP_RCI = (int)CommonValue.TemplateContentEnum.TechnicalRCI + 1,
        ROOP_ROC = (int)CommonValue.TemplateContentEnum.TechnicalROC + 1,
        ROOP_MACD = (int)CommonValue.TemplateContentEnum.TechnicalMACD + 1,
        ROOP_WILLIAM = (int)CommonValue.TemplateContentEnum.TechnicalWilliam + 1,
        ROOP_ULTIMATE_OSCILLATOR = (int)CommonValue.TemplateContentEnum.TechnicalUltimate + 1,
        ROOP_HEIKINASHI = (int)CommonValue.TemplateContentEnum.TechnicalKeikinashi + 1,
        ACTIVE_STOCHASTIC = (int)CommonValue.TemplateContentEnum.TechnicalStochastic2 + 1,
        ACTIVE_RSI = (int)CommonValue.TemplateContentEnum.TechnicalRSI2 + 1,
        ACTIVE_ROD = (int)CommonValue.TemplateContentEnum.TechnicalROD2 + 1,
        ACTIVE_PSYCHOLOGICAL = (int)CommonValue.TemplateContentEnum.TechnicalPsychological2 + 1,
        ACTIVE_DMI = (int)CommonValue.TemplateContentEnum.TechnicalDMI2 + 1,
        ACTIVE_RCI = (int)CommonValue.TemplateContentEnum.TechnicalRCI2 + 1,
        ACTIVE_ROC = (int)CommonValue.TemplateContentEnum.TechnicalROC2 + 1,
        ACTIVE_MACD = (int)CommonValue.TemplateContentEnum.TechnicalMACD2 + 1,
        ACTIVE_WILLIAM = (int)CommonValue.TemplateContentEnum.TechnicalWilliam2 + 1,
        ACTIVE_ULTIMATE_OSCILLATOR = (int)CommonValue.TemplateContentEnum.TechnicalUltimate2 + 1,
        ACTIVE_HEIKINASHI = (int)CommonValue.TemplateContentEnum.TechnicalKeikinashi2 + 1,
        /// <summary>
        /// RVI: the selector of the first chart, then the GUI ids of the RVI of chart 1 and 2.
        /// </summary>
        RVI上昇 = 0,
        RVI期間 = (int)CommonValue.TemplateContentEnum.TechnicalRVI + 1,
        RVI乖離 = (int)CommonValue.TemplateContentEnum.TechnicalRVI2 + 1,
    }
}
