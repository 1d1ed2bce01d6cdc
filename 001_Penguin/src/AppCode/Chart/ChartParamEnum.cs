namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Positions of the lines in the toggle and parameter lists of the indicator settings (the
    /// order of each setting's transferData), as the chart data CSV reads them.
    /// </summary>
    public enum EMASMAParamEnum { Short, Mid, Long, TermA, TermB, TermC, TermD, TermE }

    public enum IchimokuParamEnum { StandardLine, DeflectorLine, PriorSpan, PriorSpan2, LaggingSpan }

    /// <summary>
    /// The moving average and the eight bands; the toggles from Preh on (the band fills) have no
    /// parameter.
    /// </summary>
    public enum EnvelopeEnum { SMA, PlusPercentA, PlusPercentB, PlusPercentC, PlusPercentD, PlusPercentE, PlusPercentF, PlusPercentG, PlusPercentH, Preh }

    public enum StochasticsParamEnum { K, D, SlowD }

    public enum PCIParamEnum { Point, PercentPoint, SlowDPoint }

    public enum DMIParamEnum { PDI, MDI, ADX, ADXR }

    public enum RSIParamEnum { Short, Mid, Long }

    public enum ROCParamEnum { ShortTerm, MidTerm, LongTerm }

    public enum RCIParamEnum { Short, Mid, Long }
}
