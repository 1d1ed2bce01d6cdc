/*
 * Holds one named chart-setting template. It has an ID, a name, a description, a default flag and
 * an integer type, plus one settings object for each chart feature. Among these are eight numbered
 * groups of twelve indicator settings, and each of them is built with its own integer argument.
 * Every field sits behind a public read/write property with no checks, so callers can read, change
 * or swap whole setting objects. CloneMe copies the template by writing it to XML with
 * XmlSerializer and reading it back, so the copy holds only what that serializer carries over.
 * ToString flattens the four identity fields into one '='-separated line, and Equals compares
 * templates by ID alone.
 */
using System;
using System.Text;
using System.Xml;       //Xmlシリアライズ／対消化に使用
using System.IO;        //同上

using Penguin.AppCode.Chart;

namespace Penguin.AppCode.SettingTemplate
{
    /// <summary>
    /// 設定テンプレートクラス
    /// </summary>
    public class TemplateSetting
    {
        /// <summary>
        /// Identifier behind ID. It starts null and is the only value Equals compares, so two
        /// templates whose IDs are both still null count as equal.
        /// </summary>
        private string m_Id;
        /// <summary>
        /// Name behind Name. It starts null, and a null name prints as an empty part in ToString
        /// because StringBuilder.Append adds nothing for a null string.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// Description behind Info. It starts null, and ToString writes it as the third
        /// '='-separated part.
        /// </summary>
        private string m_Info;
        /// <summary>
        /// Flag behind IsDefault. It is false until set, and ToString writes it as the fourth part.
        /// Nothing here stops several templates from all carrying true.
        /// </summary>
        private bool m_IsDefault;

        /// <summary>
        /// Integer behind Type, 0 until set. It takes no part in Equals or ToString. As a public
        /// read/write int property, though, it is carried through CloneMe's XML round trip.
        /// </summary>
        private int mType;
        /// <summary>
        /// When CloneMe serializes, each public read/write property in this class becomes an XML
        /// element named after the property. Renaming a property, even an oddly cased one such as
        /// GMMASEttings, changes the XML that is written, while the copy still round-trips within
        /// this one type.
        /// </summary>
        public int Type { get { return mType; } set { mType = value; } }

        /// <summary>
        /// 全般設定
        /// </summary>
        private cChartGeneralSetting mGeneralSettings = new cChartGeneralSetting();
        /// <summary>
        /// Built with the parameterless constructor in the field initializer, so a new template
        /// starts with general settings rather than null. The setter accepts any value, null
        /// included, without checks.
        /// </summary>
        public cChartGeneralSetting GeneralSettings { get { return mGeneralSettings; } set { mGeneralSettings = value; } }

        /// <summary>
        /// 標準ローソク足
        /// </summary>
        private cCharttdSettingCommon mStandardSettingCommon = new cCharttdSettingCommon();
        /// <summary>
        /// The settings from here down to HLBandSettings exist once per template and are built
        /// without arguments. The indicator settings that follow come in eight numbered copies
        /// instead.
        /// </summary>
        public cCharttdSettingCommon StandardSettingCommon { get { return mStandardSettingCommon; } set { mStandardSettingCommon = value; } }

        /// <summary>
        /// ローソク足表示設定(ベース)
        /// </summary>
        private cChartstdDisplaySetting mChartDisplaySetting = new cChartstdDisplaySetting();
        public cChartstdDisplaySetting ChartDisplaySetting { get { return mChartDisplaySetting; } set { mChartDisplaySetting = value; } }

        /// <summary>
        /// S.M.A
        /// </summary>
        private cCharttdSettingSimple mSMASettings = new cCharttdSettingSimple();
        public cCharttdSettingSimple SMASettings { get { return mSMASettings; } set { mSMASettings = value; } }

        /// <summary>
        /// E.M.A
        /// </summary>
        private cCharttdSettingExponentiation mEMASettings = new cCharttdSettingExponentiation();
        public cCharttdSettingExponentiation EMASettings { get { return mEMASettings; } set { mEMASettings = value; } }

        /// <summary>
        /// 一目均衡表
        /// </summary>
        private cChartIchimokuKinkohyo mIchimokuSettings = new cChartIchimokuKinkohyo();
        public cChartIchimokuKinkohyo IchimokuSettings { get { return mIchimokuSettings; } set { mIchimokuSettings = value; } }

        /// <summary>
        /// ボリンジャーバンド
        /// </summary>
        private cChartBollingerBands mBollingerSettings = new cChartBollingerBands();
        public cChartBollingerBands BollingerSettings { get { return mBollingerSettings; } set { mBollingerSettings = value; } }

        /// <summary>
        /// パラボリック
        /// </summary>
        private cChartParabolic mParabolicSettings = new cChartParabolic();
        public cChartParabolic ParabolicSettings { get { return mParabolicSettings; } set { mParabolicSettings = value; } }

