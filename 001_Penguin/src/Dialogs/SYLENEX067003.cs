/*
 * Shows the display-area and confirmation-screen choices as checkboxes, filled in by a caller
 * before showing the dialog and read back after it closes with OK or Cancel. VisibledPanelConfig
 * maps the six area checkboxes and chkDotenFunction one-to-one onto SetVisiblebPanel flags.
 * IsOrderConfirmScreen and IsDotenConfirmScreen map onto single checkboxes. The change handlers
 * keep the selection from becoming empty by re-checking the box just cleared. Clearing
 * checkBoxArea6 warns the user when IsCheckedSettlementPip was set to true. The constructor wires
 * the area handlers, while Load applies the theme and localized texts and only then wires the
 * chkDotenFunction handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static Penguin.Forms.HRSFX067001;
using Penguin.Controls;
using Penguin.AppCode;
using Penguin.Forms;
using Penguin.Languages;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;

namespace Penguin.Dialogs
{
    public partial class HRSFX067003 : MasterDialog
    {
        /// <summary>
        /// [Get] [Set] VisibledPanelConfig
        /// 表示設定を取得／設定します。
        /// </summary>
        public SetVisiblebPanel VisibledPanelConfig {
            set
            {

                // Each flag is tested with a mask, so bits outside these seven are ignored; for
                // example Panel1|Panel3 checks areas 1 and 3 and unchecks the rest. Changing an
                // area box here fires checkBoxArea_CheckedChanged, because that handler is
                // attached in the constructor.
                checkBoxArea1.Checked = ((value & SetVisiblebPanel.Panel1) == SetVisiblebPanel.Panel1);
                checkBoxArea2.Checked = ((value & SetVisiblebPanel.Panel2) == SetVisiblebPanel.Panel2);
                checkBoxArea3.Checked = ((value & SetVisiblebPanel.Panel3) == SetVisiblebPanel.Panel3);
                checkBoxArea4.Checked = ((value & SetVisiblebPanel.Panel4) == SetVisiblebPanel.Panel4);
                checkBoxArea5.Checked = ((value & SetVisiblebPanel.Panel5) == SetVisiblebPanel.Panel5);
                checkBoxArea6.Checked = ((value & SetVisiblebPanel.Panel6) == SetVisiblebPanel.Panel6);

                // The chkDotenFunction handler is attached only at Load, so setting this before
                // the dialog is shown does not open the confirmation prompt.
                chkDotenFunction.Checked = ((value & SetVisiblebPanel.PanelDoten) == SetVisiblebPanel.PanelDoten);
            }
            get
            {
                // Starting from 0 means that with no box checked the result is exactly the empty
                // value the change handlers refuse. PanelDoten counts too, so chkDotenFunction
                // alone is a non-empty selection.
                SetVisiblebPanel config = 0;

                if (checkBoxArea1.Checked) config |= SetVisiblebPanel.Panel1;
                if (checkBoxArea2.Checked) config |= SetVisiblebPanel.Panel2;
                if (checkBoxArea3.Checked) config |= SetVisiblebPanel.Panel3;
                if (checkBoxArea4.Checked) config |= SetVisiblebPanel.Panel4;
                if (checkBoxArea5.Checked) config |= SetVisiblebPanel.Panel5;
                if (checkBoxArea6.Checked) config |= SetVisiblebPanel.Panel6;

                if (chkDotenFunction.Checked) config |= SetVisiblebPanel.PanelDoten;

                return config;
            }
        }

        /// <summary>
        /// [Get] [Set] IsOrderConfirmScreen
        /// 入力確認画面表示を取得／設定します。
        /// </summary>
        public bool IsOrderConfirmScreen {
            // Reads and writes the checkbox directly, so the value survives only as long as the
            // dialog instance.
            set { this.checkBoxOrderConfirmScreen.Checked = value; }
            get { return this.checkBoxOrderConfirmScreen.Checked; }
        }

        /// <summary>
        /// [Get] [Set] IsDotenConfirmScreen
        /// 途転・関連訂正設定を取得／設定します。
        /// </summary>
        /// <version>Ver2.3.1.1-[T00009]</version>
        public bool IsDotenConfirmScreen
        {
            get { return this.chkDotenConfirm.Checked; }
            set { this.chkDotenConfirm.Checked = value; }
        }

        /// <summary>
        /// Written only through the setter and read by ShowWarningWhenHidePipArea, so the caller
        /// must set it before the user can clear checkBoxArea6.
        /// </summary>
        private bool _isCheckedSettlementPip;
        public bool IsCheckedSettlementPip
        {
            set
            {
                _isCheckedSettlementPip = value;
            }
        }

        /// <summary>
        /// ResourceManager
        /// コントロールの情報を持つインスタンス
        /// </summary>
        private System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(
                typeof(Penguin.Languages.SYLENEX067003));


        /// <summary>
        /// InitializeComponent must run first so that the control fields exist before anything
        /// touches them. The area handlers are attached afterwards, so the designer's own property
        /// setup does not fire them.
        /// </summary>
        public HRSFX067003()
            : base()
        {
            this.InitializeComponent();
            this.ShowInTaskbar = false;
            this.setupControlsEN();

            this.checkBoxArea1.CheckedChanged += new EventHandler(checkBoxArea_CheckedChanged);
            this.checkBoxArea2.CheckedChanged += new EventHandler(checkBoxArea_CheckedChanged);
            this.checkBoxArea3.CheckedChanged += new EventHandler(checkBoxArea_CheckedChanged);
            this.checkBoxArea4.CheckedChanged += new EventHandler(checkBoxArea_CheckedChanged);
            this.checkBoxArea5.CheckedChanged += new EventHandler(checkBoxArea_CheckedChanged);
            this.checkBoxArea6.CheckedChanged += new EventHandler(checkBoxArea_CheckedChanged);

        }

        /// <summary>
        /// 言語設定を実施する。
        /// </summary>
        private void SetCultureInfo()
        {
            // ユーザ定義文言を取得
            this.Text = resourceManager.GetString(RcId.FRM003, _culInfo);
            // The designer texts are only defaults and are replaced here. The resource IDs do not
            // follow the area numbers: area2 takes PGTXT_008, and each later area takes the next
            // lower ID down to area6 with PGTXT_004.
            this.pLabelDisplaySetting.Text = resourceManager.GetString(RcId.PGTXT_001, _culInfo);
            this.checkBoxArea1.Text = resourceManager.GetString(RcId.PGTXT_002, _culInfo);
            this.Text = resourceManager.GetString(RcId.FRM003, _culInfo);
            this.checkBoxArea2.Text = resourceManager.GetString(RcId.PGTXT_008, _culInfo);
            this.checkBoxArea3.Text = resourceManager.GetString(RcId.PGTXT_007, _culInfo);
            this.checkBoxArea4.Text = resourceManager.GetString(RcId.PGTXT_006, _culInfo);
            this.checkBoxArea5.Text = resourceManager.GetString(RcId.PGTXT_005, _culInfo);
            this.checkBoxArea6.Text = resourceManager.GetString(RcId.PGTXT_004, _culInfo);
            this.pLabelConfirmScreenDisplaySettings.Text = resourceManager.GetString(RcId.id_27202, _culInfo);
            this.checkBoxOrderConfirmScreen.Text = resourceManager.GetString(RcId.id_27203, _culInfo);
            this.pcButtonDone.Text = resourceManager.GetString(RcId.BTN016, _culInfo);
            this.pcButtonCancel.Text = resourceManager.GetString(RcId.BTN017, _culInfo);

            //[Ver2.3.1.3] [T2DEV-3365] とりあえず途転・関連訂正機能ありは許容 BEGIN
            System.Resources.ResourceManager origin = new System.Resources.ResourceManager(
                typeof(OrderSetting));

            // These two texts come from OrderSetting's resources by string key, not from this
            // dialog's resource type.
            chkDotenFunction.Text = origin.GetString("id_141", _culInfo);
            chkDotenConfirm.Text = origin.GetString("id_128", _culInfo);
            //[Ver2.3.1.3] [T2DEV-3365] とりあえず途転・関連訂正機能ありは許容 END

        }
        /// <summary>[SYLENEX067001.cache-2.24] Implements appearance theme[ja]</summary>
        private void ApplyTheme()
        {

            // Only direct children of the form are visited, and the labels and checkboxes sit
            // inside panel1, so the explicit assignments below are what actually colour them.
            this.BackColor = ThemeManager.GetInstance().FormBackgroundColor;
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    ((Label)c).BackColor = Color.Transparent;
                    ((Label)c).ForeColor = ThemeManager.GetInstance().LabelColor;
                }
            }
            //[T00015] BEGIN
            chkDotenFunction.ForeColor =
            checkBoxOrderConfirmScreen.ForeColor =
chkDotenConfirm.ForeColor =
checkBoxArea6.ForeColor =
checkBoxArea5.ForeColor =
checkBoxArea4.ForeColor =
checkBoxArea3.ForeColor =
checkBoxArea2.ForeColor =
checkBoxArea1.ForeColor =
pLabelConfirmScreenDisplaySettings.ForeColor =
pLabelDisplaySetting.ForeColor = ThemeManager.GetInstance().LabelColor;
            // A transparent background lets the themed form colour show behind each control's
            // text.
            chkDotenFunction.BackColor =
checkBoxOrderConfirmScreen.BackColor =
chkDotenConfirm.BackColor =
checkBoxArea6.BackColor =
checkBoxArea5.BackColor =
checkBoxArea4.BackColor =
checkBoxArea3.BackColor =
checkBoxArea2.BackColor =
checkBoxArea1.BackColor =
pLabelConfirmScreenDisplaySettings.BackColor =
pLabelDisplaySetting.BackColor = Color.Transparent;
            //[T00015] END
        }
        /// <summary>
        /// 精算pipエリアを非表示にしたときに警告メッセージを表示する。
        /// </summary>
        private void ShowWarningWhenHidePipArea()
        {
            // Warns only when the area6 box has ended up unchecked and the caller flagged the
            // settlement area through IsCheckedSettlementPip.
            if (!checkBoxArea6.Checked && _isCheckedSettlementPip)
            {
                // SYLENEX067000から言語を取得
                System.Resources.ResourceManager originManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.SYLENEX067000));
                // Guards against showing a message owned by a dialog that has already been closed
                // and disposed.
                if (!this.IsDisposed)
                {
                    CommonUtility.ShowMessage(originManager.GetString("id_26291", _culInfo), null, originManager.GetString("id_26292", _culInfo), this);
                }
            }
        }

        protected override void setupControlsEN()
        {
            // The base setup runs first, and focus is then enabled on the two buttons.
            base.setupControlsEN();
            this.pcButtonDone.EnableFocus = true;
            this.pcButtonCancel.EnableFocus = true;
        }
        /// <summary>[SYLENEX067001.cache-2.24] Form Load Event[ja]</summary>
        private void SYLENEX067003_Load(object sender, EventArgs e)
        {
            // Theme and texts are applied before the dialog appears. The handler is attached after
            // them, so earlier programmatic changes to chkDotenFunction do not trigger the
            // confirmation.
            ApplyTheme();
            SetCultureInfo();
            this.chkDotenFunction.CheckedChanged += chkDotenFunction_CheckedChanged;
            SYLENEX002000.MakeValidFormLocation(this);

        }

        //[Ver2.3.1.3] [T2DEV-3365] とりあえず途転・関連訂正機能ありは許容 BEGIN
        private void chkDotenFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box asks for confirmation. Cancel reverts it, and that revert fires
            // this handler again through the else branch.
            if (chkDotenFunction.Checked)
            {
                System.Resources.ResourceManager origin = new System.Resources.ResourceManager(
                    typeof(OrderSetting));

                var confrim = new HRSFX031003()
                {
                    TextButtonOK = origin.GetString("id_865", _culInfo),
                    TextButtonCancel = origin.GetString("id_863", _culInfo),
                    TextContent = String.Format(origin.GetString("id_861", _culInfo), Environment.NewLine),
                    Text = origin.GetString("id_860", _culInfo),
                };

                // ShowDialog blocks until the prompt closes, so DialogResult is final when it is
                // read.
                confrim.ShowDialog(this);
                if (confrim.DialogResult == DialogResult.Cancel)
                {
                    chkDotenFunction.Checked = false;
                }
                // The prompt is disposed only after its result has been read.
                confrim.Dispose();
            }
            else
            {
                // The handler is detached while the box is re-checked, so restoring it does not
                // open the confirmation prompt again.
                if (this.VisibledPanelConfig == 0 && !this.IsDisposed)
                {
                    CommonUtility.ShowMessage(this.Text, null, resourceManager.GetString("id_27302", _culInfo), this);
                    chkDotenFunction.CheckedChanged -= chkDotenFunction_CheckedChanged;
                    ((CheckBox)sender).Checked = true;
                    chkDotenFunction.CheckedChanged += chkDotenFunction_CheckedChanged;
                }
            }
        }
        //[Ver2.3.1.3] [T2DEV-3365] とりあえず途転・関連訂正機能ありは許容 END

        /// <summary>
        /// いずれかうのチェックボックスが変更になったときの処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void checkBoxArea_CheckedChanged(object sender, EventArgs e)
        {
            // The check runs after the change. For example, if the user clears area6 while it is
            // the only checked box, the config becomes 0, the message appears and the box is
            // re-checked. That re-check re-enters this handler with a non-empty config.
            if (this.VisibledPanelConfig == 0 && !this.IsDisposed)
            {
                CommonUtility.ShowMessage(this.Text, null, resourceManager.GetString("id_27298", _culInfo), this);
                ((CheckBox)sender).Checked = true;
            }

            // Any exception from the warning path is swallowed, so a failed message never blocks
            // the checkbox change.
            try
            {
                // 精算pipがチェックされているかの判定
                if (((CheckBox)sender).Name.Equals(this.checkBoxArea6.Name))
                {
                    // 精算pipのチェックが外されたときの警告メッセージ表示
                    ShowWarningWhenHidePipArea();
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 「OK」ボタンをクリックしたときの動作を記述します。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void pcButtonDone_Click(object sender, EventArgs e)
        {
            // ダイアログの戻り値をOKを設定
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 「キャンセル」ボタンをクリックしたときの動作を記述します。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void pcButtonCancel_Click(object sender, EventArgs e)
        {
            // ダイアログの戻り値をキャンセルを設定
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// パネルの枠線を描画する処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // The sender is the panel whose Paint event this handler is attached to.
            Panel panel = (Panel)sender;
            if (panel != null)
            {
                Rectangle rectangle = panel.ClientRectangle;
                // DrawRectangle draws the right and bottom edges at x+width and y+height, so
                // shrinking by 1 keeps them inside the client area. A 275x241 panel is outlined
                // from 0 to 274 and from 0 to 240.
                rectangle.Width -= 1;
                rectangle.Height -= 1;
                e.Graphics.DrawRectangle(
                    new Pen(ThemeManager.GetInstance().ContentsBackColor), rectangle);
            }
        }
    }
}
