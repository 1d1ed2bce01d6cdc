/*
 * Edits one order-history entry. The caller passes a straddle key, a sell/buy key and a lot as
 * strings, and the dialog shows them in two combo boxes, filled from the SellBuyType and
 * CrossOrder enums, and in a numeric lot box. The designer-wired handlers copy every change back
 * into the Straddel, SellBuy and Lot properties, which the caller reads after Change closes the
 * dialog with OK. The lot's text box is checked on each edit and rolled back to its last valid
 * text when a check fails. Picking straddle value 2 from another positive value asks for
 * confirmation first, unless that warning was turned off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Dialogs;

using System.Web.Configuration;
using static Penguin.AppCode.Common;
using System.Text.RegularExpressions;
using ThemeSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
	/// <summary>
	/// [OrderDialog] 注文ダイアログ
	/// </summary>
	public class HRSFX068001 : MasterDialog
	{
		#region constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HRSFX068001(string straddel, string sellBuy, string lot)
		{
			InitializeComponent();
			SetThemes();
            setupControlsEN();
            InitComboBox();
            // The fields are assigned after InitComboBox, so any value the combo handlers store
            // while the lists are bound is replaced by the caller's value; Int32.Parse throws
            // FormatException when straddel is not an integer.
            _straddel = straddel;
            m_PreCrossOrder = Int32.Parse(straddel);
            _sellBuy = sellBuy;
            // The lot control's second child is used as its edit box; the reference lets
            // nudLot_KeyDown read the caret and lets textbox_TextChanged watch the typed text.
            txtTempLotNumber = nudLot.Controls[1] as TextBox;
            txtTempLotNumber.TextChanged += textbox_TextChanged;       
            _lot = lot;
            // InitData runs last because it reads the properties set above; its selections fire
            // the designer-wired handlers but not the confirmation handler, which is only attached
            // in OnShown.
            InitData();
        }
        #endregion

        #region OnShown
        /// <summary>
        /// 表示時に両建区分変更イベントを登録
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Attaching the handler here rather than in the constructor keeps the initial
            // selection made by InitData from raising the confirmation prompt.
            cbbStraddle.SelectedValueChanged += CbbStraddle_SelectedValueChanged;
        }
        /// <summary>
        /// Last straddle value the user accepted; it starts as the value passed in, and a refused
        /// confirmation restores it.
        /// </summary>
        int m_PreCrossOrder = -1;
        /// <summary>
        /// CbbStraddle_SelectedValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbbStraddle_SelectedValueChanged(object sender, EventArgs e)
        {
            // Example: previous value 1, user picks 2, so a confirmation is shown and
            // m_PreCrossOrder stays 1 until the answer arrives. When the previous value is zero or
            // less, picking 2 neither prompts nor updates m_PreCrossOrder.
            if ((int)cbbStraddle.SelectedValue == 2)
            {
                if (m_PreCrossOrder > 0 && m_PreCrossOrder != (int)cbbStraddle.SelectedValue)
                {
                    if (!PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting)
                    {
                        ResourceManager rmgOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
                        ResourceManager rmgMessage = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                        ResourceManager rmgLabel = new ResourceManager(typeof(Penguin.Languages.Order));

                        // The answer arrives through OnCloseCrossOrderWarningDialog, which decides
                        // whether the new selection stands.
                        CommonUtility.ShowConfirmMessage(rmgOrderSetting.GetString("cm_Warning", _culInfo),
                            rmgLabel.GetString("order_Yes", _culInfo),
                            rmgLabel.GetString("order_No", _culInfo),
                            rmgMessage.GetString("order_WarningMessage", _culInfo),
                            String.Format(rmgOrderSetting.GetString("order_ClickYesWillSelect", _culInfo), Environment.NewLine),
                            this, new Dialogs.HRSFX031006.OnCloseDelegateDelegate(OnCloseCrossOrderWarningDialog), true);
                    }
                    else
                    {
                        m_PreCrossOrder = (int)cbbStraddle.SelectedValue;
                    }
                }
            }
            else { m_PreCrossOrder = (int)cbbStraddle.SelectedValue; }
        }

        /// <summary>
        /// OnCloseCrossOrderWarningDialog
        /// </summary>
        /// <param name="isOK"></param>
        /// <param name="isNotShowAgain"></param>
        private void OnCloseCrossOrderWarningDialog(bool isOK, bool isNotShowAgain)
        {
            // On Yes, the don't-show-again choice is saved only when it is checked, so this path
            // never clears it, and the new selection becomes the accepted value.
            if (isOK)
            {
                if (isNotShowAgain)
                {
                    PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = isNotShowAgain;
                }
                m_PreCrossOrder = (int)cbbStraddle.SelectedValue;
            }
            else
            {
                // Restoring the value raises both SelectedValueChanged handlers again; the stored
                // value can't be 2 here, so the confirmation handler only stores it again and the
                // other puts it back into Straddel.
                cbbStraddle.SelectedValue = m_PreCrossOrder;
            }
        }
        /// <summary>
        /// 数値のみ許可
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            var tb = sender as TextBox;
            const int Length = 9;

            if (tb == null)
            {
                return;
            }

            // Text equal to the last accepted value is skipped, so the rollback below, which sets
            // Text and raises this event again, is not checked a second time.
            if (tb.Text != strTempLotNumber)
            {
                // With Length 9 the pattern accepts empty text, or an optional minus, a digit 1-9,
                // up to nine more digits and an optional point with up to nine decimals: "12.5"
                // and "-3" pass, while "0", "012" and "1a" fail.
                string target = @"^(-?[1-9][0-9]{0,#}(\.[0-9]{0,#})?)?$".Replace("#", Length.ToString());
                string val = tb.Text;
                if (!new Regex(target).IsMatch(val))
                {
                    // A rejected edit restores the last accepted text and returns the caret to
                    // where nudLot_KeyDown recorded it before the keystroke.
                    tb.Text = strTempLotNumber;
                    tb.SelectionStart = startIndex;
                }
                else
                {
                    strTempLotNumber = tb.Text;
                    // Empty text counts as valid: the control's value becomes 0 while the box
                    // stays empty.
                    if (tb.Text == string.Empty)
                    {
						nudLot.Value = 0;
                        tb.Text = string.Empty;
                    }
                }
            }
        }

        #endregion

        #region <<Private Method>>

        /// <summary>
        /// Both lists show localized text and use the enum's integer as SelectedValue, which
        /// InitData and the change handlers depend on.
        /// </summary>
        private void InitComboBox()
        {
            cbbSellBuy.DataSource = CreateSellBuyData<SellBuyType>();
            cbbSellBuy.DisplayMember = "value";
            cbbSellBuy.ValueMember = "key";

            cbbStraddle.DataSource = CreateSellBuyData<CrossOrder>();
            cbbStraddle.DisplayMember = "value";
            cbbStraddle.ValueMember = "key";
        }

        /// <summary>
        /// データを作る共通
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private List<KeyValuePair<int, string>> CreateSellBuyData<T>()
        {
            // Each member of T is cast to int, so T must be an int-based enum; its display text is
            // looked up in the HRSFX068000 resources under the member's name.
            ResourceManager rMgr = new ResourceManager(typeof(Penguin.Languages.HRSFX068000));

            List<KeyValuePair<int, string>> results = new List<KeyValuePair<int, string>>();
            foreach (int v in Enum.GetValues(typeof(T)))
            {
                results.Add(new KeyValuePair<int, string>(v, rMgr.GetString(Enum.GetName(typeof(T), v), _culInfo)));
            }

            return results;
        }
        /// <summary>
		/// 初期化
		/// </summary>
        private void InitData()
        {
            // int.Parse throws FormatException when a key is not numeric.
            cbbStraddle.SelectedValue = int.Parse(Straddel);
            cbbSellBuy.SelectedValue = int.Parse(SellBuy);
            (nudLot.Controls[1] as TextBox).Text = Lot;
        }

        /// <summary>
        /// The base setup runs first, then the title, labels and buttons take their localized
        /// texts.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();

            ResourceManager rMgr = new ResourceManager(typeof(Penguin.Languages.HRSFX068000));

            this.Text = rMgr.GetString("HistoryEdit_title", _culInfo);
			lblStraddle.Text = rMgr.GetString("HistoryEdit_colStraddle", _culInfo);
			lblSellBuy.Text = rMgr.GetString("HistoryEdit_colSellBuy", _culInfo);
			lblLot.Text = rMgr.GetString("HistoryEdit_colLot", _culInfo);
			btnChange.Text = rMgr.GetString("HistoryEdit_btnChange", _culInfo);
			btnCancel.Text = rMgr.GetString("HistoryEdit_btCancel", _culInfo);

		}

		/// <summary>
		/// テーマ設定
		/// </summary>
		private void SetThemes()
		{
			//Form
			this.BackColor = ThemeSetting.CurrentTheme.DialogBackgroundColor;

			//panelMain
			panelMain.BackColor = ThemeSetting.CurrentTheme.DialogBackgroundColor;

			//各ラベル
			lblStraddle.ForeColor = ThemeSetting.CurrentTheme.DialogTextColor;
			lblSellBuy.ForeColor = ThemeSetting.CurrentTheme.DialogTextColor;
			lblLot.ForeColor = ThemeSetting.CurrentTheme.DialogTextColor;

			//各枠外側
			panelMain.BorderColor = ThemeSetting.CurrentTheme.DialogBorderColor;
		}
		#endregion 

		#region Property
		/// <summary>
		/// Straddle key as digits, first from the constructor and then from
		/// cbbStraddle_SelectedValueChanged.
		/// </summary>
		private string _straddel = string.Empty;
		/// <summary>
		/// [栗][プロパティ] 両建区分
		/// </summary>
		public string Straddel
		{
			get { return _straddel; } 
		}

        private string _sellBuy = string.Empty;
        /// <summary>
		/// [栗][プロパティ] 買売区分
		/// </summary>
		public string SellBuy
        {
            get { return _sellBuy; }
        }

        /// <summary>
        /// Holds the caller's text until the lot value changes, after which nudLot_ValueChanged
        /// replaces it.
        /// </summary>
        private string _lot = string.Empty;
        /// <summary>
		/// [栗][プロパティ] Lot
		/// </summary>
		public string Lot
        {
			get { return _lot; } 
		}
		#endregion

		#region Event
		/// <summary>
		/// 数量値変更
		/// </summary>
		/// <param name="sender">NumericUpDownControl</param>
		/// <param name="e">EventArgs</param>
		private void nudLot_ValueChanged(object sender, EventArgs e)
		{
			// decimal.ToString formats with the current culture, so the decimal separator in Lot
			// follows the user's locale.
			_lot = nudLot.Value.ToString();
        }

        /// <summary>
        /// 売買区分変更
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>
        private void cbbSellBuy_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is the enum integer bound in InitComboBox, so SellBuy holds it as
            // digits.
            _sellBuy = cbbSellBuy.SelectedValue.ToString();
        }

        /// <summary>
        /// 両建区分変更
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>
        private void cbbStraddle_SelectedValueChanged(object sender, EventArgs e)
        {
            _straddel = cbbStraddle.SelectedValue.ToString();
        }

        /// <summary>
        /// Change ボタンクリック
        /// </summary>
        /// <param name="sender">PCButton</param>
        /// <param name="e">EventArgs</param>
        private void btnChange_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal dialog; the caller then reads Straddel,
			// SellBuy and Lot.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Cancel ボタンクリック
		/// </summary>
		/// <param name="sender">PCButton</param>
		/// <param name="e">EventArgs</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Caret position in the lot text box, used to put the caret back after a rejected edit.
        /// </summary>
        int startIndex;
        TextBox txtTempLotNumber;
        /// <summary>
        /// Last lot text that textbox_TextChanged accepted; it starts null, so a rollback before
        /// any accepted text leaves the box empty.
        /// </summary>
        string strTempLotNumber;

        private void nudLot_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the key changes the text, so this records the caret position
            // from before the edit.
            startIndex = txtTempLotNumber.SelectionStart;
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private CustomGroupBox panelMain;
        private PCButton btnChange;
        private PCButton btnCancel;
        private PLabel lblStraddle;
        private PLabel lblLot;
        private PLabel lblSellBuy;
        private PCNumericUpDown nudLot;
        private ComboBox cbbSellBuy;
        private ComboBox cbbStraddle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the handlers that keep Straddel, SellBuy and Lot in step with the controls, and
        /// caps the lot at 999,999,999 with no decimals shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new CustomGroupBox();
            this.cbbSellBuy = new ComboBox();
            this.cbbStraddle = new ComboBox();
            this.nudLot = new PCNumericUpDown();
            this.lblLot = new PLabel();
            this.lblSellBuy = new PLabel();
            this.lblStraddle = new PLabel();
            this.btnChange = new PCButton();
            this.btnCancel = new PCButton();
            this.panelMain.SuspendLayout();
            ((ISupportInitialize)(this.nudLot)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BorderColor = Color.Black;
            this.panelMain.BorderSize = 1;
            this.panelMain.Controls.Add(this.cbbSellBuy);
            this.panelMain.Controls.Add(this.cbbStraddle);
            this.panelMain.Controls.Add(this.nudLot);
            this.panelMain.Controls.Add(this.lblLot);
            this.panelMain.Controls.Add(this.lblSellBuy);
            this.panelMain.Controls.Add(this.lblStraddle);
            this.panelMain.Location = new Point(4, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(238, 89);
            this.panelMain.TabIndex = 0;
            this.panelMain.TextColor = Color.Black;
            // 
            // cbbSellBuy
            // 
            this.cbbSellBuy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbSellBuy.FormattingEnabled = true;
            this.cbbSellBuy.Location = new Point(147, 35);
            this.cbbSellBuy.Name = "cbbSellBuy";
            this.cbbSellBuy.Size = new Size(75, 20);
            this.cbbSellBuy.TabIndex = 8;
            this.cbbSellBuy.SelectedValueChanged += new EventHandler(this.cbbSellBuy_SelectedValueChanged);
            // 
            // cbbStraddle
            // 
            this.cbbStraddle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbStraddle.FormattingEnabled = true;
            this.cbbStraddle.Location = new Point(147, 9);
            this.cbbStraddle.Name = "cbbStraddle";
            this.cbbStraddle.Size = new Size(75, 20);
            this.cbbStraddle.TabIndex = 7;
            this.cbbStraddle.SelectedValueChanged += new EventHandler(this.cbbStraddle_SelectedValueChanged);
            // 
            // nudLot
            // 
            this.nudLot.DecimalPlaceFormat = 0;
            this.nudLot.Location = new Point(147, 61);
            this.nudLot.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudLot.Name = "nudLot";
            this.nudLot.Size = new Size(75, 19);
            this.nudLot.TabIndex = 6;
            this.nudLot.TextAlign = HorizontalAlignment.Right;
            this.nudLot.ValueChanged += new EventHandler(this.nudLot_ValueChanged);
            this.nudLot.KeyDown += new KeyEventHandler(this.nudLot_KeyDown);
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.CustomText = "";
            this.lblLot.Location = new Point(3, 68);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new Size(44, 12);
            this.lblLot.TabIndex = 5;
            this.lblLot.Text = "Lot";
            // 
            // lblSellBuy
            // 
            this.lblSellBuy.AutoSize = true;
            this.lblSellBuy.CustomText = "";
            this.lblSellBuy.Location = new Point(3, 43);
            this.lblSellBuy.Name = "lblSellBuy";
            this.lblSellBuy.Size = new Size(44, 12);
            this.lblSellBuy.TabIndex = 3;
            this.lblSellBuy.Text = "SellBuy";
            // 
            // lblStraddle
            // 
            this.lblStraddle.AutoSize = true;
            this.lblStraddle.CustomText = "";
            this.lblStraddle.Location = new Point(3, 17);
            this.lblStraddle.Name = "lblStraddle";
            this.lblStraddle.Size = new Size(44, 12);
            this.lblStraddle.TabIndex = 1;
            this.lblStraddle.Text = "Straddle";
            // 
            // btnChange
            // 
            this.btnChange.BackColor = Color.Transparent;
            this.btnChange.Location = new Point(45, 103);
            this.btnChange.Name = "btnChange";
            this.btnChange.ReadOnly = false;
            this.btnChange.Size = new Size(75, 23);
            this.btnChange.TabIndex = 1;
            this.btnChange.Text = "Change";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Location = new Point(126, 103);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // HRSFX068001
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(52, 95, 130);
            this.ClientSize = new Size(246, 134);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.panelMain);
            this.DetachedSizeForShowDialog = new Size(252, 163);
            this.LocationForShowDialog = new Point(15, 15);
            this.Name = "HRSFX068001";
            this.ShowInTaskbar = false;
            this.Text = "HRSFX068001";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((ISupportInitialize)(this.nudLot)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