        /// <summary>
        /// エンベロープ
        /// </summary>
        private cChartEnvelope mEnvelopeSettings = new cChartEnvelope();
        public cChartEnvelope EnvelopeSettings { get { return mEnvelopeSettings; } set { mEnvelopeSettings = value; } }

        /// <summary>
        /// 強制移動平均線(GMMA)
        /// </summary>
        private cChartstdGMMA mGMMASettings = new cChartstdGMMA();
        /// <summary>
        /// The property is spelled GMMASEttings, with two capitals, while its field is
        /// mGMMASettings. Callers and the serialized XML use the property's spelling.
        /// </summary>
        public cChartstdGMMA GMMASEttings { get { return mGMMASettings; } set { mGMMASettings = value; } }

        /// <summary>
        /// スパンモデル
        /// </summary>
        private cChartSpanModel mSpanModelSettings = new cChartSpanModel();
        public cChartSpanModel SpanModelSettings { get { return mSpanModelSettings; } set { mSpanModelSettings = value; } }

        /// <summary>
        /// スーパーボリンジャーバンド
        /// </summary>
        private cChartSuperBollingerBands mSuperBollingerSettings = new cChartSuperBollingerBands();
        public cChartSuperBollingerBands SuperBollingerSettings { get { return mSuperBollingerSettings; } set { mSuperBollingerSettings = value; } }

        /// <summary>
        /// ＨＬバンド
        /// </summary>
        private cChartstdHLBand mHLBandSettings = new cChartstdHLBand();
        /// <summary>
        /// Last of the single-instance settings. From the next property on, each indicator type
        /// appears once in each of eight groups, marked by the digit that ends the property name.
        /// </summary>
        public cChartstdHLBand HLBandSettings { get { return mHLBandSettings; } set { mHLBandSettings = value; } }

        /// <summary>
        /// ストキャスティクス設定１
        /// </summary>
        private cChartStochastic mStochaticsSettings1 = new cChartStochastic(9);
        /// <summary>
        /// Group 1 passes 9 to 18 to its ten oscillator settings in declaration order, then 19 to
        /// HeikinTechSettings1 and 32 to RVISettings1. Across all eight groups the ninety-six
        /// constructor arguments run from 9 to 106, and no two instances share one.
        /// </summary>
        public cChartStochastic StochaticsSettings1 { get { return mStochaticsSettings1; } set { mStochaticsSettings1 = value; } }

        /// <summary>
        /// RSI設定１
        /// </summary>
        private cChartRSI mRSISettings1 = new cChartRSI(10);
        /// <summary>
        /// Each numbered property reads or replaces exactly one field. An object built with a
        /// different argument, or null, is accepted as is, so the argument pattern set by the
        /// initializers holds only until a caller assigns something else.
        /// </summary>
        public cChartRSI RSISettings1 { get { return mRSISettings1; } set { mRSISettings1 = value; } }

        /// <summary>
        /// 変化率設定１
        /// </summary>
        private cChartRateOfDeviation mRODSettings1 = new cChartRateOfDeviation(11);
        /// <summary>
        /// Every numbered group declares its types in the same order: cChartStochastic, cChartRSI,
        /// cChartRateOfDeviation, cChartPsychologicalLine, cChartDMI, cChartRCI, cChartROC,
        /// cChartMACD, cChartWilliam, cChartUltimateOscillator, cChartRVI, then cChartHeikinAshi.
        /// </summary>
        public cChartRateOfDeviation RODSettings1 { get { return mRODSettings1; } set { mRODSettings1 = value; } }

        /// <summary>
        /// サイコロジカルライン設定１
        /// </summary>
        private cChartPsychologicalLine mPCISettings1 = new cChartPsychologicalLine(12);
        public cChartPsychologicalLine PCISettings1 { get { return mPCISettings1; } set { mPCISettings1 = value; } }

        /// <summary>
        /// DMI設定１
        /// </summary>
        private cChartDMI mDMISettings1 = new cChartDMI(13);
        public cChartDMI DMISettings1 { get { return mDMISettings1; } set { mDMISettings1 = value; } }

        /// <summary>
        /// RCI設定１
        /// </summary>
        private cChartRCI mRCISettings1 = new cChartRCI(14);
        public cChartRCI RCISettings1 { get { return mRCISettings1; } set { mRCISettings1 = value; } }

        /// <summary>
        /// ROC設定１
        /// </summary>
        private cChartROC mROCSettings1 = new cChartROC(15);
        public cChartROC ROCSettings1 { get { return mROCSettings1; } set { mROCSettings1 = value; } }

        /// <summary>
        /// MACD設定１
        /// </summary>
        private cChartMACD mMACDSettings1 = new cChartMACD(16);
        public cChartMACD MACDSettings1 { get { return mMACDSettings1; } set { mMACDSettings1 = value; } }

