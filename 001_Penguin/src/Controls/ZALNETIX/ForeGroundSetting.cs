/*
 * A settings panel with two drop-downs that let the user pick, for the order screen and for other
 * screens, a true or false top-most value. ApplyLanguage is the entry point: it stores the
 * culture, sets the localized captions and then calls Init. Init fills both drop-downs from
 * AppCode.Common.dicCrossOrder, selects the values held by the TopMostSettings singleton, and then
 * applies tooltips and theme. GetValue reads the two choices back as booleans. Until ApplyLanguage
 * has run, neither drop-down has a data source.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Controls.ZALNETIX
{
    public class ForeGroundSetting : ControlBase
    {
        #region Global
        #region Object used
        // Chang control language
        private System.Globalization.CultureInfo m_CulInfo;

        // Language
        private ResourceManager rmOrderSetting;

        // To determine tooltip was enable to show 
        private bool m_IsEnableToolTip;

        /// <summary>
        /// Container that owns the tooltip component, so disposing it in Dispose also releases the
        /// tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomGroupBox gbForeGround;
        private ComboBox cbbOrderScreen;
        private Label lblOrderScreen;
        private ToolTip tooltipInitData;
        private ComboBox cbbOtherScreen;
        private Label lblOtherScreen;
        #endregion [Object Used]
        #endregion [Global]
        /// <summary>
        /// Only builds the child controls and the caption resource manager; captions, list data and
        /// theme are applied later by ApplyLanguage.
        /// </summary>
        public ForeGroundSetting()
        {
            InitializeComponent();
            rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
        }
        #region Methods init
        /// <summary>
        /// Function use to init Form
        /// </summary>
        private void Init()
        {
            // Set data for controls
            SetDataForControls();
            // The lists must be bound before this point, or there are no rows for SelectedValue to
            // match.
            AppCode.Data.Setting.TopMostSettings topMost = AppCode.Data.Setting.TopMostSettings.Instance();
            // bool.ToString gives "True" or "False", which matches the text stored in the untyped
            // Value column; for example, OrderTopMost false selects the second row.
            cbbOrderScreen.SelectedValue = topMost.OrderTopMost.ToString();
            cbbOtherScreen.SelectedValue = topMost.OtherTopMost.ToString();
            // Assign tooltip for controls
            SetToolTips();
            // Set theme for controls
            SetThemes();
        }

        /// <summary>
        /// Function use to init data for controls
        /// </summary>
        private void SetDataForControls()
        {
            // Init data for combobox
            InitDataForCombobox();
        }

        /// <summary>
        /// Function use to init data for combolbox
        /// </summary>
        private void InitDataForCombobox()
        {
            InitDataForCbbOrderScreen();
            InitDataForCbbOtherScreen();
        }

        private void InitDataForCbbOrderScreen()
        {
            // Counts the rows so that the first key enumerated from the dictionary maps to true
            // and the second maps to false; any further row keeps a DBNull value.
            int index = 0;
            DataTable table = new DataTable();
            // Columns added without a type hold strings, so the booleans assigned below are stored
            // as "True" and "False".
            table.Columns.Add("Key");
            table.Columns.Add("Value");

            DataRow row = null;
            foreach (int k in AppCode.Common.dicCrossOrder.Keys)
            {
                row = table.NewRow();
                if (index == 0)
                {
                    row["Value"] = true;
                }
                else if (index == 1)
                {
                    row["Value"] = false;
                }
                // The display text is the dictionary's value for the key, not the key itself.
                row["Key"] = AppCode.Common.dicCrossOrder[k];

                table.Rows.Add(row);

                index++;
            }

            // Assign display member for combobox
            cbbOrderScreen.DisplayMember = "Key";
            // Assign value member for combobox
            cbbOrderScreen.ValueMember = "Value";
            // Assign data source for combobox
            cbbOrderScreen.DataSource = table;
        }

        /// <summary>
        /// Builds the same true/false list as the order-screen drop-down, but under its own column
        /// names and in a separate table, so the two drop-downs do not share a binding.
        /// </summary>
        private void InitDataForCbbOtherScreen()
        {
            int index = 0;
            DataTable table = new DataTable();
            table.Columns.Add("OtherScreen");
            table.Columns.Add("OtherScreenValue");

            DataRow row = null;
            foreach (int k in AppCode.Common.dicCrossOrder.Keys)
            {
                row = table.NewRow();
                if (index == 0)
                {
                    row["OtherScreenValue"] = true;
                }
                else if (index == 1)
                {
                    row["OtherScreenValue"] = false;
                }
                row["OtherScreen"] = AppCode.Common.dicCrossOrder[k];

                table.Rows.Add(row);

                index++;
            }

            // Assign display member for combobox
            cbbOtherScreen.DisplayMember = "OtherScreen";
            // Assign value member for combobox
            cbbOtherScreen.ValueMember = "OtherScreenValue";
            // Assign data source for combobox
            cbbOtherScreen.DataSource = table;
        }

        /// <summary>
        /// Function use to set theme for controls
        /// </summary>
        private void SetThemes()
        {
            // --- Assign theme for form
            this.BackColor = Penguin.AppCode.ThemeManager.Instance().BackgroundColor;

            // Every themed property is read from the ThemeManager singleton, so a theme change
            // appears only after Init runs again.
            gbForeGround.BorderColor = Penguin.AppCode.ThemeManager.Instance().BorderColor;
            gbForeGround.TextColor = Penguin.AppCode.ThemeManager.Instance().TextColor;
            lblOrderScreen.ForeColor = Penguin.AppCode.ThemeManager.Instance().TextColor;
            lblOtherScreen.ForeColor = Penguin.AppCode.ThemeManager.Instance().TextColor;
            gbForeGround.Font = Penguin.AppCode.ThemeManager.Instance().DefaultFont;
            lblOrderScreen.Font = Penguin.AppCode.ThemeManager.Instance().DefaultFont;
            lblOtherScreen.Font = Penguin.AppCode.ThemeManager.Instance().DefaultFont;
            cbbOrderScreen.Font = Penguin.AppCode.ThemeManager.Instance().DefaultFont;
            cbbOtherScreen.Font = Penguin.AppCode.ThemeManager.Instance().DefaultFont;
        }

        /// <summary>
        /// Function use to set tooltips for controls
        /// </summary>
        private void SetToolTips()
        {
            // Tooltip text is looked up in m_CulInfo, which ApplyLanguage sets; with a null
            // culture, ResourceManager falls back to the current UI culture.
            ResourceManager rmOrderToolTip = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            // Assign tooltip for cbbOrderScreen
            tooltipInitData.SetToolTip(cbbOrderScreen, rmOrderToolTip.GetString("OrderScreen", m_CulInfo));
            // Assign tooltip for cbbOtherScreen
            tooltipInitData.SetToolTip(cbbOtherScreen, rmOrderToolTip.GetString("OtherScreen", m_CulInfo));
        }
        #endregion [Methods init]

        #region Method public
        /// <summary>
        /// Function use to show or hide tooltip
        /// </summary>
        /// <param name="enable">Status of the tooltip</param>
        public override void Tooltip(bool enable)
        {
            // Active on the single ToolTip shows or suppresses the tooltips of both drop-downs
            // together.
            m_IsEnableToolTip = enable;
            // Active tooltip form
            if (enable)
            {
                // If enable is true then show tooltip
                tooltipInitData.Active = true;
            }
            else
            {
                // If enable is false then hide tooltip
                tooltipInitData.Active = false;
            }
        }

        /// <summary>
        /// Function use to change display language of the form
        /// </summary>
        /// <param name="info">Language information</param>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            // Assgin language to m_CulInfo
            base.ApplyLanguage(info);
            // Stored before Init runs, so the tooltips and the captions below resolve against the
            // same culture.
            m_CulInfo = info;
            // Assign language for controls
            gbForeGround.Text = rmOrderSetting.GetString("lblForeGround", m_CulInfo);
            lblOrderScreen.Text = rmOrderSetting.GetString("lblOrderScreen", m_CulInfo);
            // The other-screen caption is read from the key "lblOtherScreen2" in the same
            // OrderSetting resources.
            lblOtherScreen.Text = rmOrderSetting.GetString("lblOtherScreen2", m_CulInfo);
            // Init data for controls
            Init();
        }

        /// <summary>
        /// Function use to set size of the form
        /// </summary>
        /// <param name="width">Width of the form</param>
        /// <param name="height">Height of the form</param>
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            // Keeps the group box 2 pixels narrower than the control; for example, a width of 318
            // gives a group box width of 316.
            gbForeGround.Width = this.Width - 2;
        }

        /// <summary>
        /// Function use to get values from all control on form
        /// </summary>
        /// <param name="orderTopMost">Topmost value of the order screen</param>
        /// <param name="otherTopMost">Topmost value of the other screens</param>
        public void GetValue(out bool orderTopMost, out bool otherTopMost)
        {
            // SelectedValue is the string "True" or "False" from the bound row. A row without a
            // value gives an empty string, which bool.Parse rejects with a FormatException, and
            // having no selection throws before parsing.
            orderTopMost = bool.Parse(cbbOrderScreen.SelectedValue.ToString());
            otherTopMost = bool.Parse(cbbOtherScreen.SelectedValue.ToString());
        }
        #endregion [Method public]

        #region Clean up resource
        /// <summary>
        /// Clean up resources
        /// </summary>
        /// <param name="disposing">Boolean value</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion [Clean up resource]
        #region Windows Form Designer generated code
        /// <summary>
        /// Use to init controls
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tooltipInitData = new System.Windows.Forms.ToolTip(this.components);
            this.gbForeGround = new Penguin.Controls.CustomGroupBox();
            this.cbbOtherScreen = new System.Windows.Forms.ComboBox();
            this.lblOtherScreen = new System.Windows.Forms.Label();
            this.cbbOrderScreen = new System.Windows.Forms.ComboBox();
            this.lblOrderScreen = new System.Windows.Forms.Label();
            this.gbForeGround.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbForeGround
            // 
            this.gbForeGround.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbForeGround.BorderColor = System.Drawing.Color.Black;
            this.gbForeGround.BorderSize = 1;
            this.gbForeGround.Controls.Add(this.cbbOtherScreen);
            this.gbForeGround.Controls.Add(this.lblOtherScreen);
            this.gbForeGround.Controls.Add(this.cbbOrderScreen);
            this.gbForeGround.Controls.Add(this.lblOrderScreen);
            this.gbForeGround.ForeColor = System.Drawing.Color.White;
            this.gbForeGround.Location = new System.Drawing.Point(0, 0);
            this.gbForeGround.Name = "gbForeGround";
            this.gbForeGround.Size = new System.Drawing.Size(312, 69);
            this.gbForeGround.TabIndex = 1;
            this.gbForeGround.TabStop = false;
            this.gbForeGround.Text = "Foreground";
            this.gbForeGround.TextColor = System.Drawing.Color.Black;
            // 
            // cbbOtherScreen
            // 
            this.cbbOtherScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOtherScreen.FormattingEnabled = true;
            this.cbbOtherScreen.Location = new System.Drawing.Point(178, 41);
            this.cbbOtherScreen.Name = "cbbOtherScreen";
            this.cbbOtherScreen.Size = new System.Drawing.Size(121, 21);
            this.cbbOtherScreen.TabIndex = 5;
            // 
            // lblOtherScreen
            // 
            this.lblOtherScreen.AutoSize = true;
            this.lblOtherScreen.ForeColor = System.Drawing.Color.Black;
            this.lblOtherScreen.Location = new System.Drawing.Point(23, 44);
            this.lblOtherScreen.Name = "lblOtherScreen";
            this.lblOtherScreen.Size = new System.Drawing.Size(67, 13);
            this.lblOtherScreen.TabIndex = 4;
            this.lblOtherScreen.Text = "Other screen";
            // 
            // cbbOrderScreen
            // 
            this.cbbOrderScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOrderScreen.FormattingEnabled = true;
            this.cbbOrderScreen.Location = new System.Drawing.Point(178, 14);
            this.cbbOrderScreen.Name = "cbbOrderScreen";
            this.cbbOrderScreen.Size = new System.Drawing.Size(121, 21);
            this.cbbOrderScreen.TabIndex = 0;
            // 
            // lblOrderScreen
            // 
            this.lblOrderScreen.AutoSize = true;
            this.lblOrderScreen.ForeColor = System.Drawing.Color.Black;
            this.lblOrderScreen.Location = new System.Drawing.Point(23, 20);
            this.lblOrderScreen.Name = "lblOrderScreen";
            this.lblOrderScreen.Size = new System.Drawing.Size(67, 13);
            this.lblOrderScreen.TabIndex = 0;
            this.lblOrderScreen.Text = "Order screen";
            // 
            // ForeGroundSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbForeGround);
            this.Name = "ForeGroundSetting";
            this.Size = new System.Drawing.Size(318, 72);
            this.gbForeGround.ResumeLayout(false);
            this.gbForeGround.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion [Windows Form Designer generated code]
    }
}