        /// <summary>
        /// %R設定１
        /// </summary>
        private cChartWilliam mWilliamSettings1 = new cChartWilliam(17);
        public cChartWilliam WilliamSettings1 { get { return mWilliamSettings1; } set { mWilliamSettings1 = value; } }

        /// <summary>
        /// アルティメット設定１
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings1 = new cChartUltimateOscillator(18);
        public cChartUltimateOscillator UltimateSettings1 { get { return mUltimateSettings1; } set { mUltimateSettings1 = value; } }


        /// <summary>
        /// 相対クォーツ設定１
        /// </summary>
        private cChartRVI mRVISettings1 = new cChartRVI(32); 
        /// <summary>
        /// RVISettings1 is declared before HeikinTechSettings1 but is built with 32, outside its
        /// group's consecutive run of 9 to 19.
        /// </summary>
        public cChartRVI RVISettings1 { get { return mRVISettings1; } set { mRVISettings1 = value; } }


        /// <summary>
        /// 足種１
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings1 = new cChartHeikinAshi(19);
        /// <summary>
        /// HeikinTechSettings1 takes 19, which closes the consecutive run that started at 9 with
        /// StochaticsSettings1.
        /// </summary>
        public cChartHeikinAshi HeikinTechSettings1 { get { return mHeikinTechSettings1; } set { mHeikinTechSettings1 = value; } }


        /// <summary>
        /// ストキャスティクス設定２
        /// </summary>
        private cChartStochastic mStochaticsSettings2 = new cChartStochastic(20);
        /// <summary>
        /// Group 2 picks up the run at 20, right after HeikinTechSettings1's 19, and continues
        /// through 29 for its ten oscillator settings.
        /// </summary>
        public cChartStochastic StochaticsSettings2 { get { return mStochaticsSettings2; } set { mStochaticsSettings2 = value; } }


        /// <summary>
        /// RSI設定２
        /// </summary>
        private cChartRSI mRSISettings2 = new cChartRSI(21);
        public cChartRSI RSISettings2 { get { return mRSISettings2; } set { mRSISettings2 = value; } }


        /// <summary>
        /// 変化率設定２
        /// </summary>
        private cChartRateOfDeviation mRODSettings2 = new cChartRateOfDeviation(22);
        public cChartRateOfDeviation RODSettings2 { get { return mRODSettings2; } set { mRODSettings2 = value; } }


        /// <summary>
        /// サイコロジカルライン設定２
        /// </summary>
        private cChartPsychologicalLine mPCISettings2 = new cChartPsychologicalLine(23);
        public cChartPsychologicalLine PCISettings2 { get { return mPCISettings2; } set { mPCISettings2 = value; } }


        /// <summary>
        /// DMI設定２
        /// </summary>
        private cChartDMI mDMISettings2 = new cChartDMI(24);
        public cChartDMI DMISettings2 { get { return mDMISettings2; } set { mDMISettings2 = value; } }


        /// <summary>
        /// RCI設定２
        /// </summary>
        private cChartRCI mRCISettings2 = new cChartRCI(25);
        public cChartRCI RCISettings2 { get { return mRCISettings2; } set { mRCISettings2 = value; } }


        /// <summary>
        /// ROC設定２
        /// </summary>
        private cChartROC mROCSettings2 = new cChartROC(26);
        public cChartROC ROCSettings2 { get { return mROCSettings2; } set { mROCSettings2 = value; } }


        /// <summary>
        /// MACD設定２
        /// </summary>
        private cChartMACD mMACDSettings2 = new cChartMACD(27);
        public cChartMACD MACDSettings2 { get { return mMACDSettings2; } set { mMACDSettings2 = value; } }


        /// <summary>
        /// %R設定２
        /// </summary>
        private cChartWilliam mWilliamSettings2 = new cChartWilliam(28); 
        public cChartWilliam WilliamSettings2 { get { return mWilliamSettings2; } set { mWilliamSettings2 = value; } }


        /// <summary>
        /// ウルティメット設定２
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings2 = new cChartUltimateOscillator(29);
        public cChartUltimateOscillator UltimateSettings2 { get { return mUltimateSettings2; } set { mUltimateSettings2 = value; } }


        /// <summary>
        /// 相対クォーツ設定２
        /// </summary>
        private cChartRVI mRVISettings2 = new cChartRVI(33);
        /// <summary>
        /// RVISettings2 is built with 33, next to RVISettings1's 32, rather than inside group 2's
        /// run of 20 to 30.
        /// </summary>
        public cChartRVI RVISettings2 { get { return mRVISettings2; } set { mRVISettings2 = value; } }


        /// <summary>
        /// 足種２
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings2 = new cChartHeikinAshi(30);
        /// <summary>
        /// HeikinTechSettings2 takes 30, and group 3 then starts at 35. This leaves 31 and 34 as
        /// the only numbers in the overall 9 to 106 range that no initializer uses.
        /// </summary>
        public cChartHeikinAshi HeikinTechSettings2 { get { return mHeikinTechSettings2; } set { mHeikinTechSettings2 = value; } }


        /// <summary>
        /// ストキャスティクス設定３
        /// </summary>
        private cChartStochastic mStochaticsSettings3 = new cChartStochastic(35);
        /// <summary>
        /// From group 3 on, each group takes twelve consecutive numbers. Ten go to the oscillators
        /// in declaration order, then one to Heikin-Ashi and one to RVI. Group 3, for example, uses
        /// 35 to 44, then 45 and 46.
        /// </summary>
        public cChartStochastic StochaticsSettings3 { get { return mStochaticsSettings3; } set { mStochaticsSettings3 = value; } }

        /// <summary>
        /// RSI設定３
        /// </summary>
        private cChartRSI mRSISettings3 = new cChartRSI(36);
        public cChartRSI RSISettings3 { get { return mRSISettings3; } set { mRSISettings3 = value; } }

        /// <summary>
        /// 変化率設定３
        /// </summary>
        private cChartRateOfDeviation mRODSettings3 = new cChartRateOfDeviation(37);
        public cChartRateOfDeviation RODSettings3 { get { return mRODSettings3; } set { mRODSettings3 = value; } }

        /// <summary>
        /// サイコロジカルライン設定３
        /// </summary>
        private cChartPsychologicalLine mPCISettings3 = new cChartPsychologicalLine(38);
        public cChartPsychologicalLine PCISettings3 { get { return mPCISettings3; } set { mPCISettings3 = value; } }

        /// <summary>
        /// DMI設定３
        /// </summary>
        private cChartDMI mDMISettings3 = new cChartDMI(39);
        public cChartDMI DMISettings3 { get { return mDMISettings3; } set { mDMISettings3 = value; } }

        /// <summary>
        /// RCI設定３
        /// </summary>
        private cChartRCI mRCISettings3 = new cChartRCI(40);
        public cChartRCI RCISettings3 { get { return mRCISettings3; } set { mRCISettings3 = value; } }

        /// <summary>
        /// ROC設定３
        /// </summary>
        private cChartROC mROCSettings3 = new cChartROC(41);
        public cChartROC ROCSettings3 { get { return mROCSettings3; } set { mROCSettings3 = value; } }


        /// <summary>
        /// MACD設定３
        /// </summary>
        private cChartMACD mMACDSettings3 = new cChartMACD(42);
        public cChartMACD MACDSettings3 { get { return mMACDSettings3; } set { mMACDSettings3 = value; } }


        // <summary>
        /// %R設定３
        /// </summary>
        private cChartWilliam mWilliamSettings3 = new cChartWilliam(43); 
        public cChartWilliam WilliamSettings3 { get { return mWilliamSettings3; } set { mWilliamSettings3 = value; } }

        /// <summary>
        /// ウルティメット設定３
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings3 = new cChartUltimateOscillator(44);
        public cChartUltimateOscillator UltimateSettings3 { get { return mUltimateSettings3; } set { mUltimateSettings3 = value; } }

        /// <summary>
        /// 相対クォーツ設定３
        /// </summary>
        private cChartRVI mRVISettings3 = new cChartRVI(46);
        /// <summary>
        /// RVISettings3 is declared ahead of HeikinTechSettings3 yet gets 46, one more than the
        /// Heikin-Ashi setting's 45. Argument order and declaration order differ this way here and
        /// in every later group.
        /// </summary>
        public cChartRVI RVISettings3 { get { return mRVISettings3; } set { mRVISettings3 = value; } }
        /// <summary>
        /// 足種３
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings3 = new cChartHeikinAshi(45);
        public cChartHeikinAshi HeikinTechSettings3 { get { return mHeikinTechSettings3; } set { mHeikinTechSettings3 = value; } }


        /// <summary>
        /// ストキャスティクス設定４
        /// </summary>
        private cChartStochastic mStochaticsSettings4 = new cChartStochastic(47);
        /// <summary>
        /// Group 4 starts at 47, the number after RVISettings3's 46, and spans 47 to 58.
        /// </summary>
        public cChartStochastic StochaticsSettings4 { get { return mStochaticsSettings4; } set { mStochaticsSettings4 = value; } }


        /// <summary>
        /// RSI設定４
        /// </summary>
        private cChartRSI mRSISettings4 = new cChartRSI(48);
        public cChartRSI RSISettings4 { get { return mRSISettings4; } set { mRSISettings4 = value; } }


        /// <summary>
        /// 変化率設定４
        /// </summary>
        private cChartRateOfDeviation mRODSettings4 = new cChartRateOfDeviation(49);
        public cChartRateOfDeviation RODSettings4 { get { return mRODSettings4; } set { mRODSettings4 = value; } }


        /// <summary>
        /// サイコロジカルライン設定４
        /// </summary>
        private cChartPsychologicalLine mPCISettings4 = new cChartPsychologicalLine(50);
        public cChartPsychologicalLine PCISettings4 { get { return mPCISettings4; } set { mPCISettings4 = value; } }


        /// <summary>
        /// DMI設定４
        /// </summary>
        private cChartDMI mDMISettings4 = new cChartDMI(51);
        public cChartDMI DMISettings4 { get { return mDMISettings4; } set { mDMISettings4 = value; } }


        /// <summary>
        /// RCI設定４
        /// </summary>
        private cChartRCI mRCISettings4 = new cChartRCI(52);
        public cChartRCI RCISettings4 { get { return mRCISettings4; } set { mRCISettings4 = value; } }


        /// <summary>
        /// ROC設定４
        /// </summary>
        private cChartROC mROCSettings4 = new cChartROC(53);
        public cChartROC ROCSettings4 { get { return mROCSettings4; } set { mROCSettings4 = value; } }


        /// <summary>
        /// MACD設定４
        /// </summary>
        private cChartMACD mMACDSettings4 = new cChartMACD(54);
        public cChartMACD MACDSettings4 { get { return mMACDSettings4; } set { mMACDSettings4 = value; } }


        // <summary>
        /// %R設定４
        /// </summary>
        private cChartWilliam mWilliamSettings4 = new cChartWilliam(55); 
        public cChartWilliam WilliamSettings4 { get { return mWilliamSettings4; } set { mWilliamSettings4 = value; } }


        /// <summary>
        /// ウルティメット設定４
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings4 = new cChartUltimateOscillator(56);
        public cChartUltimateOscillator UltimateSettings4 { get { return mUltimateSettings4; } set { mUltimateSettings4 = value; } }

        /// <summary>
        /// 相対クォーツ設定４
        /// </summary>
        private cChartRVI mRVISettings4 = new cChartRVI(58);
        public cChartRVI RVISettings4 { get { return mRVISettings4; } set { mRVISettings4 = value; } }

        /// <summary>
        /// 足種４
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings4 = new cChartHeikinAshi(57);
        public cChartHeikinAshi HeikinTechSettings4 { get { return mHeikinTechSettings4; } set { mHeikinTechSettings4 = value; } }


        /// <summary>
        /// ストキャスティクス設定５
        /// </summary>
        private cChartStochastic mStochaticsSettings5 = new cChartStochastic(59);
        /// <summary>
        /// Group 5 spans 59 to 70: 59 to 68 for the oscillators, 69 for HeikinTechSettings5 and 70
        /// for RVISettings5. Groups 6, 7 and 8 repeat this layout starting at 71, 83 and 95.
        /// </summary>
        public cChartStochastic StochaticsSettings5 { get { return mStochaticsSettings5; } set { mStochaticsSettings5 = value; } }


        /// <summary>
        /// RSI設定５
        /// </summary>
        private cChartRSI mRSISettings5 = new cChartRSI(60);
        public cChartRSI RSISettings5 { get { return mRSISettings5; } set { mRSISettings5 = value; } }


        /// <summary>
        /// 変化率設定５
        /// </summary>
        private cChartRateOfDeviation mRODSettings5 = new cChartRateOfDeviation(61);
        public cChartRateOfDeviation RODSettings5 { get { return mRODSettings5; } set { mRODSettings5 = value; } }


        /// <summary>
        /// サイコロジカルライン設定５
        /// </summary>
        private cChartPsychologicalLine mPCISettings5 = new cChartPsychologicalLine(62);
        public cChartPsychologicalLine PCISettings5 { get { return mPCISettings5; } set { mPCISettings5 = value; } }

        /// <summary>
        /// DMI設定５
        /// </summary>
        private cChartDMI mDMISettings5 = new cChartDMI(63);
        public cChartDMI DMISettings5 { get { return mDMISettings5; } set { mDMISettings5 = value; } }


        /// <summary>
        /// RCI設定５
        /// </summary>
        private cChartRCI mRCISettings5 = new cChartRCI(64);
        public cChartRCI RCISettings5 { get { return mRCISettings5; } set { mRCISettings5 = value; } }


        /// <summary>
        /// ROC設定５
        /// </summary>
        private cChartROC mROCSettings5 = new cChartROC(65);
        public cChartROC ROCSettings5 { get { return mROCSettings5; } set { mROCSettings5 = value; } }


        /// <summary>
        /// MACD設定５
        /// </summary>
        private cChartMACD mMACDSettings5 = new cChartMACD(66);
        public cChartMACD MACDSettings5 { get { return mMACDSettings5; } set { mMACDSettings5 = value; } }


        // <summary>
        /// %R設定５
        /// </summary>
        private cChartWilliam mWilliamSettings5 = new cChartWilliam(67);
        public cChartWilliam WilliamSettings5 { get { return mWilliamSettings5; } set { mWilliamSettings5 = value; } }


        /// <summary>
        /// ウルティメット設定５
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings5 = new cChartUltimateOscillator(68);
        public cChartUltimateOscillator UltimateSettings5 { get { return mUltimateSettings5; } set { mUltimateSettings5 = value; } }


        /// <summary>
        /// 相対クォーツ設定５
        /// </summary>
        private cChartRVI mRVISettings5 = new cChartRVI(70);
        public cChartRVI RVISettings5 { get { return mRVISettings5; } set { mRVISettings5 = value; } }


        /// <summary>
        /// 足種５
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings5 = new cChartHeikinAshi(69);
        public cChartHeikinAshi HeikinTechSettings5 { get { return mHeikinTechSettings5; } set { mHeikinTechSettings5 = value; } }


        /// <summary>
        /// ストキャスティクス設定６
        /// </summary>
        private cChartStochastic mStochaticsSettings6 = new cChartStochastic(71);
        public cChartStochastic StochaticsSettings6 { get { return mStochaticsSettings6; } set { mStochaticsSettings6 = value; } }


        /// <summary>
        /// RSI設定６
        /// </summary>
        private cChartRSI mRSISettings6 = new cChartRSI(72);
        public cChartRSI RSISettings6 { get { return mRSISettings6; } set { mRSISettings6 = value; } }


        /// <summary>
        /// 変化率設定６
        /// </summary>
        private cChartRateOfDeviation mRODSettings6 = new cChartRateOfDeviation(73);
        public cChartRateOfDeviation RODSettings6 { get { return mRODSettings6; } set { mRODSettings6 = value; } }


        /// <summary>
        /// サイコロジカルライン設定６
        /// </summary>
        private cChartPsychologicalLine mPCISettings6 = new cChartPsychologicalLine(74);
        public cChartPsychologicalLine PCISettings6 { get { return mPCISettings6; } set { mPCISettings6 = value; } }


        /// <summary>
        /// DMI設定６
        /// </summary>
        private cChartDMI mDMISettings6 = new cChartDMI(75);
        public cChartDMI DMISettings6 { get { return mDMISettings6; } set { mDMISettings6 = value; } }


        /// <summary>
        /// RCI設定６
        /// </summary>
        private cChartRCI mRCISettings6 = new cChartRCI(76);
        public cChartRCI RCISettings6 { get { return mRCISettings6; } set { mRCISettings6 = value; } }


        /// <summary>
        /// ROC設定６
        /// </summary>
        private cChartROC mROCSettings6 = new cChartROC(77);
        public cChartROC ROCSettings6 { get { return mROCSettings6; } set { mROCSettings6 = value; } }


        /// <summary>
        /// MACD設定６
        /// </summary>
        private cChartMACD mMACDSettings6 = new cChartMACD(78);
        public cChartMACD MACDSettings6 { get { return mMACDSettings6; } set { mMACDSettings6 = value; } }


        // <summary>
        /// %R設定６
        /// </summary>
        private cChartWilliam mWilliamSettings6 = new cChartWilliam(79);
        public cChartWilliam WilliamSettings6 { get { return mWilliamSettings6; } set { mWilliamSettings6 = value; } }


        /// <summary>
        /// ウルティメット設定６
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings6 = new cChartUltimateOscillator(80);
        public cChartUltimateOscillator UltimateSettings6 { get { return mUltimateSettings6; } set { mUltimateSettings6 = value; } }


        /// <summary>
        /// 相対クォーツ設定６
        /// </summary>
        private cChartRVI mRVISettings6 = new cChartRVI(82);
        public cChartRVI RVISettings6 { get { return mRVISettings6; } set { mRVISettings6 = value; } }


        /// <summary>
        /// 足種６
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings6 = new cChartHeikinAshi(81);
        public cChartHeikinAshi HeikinTechSettings6 { get { return mHeikinTechSettings6; } set { mHeikinTechSettings6 = value; } }


        /// <summary>
        /// ストキャスティクス設定７
        /// </summary>
        private cChartStochastic mStochaticsSettings7 = new cChartStochastic(83);
        public cChartStochastic StochaticsSettings7 { get { return mStochaticsSettings7; } set { mStochaticsSettings7 = value; } }


        /// <summary>
        /// RSI設定７
        /// </summary>
        private cChartRSI mRSISettings7 = new cChartRSI(84);
        public cChartRSI RSISettings7 { get { return mRSISettings7; } set { mRSISettings7 = value; } }


        /// <summary>
        /// 変化率設定７
        /// </summary>
        private cChartRateOfDeviation mRODSettings7 = new cChartRateOfDeviation(85);
        public cChartRateOfDeviation RODSettings7 { get { return mRODSettings7; } set { mRODSettings7 = value; } }


        /// <summary>
        /// サイコロジカルライン設定７
        /// </summary>
        private cChartPsychologicalLine mPCISettings7 = new cChartPsychologicalLine(86);
        public cChartPsychologicalLine PCISettings7 { get { return mPCISettings7; } set { mPCISettings7 = value; } }


        /// <summary>
        /// DMI設定７
        /// </summary>
        private cChartDMI mDMISettings7 = new cChartDMI(87);
        public cChartDMI DMISettings7 { get { return mDMISettings7; } set { mDMISettings7 = value; } }


        /// <summary>
        /// RCI設定７
        /// </summary>
        private cChartRCI mRCISettings7 = new cChartRCI(88);
        public cChartRCI RCISettings7 { get { return mRCISettings7; } set { mRCISettings7 = value; } }


        /// <summary>
        /// ROC設定７
        /// </summary>
        private cChartROC mROCSettings7 = new cChartROC(89);
        public cChartROC ROCSettings7 { get { return mROCSettings7; } set { mROCSettings7 = value; } }


        /// <summary>
        /// MACD設定７
        /// </summary>
        private cChartMACD mMACDSettings7 = new cChartMACD(90);
        public cChartMACD MACDSettings7 { get { return mMACDSettings7; } set { mMACDSettings7 = value; } }


        // <summary>
        /// %R設定７
        /// </summary>
        private cChartWilliam mWilliamSettings7 = new cChartWilliam(91);
        public cChartWilliam WilliamSettings7 { get { return mWilliamSettings7; } set { mWilliamSettings7 = value; } }


        /// <summary>
        /// ウルティメット設定７
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings7 = new cChartUltimateOscillator(92);
        public cChartUltimateOscillator UltimateSettings7 { get { return mUltimateSettings7; } set { mUltimateSettings7 = value; } }


        /// <summary>
        /// 相対クォーツ設定７
        /// </summary>
        private cChartRVI mRVISettings7 = new cChartRVI(94);
        public cChartRVI RVISettings7 { get { return mRVISettings7; } set { mRVISettings7 = value; } }


        /// <summary>
        /// 足種７
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings7 = new cChartHeikinAshi(93);
        public cChartHeikinAshi HeikinTechSettings7 { get { return mHeikinTechSettings7; } set { mHeikinTechSettings7 = value; } }


        /// <summary>
        /// ストキャスティクス設定８
        /// </summary>
        private cChartStochastic mStochaticsSettings8 = new cChartStochastic(95);
        /// <summary>
        /// The stochastics in group 8 is built with the argument 95, which starts the group 8 block.
        /// </summary>
        public cChartStochastic StochaticsSettings8 { get { return mStochaticsSettings8; } set { mStochaticsSettings8 = value; } }


        /// <summary>
        /// RSI設定８
        /// </summary>
        private cChartRSI mRSISettings8 = new cChartRSI(96);
        public cChartRSI RSISettings8 { get { return mRSISettings8; } set { mRSISettings8 = value; } }


        /// <summary>
        /// 変化率設定８
        /// </summary>
        private cChartRateOfDeviation mRODSettings8 = new cChartRateOfDeviation(97);
        public cChartRateOfDeviation RODSettings8 { get { return mRODSettings8; } set { mRODSettings8 = value; } }


        /// <summary>
        /// サイコロジカルライン設定８
        /// </summary>
        private cChartPsychologicalLine mPCISettings8 = new cChartPsychologicalLine(98);
        public cChartPsychologicalLine PCISettings8 { get { return mPCISettings8; } set { mPCISettings8 = value; } }


        /// <summary>
        /// DMI設定８
        /// </summary>
        private cChartDMI mDMISettings8 = new cChartDMI(99);
        public cChartDMI DMISettings8 { get { return mDMISettings8; } set { mDMISettings8 = value; } }


        /// <summary>
        /// RCI設定８
        /// </summary>
        private cChartRCI mRCISettings8 = new cChartRCI(100);
        public cChartRCI RCISettings8 { get { return mRCISettings8; } set { mRCISettings8 = value; } }


        /// <summary>
        /// ROC設定８
        /// </summary>
        private cChartROC mROCSettings8 = new cChartROC(101);
        public cChartROC ROCSettings8 { get { return mROCSettings8; } set { mROCSettings8 = value; } }


        /// <summary>
        /// MACD設定８
        /// </summary>
        private cChartMACD mMACDSettings8 = new cChartMACD(102);
        public cChartMACD MACDSettings8 { get { return mMACDSettings8; } set { mMACDSettings8 = value; } }


        // <summary>
        /// %R設定８
        /// </summary>
        private cChartWilliam mWilliamSettings8 = new cChartWilliam(103);
        public cChartWilliam WilliamSettings8 { get { return mWilliamSettings8; } set { mWilliamSettings8 = value; } }


        /// <summary>
        /// ウルティメット設定８
        /// </summary>
        private cChartUltimateOscillator mUltimateSettings8 = new cChartUltimateOscillator(104);
        public cChartUltimateOscillator UltimateSettings8 { get { return mUltimateSettings8; } set { mUltimateSettings8 = value; } }

        /// <summary>
        /// 相対クォーツ設定８
        /// </summary>
        private cChartRVI mRVISettings8 = new cChartRVI(106);
        /// <summary>
        /// RVISettings8 is built with 106, the largest constructor argument in the class.
        /// </summary>
        public cChartRVI RVISettings8 { get { return mRVISettings8; } set { mRVISettings8 = value; } }


        /// <summary>
        /// 足種８
        /// </summary>
        private cChartHeikinAshi mHeikinTechSettings8 = new cChartHeikinAshi(105);
        /// <summary>
        /// HeikinTechSettings8, built with 105, closes the last numbered group. The settings after
        /// it go back to single instances built without arguments.
        /// </summary>
        public cChartHeikinAshi HeikinTechSettings8 { get { return mHeikinTechSettings8; } set { mHeikinTechSettings8 = value; } }


        /// <summary>
        /// 各種詳細設定
        /// </summary>
        private cChartDetailSetting mDetailSettings = new cChartDetailSetting();
        /// <summary>
        /// Built with its parameterless constructor like the general settings at the top, so a
        /// fresh template never starts with a null detail-settings object.
        /// </summary>
        public cChartDetailSetting DetailSettings { get { return mDetailSettings; } set { mDetailSettings = value; } }

        /// <summary>
        /// 設定8
        /// </summary>
        private ChartOtherSetting mChartOtherConfig = new ChartOtherSetting();

        /// <summary>
        /// チャート設定
        /// </summary>
        public ChartOtherSetting ChartOtherConfig { get { return mChartOtherConfig; } set { mChartOtherConfig = value; } }

        /// <summary>
        /// {ID}
        /// </summary>
        public string ID { get { return m_Id; } set { m_Id = value; } }

        /// <summary>
        /// {名称}
        /// </summary>
        public string Name { get { return m_Name; } set { m_Name = value; } }

        /// <summary>
        /// {説明}
        /// </summary>
        public string Info { get { return m_Info; } set { m_Info = value; } }

        /// <summary>
        /// {デフォルトかどうか？}
        /// </summary>
        public bool IsDefault { get { return m_IsDefault; } set { m_IsDefault = value; } }

        /// <summary>
        /// ToString（保存・記録では{タグ}で記録）
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The line carries only the four identity fields. None of the chart settings appear in
            // it, and neither does Type, so the line alone cannot restore a template.
            var sb = new StringBuilder();

            // A null Info gives an empty part. Only '\n' is replaced, so a "\r\n" break
            // leaves a '\r' behind. No field is escaped, so an ID, Name or Info that contains '='
            // adds extra separators, and the line can't be split back into four parts. IsDefault
            // prints as "True" or "False". Example: ID "T1", Name "Std", Info "a\nb", IsDefault
            // true gives "T1=Std=a b=True".
            sb.Append(ID).Append('=').Append(Name).Append('=').Append(Info?.Replace('\n', ' ')).Append('=').Append(IsDefault);

            return sb.ToString();
        }

        /// <summary>
        /// コピーを作成する
        /// </summary>
        /// <returns></returns>
        public TemplateSetting CloneMe()
        {
            // The XML text is gathered in memory. XmlWriter.Create over a StringBuilder writes a
            // declaration that names utf-16, which matches the Encoding.Unicode bytes the text is
            // turned back into below.
            var sb = new StringBuilder();
            // The writer stays open while the text is read back and deserialized, and it is
            // disposed only after Deserialize returns.
            using (XmlWriter xw = XmlWriter.Create(sb) )
            {
                //Xｍｌシリアライズ
                var xs = new System.Xml.Serialization.XmlSerializer(GetType());
                // The serializer is built from GetType(), so an instance of a derived type is
                // written and rebuilt as that derived type, and the cast below still holds. Only
                // public read/write properties and public fields are written. The contents of each
                // settings object therefore depend on what its own type exposes.
                xs.Serialize(xw, this);

                // Deserialize creates a new TemplateSetting through the implicit parameterless
                // constructor, so every field initializer runs first and each numbered setting is
                // created with its argument. Values read from the XML then go in through the
                // property setters. Any exception from serializing or deserializing is not caught
                // here and reaches the caller of CloneMe.
                using (var sbr = new MemoryStream(Encoding.Unicode.GetBytes(sb.ToString())))
                {
                    //Xｍｌ対消化
                    return (TemplateSetting)xs.Deserialize(sbr);
                }
            }
        }

        /// <summary>
        /// 同じかどうか
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Equals(TemplateSetting obj)
        {
            // Only ID is compared, with ordinal, case-sensitive string equality, so templates that
            // differ in name or in any setting are still equal when their IDs match. A null obj
            // throws NullReferenceException. This is an overload that neither overrides
            // object.Equals nor implements IEquatable, so only calls typed as TemplateSetting
            // reach it. object.Equals, List.Contains and hash-based collections still compare
            // references.
            return (obj.ID == this.ID);
        }
    }
}
