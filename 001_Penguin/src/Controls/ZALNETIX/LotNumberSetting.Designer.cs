namespace Penguin.Controls.ZALNETIX
{
  public partial class LotNumberSetting
  {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.gbLotNumber = new CustomGroupBox();
      this.btnDown = new Penguin.Controls.Components.PCButton();
      this.btnUp = new Penguin.Controls.Components.PCButton();
      this.btnDelete = new Penguin.Controls.Components.PCButton();
      this.btnEdit = new Penguin.Controls.Components.PCButton();
      this.btnAdd = new Penguin.Controls.Components.PCButton();
      this.listLot = new System.Windows.Forms.ListBox();
      this.ToolTipLotSetting = new System.Windows.Forms.ToolTip(this.components);
      this.gbRateInput = new CustomGroupBox();
      this.btnRateInputDown = new Penguin.Controls.Components.PCButton();
      this.btnRateInputUp = new Penguin.Controls.Components.PCButton();
      this.btnRateInputDelete = new Penguin.Controls.Components.PCButton();
      this.btnRateInputEdit = new Penguin.Controls.Components.PCButton();
      this.btnRateInputAdd = new Penguin.Controls.Components.PCButton();
      this.listRateInput = new System.Windows.Forms.ListBox();
      this.gbRateDiffTrailInput = new CustomGroupBox();
      this.btnRateDiffTrailInputDown = new Penguin.Controls.Components.PCButton();
      this.btnRateDiffTrailInputUp = new Penguin.Controls.Components.PCButton();
      this.btnRateDiffTrailInputDelete = new Penguin.Controls.Components.PCButton();
      this.btnRateDiffTrailInputEdit = new Penguin.Controls.Components.PCButton();
      this.btnRateDiffTrailInputAdd = new Penguin.Controls.Components.PCButton();
      this.listRateDiffTrailInput = new System.Windows.Forms.ListBox();
      this.gbAmountInput = new CustomGroupBox();
      this.btnAmountInputDown = new Penguin.Controls.Components.PCButton();
      this.btnAmountInputUp = new Penguin.Controls.Components.PCButton();
      this.btnAmountInputDelete = new Penguin.Controls.Components.PCButton();
      this.btnAmountInputEdit = new Penguin.Controls.Components.PCButton();
      this.btnAmountInputAdd = new Penguin.Controls.Components.PCButton();
      this.listAmountInput = new System.Windows.Forms.ListBox();
      this.gbLotNumber.SuspendLayout();
      this.gbRateInput.SuspendLayout();
      this.gbRateDiffTrailInput.SuspendLayout();
      this.gbAmountInput.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbLotNumber
      // 
      this.gbLotNumber.BorderColor = System.Drawing.Color.Black;
      this.gbLotNumber.BorderSize = 1;
      this.gbLotNumber.Controls.Add(this.btnDown);
      this.gbLotNumber.Controls.Add(this.btnUp);
      this.gbLotNumber.Controls.Add(this.btnDelete);
      this.gbLotNumber.Controls.Add(this.btnEdit);
      this.gbLotNumber.Controls.Add(this.btnAdd);
      this.gbLotNumber.Controls.Add(this.listLot);
      this.gbLotNumber.Location = new System.Drawing.Point(0, 0);
      this.gbLotNumber.Name = "lotNumber";
      this.gbLotNumber.Size = new System.Drawing.Size(272, 188);
      this.gbLotNumber.TabIndex = 0;
      this.gbLotNumber.Text = "lotNumber";
      this.gbLotNumber.TextColor = System.Drawing.Color.Black;
      // 
      // btnDown
      // 
      this.btnDown.BackColor = System.Drawing.Color.Transparent;
      this.btnDown.Location = new System.Drawing.Point(110, 156);
      this.btnDown.Name = "btnDown";
      this.btnDown.ReadOnly = false;
      this.btnDown.Size = new System.Drawing.Size(80, 21);
      this.btnDown.TabIndex = 6;
      this.btnDown.Text = "Dwon";
      this.btnDown.UseVisualStyleBackColor = false;
      this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
      // 
      // btnUp
      // 
      this.btnUp.BackColor = System.Drawing.Color.Transparent;
      this.btnUp.Location = new System.Drawing.Point(110, 129);
      this.btnUp.Name = "btnUp";
      this.btnUp.ReadOnly = false;
      this.btnUp.Size = new System.Drawing.Size(80, 21);
      this.btnUp.TabIndex = 5;
      this.btnUp.Text = "Up";
      this.btnUp.UseVisualStyleBackColor = false;
      this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.BackColor = System.Drawing.Color.Transparent;
      this.btnDelete.Location = new System.Drawing.Point(110, 71);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.ReadOnly = false;
      this.btnDelete.Size = new System.Drawing.Size(80, 21);
      this.btnDelete.TabIndex = 4;
      this.btnDelete.Text = "Delete";
      this.btnDelete.UseVisualStyleBackColor = false;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnEdit
      // 
      this.btnEdit.BackColor = System.Drawing.Color.Transparent;
      this.btnEdit.Location = new System.Drawing.Point(110, 44);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.ReadOnly = false;
      this.btnEdit.Size = new System.Drawing.Size(80, 21);
      this.btnEdit.TabIndex = 3;
      this.btnEdit.Text = "Edit";
      this.btnEdit.UseVisualStyleBackColor = false;
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.BackColor = System.Drawing.Color.Transparent;
      this.btnAdd.Location = new System.Drawing.Point(110, 17);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.ReadOnly = false;
      this.btnAdd.Size = new System.Drawing.Size(80, 21);
      this.btnAdd.TabIndex = 2;
      this.btnAdd.Text = "Add";
      this.btnAdd.UseVisualStyleBackColor = false;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // listLot
      // 
      this.listLot.FormattingEnabled = true;
      this.listLot.ItemHeight = 16;
      this.listLot.Location = new System.Drawing.Point(23, 17);
      this.listLot.Name = "listLot";
      this.listLot.Size = new System.Drawing.Size(81, 160);
      this.listLot.TabIndex = 1;
      // 
      // gbRateInput
      // 
      this.gbRateInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.gbRateInput.BorderColor = System.Drawing.Color.Black;
      this.gbRateInput.BorderSize = 1;
      this.gbRateInput.Controls.Add(this.btnRateInputDown);
      this.gbRateInput.Controls.Add(this.btnRateInputUp);
      this.gbRateInput.Controls.Add(this.btnRateInputDelete);
      this.gbRateInput.Controls.Add(this.btnRateInputEdit);
      this.gbRateInput.Controls.Add(this.btnRateInputAdd);
      this.gbRateInput.Controls.Add(this.listRateInput);
      this.gbRateInput.Location = new System.Drawing.Point(281, 0);
      this.gbRateInput.Name = "rateInputSettingList";
      this.gbRateInput.Size = new System.Drawing.Size(272, 188);
      this.gbRateInput.TabIndex = 1;
      this.gbRateInput.Text = "rateInputSettingList";
      this.gbRateInput.TextColor = System.Drawing.Color.Black;
      // 
      // btnRateInputDown
      // 
      this.btnRateInputDown.BackColor = System.Drawing.Color.Transparent;
      this.btnRateInputDown.Location = new System.Drawing.Point(110, 156);
      this.btnRateInputDown.Name = "btnRateInputDown";
      this.btnRateInputDown.ReadOnly = false;
      this.btnRateInputDown.Size = new System.Drawing.Size(80, 21);
      this.btnRateInputDown.TabIndex = 6;
      this.btnRateInputDown.Text = "Dwon";
      this.btnRateInputDown.UseVisualStyleBackColor = false;
      this.btnRateInputDown.Click += new System.EventHandler(this.btnDown_Click);
      // 
      // btnRateInputUp
      // 
      this.btnRateInputUp.BackColor = System.Drawing.Color.Transparent;
      this.btnRateInputUp.Location = new System.Drawing.Point(110, 129);
      this.btnRateInputUp.Name = "btnRateInputUp";
      this.btnRateInputUp.ReadOnly = false;
      this.btnRateInputUp.Size = new System.Drawing.Size(80, 21);
      this.btnRateInputUp.TabIndex = 5;
      this.btnRateInputUp.Text = "Up";
      this.btnRateInputUp.UseVisualStyleBackColor = false;
      this.btnRateInputUp.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnRateInputDelete
      // 
      this.btnRateInputDelete.BackColor = System.Drawing.Color.Transparent;
      this.btnRateInputDelete.Location = new System.Drawing.Point(110, 71);
      this.btnRateInputDelete.Name = "btnRateInputDelete";
      this.btnRateInputDelete.ReadOnly = false;
      this.btnRateInputDelete.Size = new System.Drawing.Size(80, 21);
      this.btnRateInputDelete.TabIndex = 4;
      this.btnRateInputDelete.Text = "Delete";
      this.btnRateInputDelete.UseVisualStyleBackColor = false;
      // 
      // btnRateInputEdit
      // 
      this.btnRateInputEdit.BackColor = System.Drawing.Color.Transparent;
      this.btnRateInputEdit.Location = new System.Drawing.Point(110, 44);
      this.btnRateInputEdit.Name = "btnRateInputEdit";
      this.btnRateInputEdit.ReadOnly = false;
      this.btnRateInputEdit.Size = new System.Drawing.Size(80, 21);
      this.btnRateInputEdit.TabIndex = 3;
      this.btnRateInputEdit.Text = "Edit";
      this.btnRateInputEdit.UseVisualStyleBackColor = false;
      // 
      // btnRateInputAdd
      // 
      this.btnRateInputAdd.BackColor = System.Drawing.Color.Transparent;
      this.btnRateInputAdd.Location = new System.Drawing.Point(110, 17);
      this.btnRateInputAdd.Name = "btnRateInputAdd";
      this.btnRateInputAdd.ReadOnly = false;
      this.btnRateInputAdd.Size = new System.Drawing.Size(80, 21);
      this.btnRateInputAdd.TabIndex = 2;
      this.btnRateInputAdd.Text = "Add";
      this.btnRateInputAdd.UseVisualStyleBackColor = false;
      // 
      // listRateInput
      // 
      this.listRateInput.FormattingEnabled = true;
      this.listRateInput.ItemHeight = 16;
      this.listRateInput.Location = new System.Drawing.Point(23, 17);
      this.listRateInput.Name = "listRateInput";
      this.listRateInput.Size = new System.Drawing.Size(81, 160);
      this.listRateInput.TabIndex = 1;
      // 
      // gbRateDiffTrailInput
      // 
      this.gbRateDiffTrailInput.BorderColor = System.Drawing.Color.Black;
      this.gbRateDiffTrailInput.BorderSize = 1;
      this.gbRateDiffTrailInput.Controls.Add(this.btnRateDiffTrailInputDown);
      this.gbRateDiffTrailInput.Controls.Add(this.btnRateDiffTrailInputUp);
      this.gbRateDiffTrailInput.Controls.Add(this.btnRateDiffTrailInputDelete);
      this.gbRateDiffTrailInput.Controls.Add(this.btnRateDiffTrailInputEdit);
      this.gbRateDiffTrailInput.Controls.Add(this.btnRateDiffTrailInputAdd);
      this.gbRateDiffTrailInput.Controls.Add(this.listRateDiffTrailInput);
      this.gbRateDiffTrailInput.Location = new System.Drawing.Point(0, 194);
      this.gbRateDiffTrailInput.Name = "rateDiffTrailInputSettingList";
      this.gbRateDiffTrailInput.Size = new System.Drawing.Size(272, 188);
      this.gbRateDiffTrailInput.TabIndex = 2;
      this.gbRateDiffTrailInput.Text = "rateDiffTrailInputSettingList";
      this.gbRateDiffTrailInput.TextColor = System.Drawing.Color.Black;
      // 
      // btnRateDiffTrailInputDown
      // 
      this.btnRateDiffTrailInputDown.BackColor = System.Drawing.Color.Transparent;
      this.btnRateDiffTrailInputDown.Location = new System.Drawing.Point(110, 156);
      this.btnRateDiffTrailInputDown.Name = "btnRateDiffTrailInputDown";
      this.btnRateDiffTrailInputDown.ReadOnly = false;
      this.btnRateDiffTrailInputDown.Size = new System.Drawing.Size(80, 21);
      this.btnRateDiffTrailInputDown.TabIndex = 6;
      this.btnRateDiffTrailInputDown.Text = "Dwon";
      this.btnRateDiffTrailInputDown.UseVisualStyleBackColor = false;
      this.btnRateDiffTrailInputDown.Click += new System.EventHandler(this.btnDown_Click);
      // 
      // btnRateDiffTrailInputUp
      // 
      this.btnRateDiffTrailInputUp.BackColor = System.Drawing.Color.Transparent;
      this.btnRateDiffTrailInputUp.Location = new System.Drawing.Point(110, 129);
      this.btnRateDiffTrailInputUp.Name = "btnRateDiffTrailInputUp";
      this.btnRateDiffTrailInputUp.ReadOnly = false;
      this.btnRateDiffTrailInputUp.Size = new System.Drawing.Size(80, 21);
      this.btnRateDiffTrailInputUp.TabIndex = 5;
      this.btnRateDiffTrailInputUp.Text = "Up";
      this.btnRateDiffTrailInputUp.UseVisualStyleBackColor = false;
      this.btnRateDiffTrailInputUp.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnRateDiffTrailInputDelete
      // 
      this.btnRateDiffTrailInputDelete.BackColor = System.Drawing.Color.Transparent;
      this.btnRateDiffTrailInputDelete.Location = new System.Drawing.Point(110, 71);
      this.btnRateDiffTrailInputDelete.Name = "btnRateDiffTrailInputDelete";
      this.btnRateDiffTrailInputDelete.ReadOnly = false;
      this.btnRateDiffTrailInputDelete.Size = new System.Drawing.Size(80, 21);
      this.btnRateDiffTrailInputDelete.TabIndex = 4;
      this.btnRateDiffTrailInputDelete.Text = "Delete";
      this.btnRateDiffTrailInputDelete.UseVisualStyleBackColor = false;
      // 
      // btnRateDiffTrailInputEdit
      // 
      this.btnRateDiffTrailInputEdit.BackColor = System.Drawing.Color.Transparent;
      this.btnRateDiffTrailInputEdit.Location = new System.Drawing.Point(110, 44);
      this.btnRateDiffTrailInputEdit.Name = "btnRateDiffTrailInputEdit";
      this.btnRateDiffTrailInputEdit.ReadOnly = false;
      this.btnRateDiffTrailInputEdit.Size = new System.Drawing.Size(80, 21);
      this.btnRateDiffTrailInputEdit.TabIndex = 3;
      this.btnRateDiffTrailInputEdit.Text = "Edit";
      this.btnRateDiffTrailInputEdit.UseVisualStyleBackColor = false;
      // 
      // btnRateDiffTrailInputAdd
      // 
      this.btnRateDiffTrailInputAdd.BackColor = System.Drawing.Color.Transparent;
      this.btnRateDiffTrailInputAdd.Location = new System.Drawing.Point(110, 17);
      this.btnRateDiffTrailInputAdd.Name = "btnRateDiffTrailInputAdd";
      this.btnRateDiffTrailInputAdd.ReadOnly = false;
      this.btnRateDiffTrailInputAdd.Size = new System.Drawing.Size(80, 21);
      this.btnRateDiffTrailInputAdd.TabIndex = 2;
      this.btnRateDiffTrailInputAdd.Text = "Add";
      this.btnRateDiffTrailInputAdd.UseVisualStyleBackColor = false;
      // 
      // listRateDiffTrailInput
      // 
      this.listRateDiffTrailInput.FormattingEnabled = true;
      this.listRateDiffTrailInput.ItemHeight = 16;
      this.listRateDiffTrailInput.Location = new System.Drawing.Point(23, 17);
      this.listRateDiffTrailInput.Name = "listRateDiffTrailInput";
      this.listRateDiffTrailInput.Size = new System.Drawing.Size(81, 160);
      this.listRateDiffTrailInput.TabIndex = 1;
      // 
      // gbAmountInput
      // 
      this.gbAmountInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.gbAmountInput.BorderColor = System.Drawing.Color.Black;
      this.gbAmountInput.BorderSize = 1;
      this.gbAmountInput.Controls.Add(this.btnAmountInputDown);
      this.gbAmountInput.Controls.Add(this.btnAmountInputUp);
      this.gbAmountInput.Controls.Add(this.btnAmountInputDelete);
      this.gbAmountInput.Controls.Add(this.btnAmountInputEdit);
      this.gbAmountInput.Controls.Add(this.btnAmountInputAdd);
      this.gbAmountInput.Controls.Add(this.listAmountInput);
      this.gbAmountInput.Location = new System.Drawing.Point(281, 194);
      this.gbAmountInput.Name = "amountInputSettingList";
      this.gbAmountInput.Size = new System.Drawing.Size(272, 188);
      this.gbAmountInput.TabIndex = 7;
      this.gbAmountInput.Text = "amountInputSettingList";
      this.gbAmountInput.TextColor = System.Drawing.Color.Black;
      // 
      // btnAmountInputDown
      // 
      this.btnAmountInputDown.BackColor = System.Drawing.Color.Transparent;
      this.btnAmountInputDown.Location = new System.Drawing.Point(110, 156);
      this.btnAmountInputDown.Name = "btnAmountInputDown";
      this.btnAmountInputDown.ReadOnly = false;
      this.btnAmountInputDown.Size = new System.Drawing.Size(80, 21);
      this.btnAmountInputDown.TabIndex = 6;
      this.btnAmountInputDown.Text = "Dwon";
      this.btnAmountInputDown.UseVisualStyleBackColor = false;
      this.btnAmountInputDown.Click += new System.EventHandler(this.btnDown_Click);
      // 
      // btnAmountInputUp
      // 
      this.btnAmountInputUp.BackColor = System.Drawing.Color.Transparent;
      this.btnAmountInputUp.Location = new System.Drawing.Point(110, 129);
      this.btnAmountInputUp.Name = "btnAmountInputUp";
      this.btnAmountInputUp.ReadOnly = false;
      this.btnAmountInputUp.Size = new System.Drawing.Size(80, 21);
      this.btnAmountInputUp.TabIndex = 5;
      this.btnAmountInputUp.Text = "Up";
      this.btnAmountInputUp.UseVisualStyleBackColor = false;
      this.btnAmountInputUp.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnAmountInputDelete
      // 
      this.btnAmountInputDelete.BackColor = System.Drawing.Color.Transparent;
      this.btnAmountInputDelete.Location = new System.Drawing.Point(110, 71);
      this.btnAmountInputDelete.Name = "btnAmountInputDelete";
      this.btnAmountInputDelete.ReadOnly = false;
      this.btnAmountInputDelete.Size = new System.Drawing.Size(80, 21);
      this.btnAmountInputDelete.TabIndex = 4;
      this.btnAmountInputDelete.Text = "Delete";
      this.btnAmountInputDelete.UseVisualStyleBackColor = false;
      // 
      // btnAmountInputEdit
      // 
      this.btnAmountInputEdit.BackColor = System.Drawing.Color.Transparent;
      this.btnAmountInputEdit.Location = new System.Drawing.Point(110, 44);
      this.btnAmountInputEdit.Name = "btnAmountInputEdit";
      this.btnAmountInputEdit.ReadOnly = false;
      this.btnAmountInputEdit.Size = new System.Drawing.Size(80, 21);
      this.btnAmountInputEdit.TabIndex = 3;
      this.btnAmountInputEdit.Text = "Edit";
      this.btnAmountInputEdit.UseVisualStyleBackColor = false;
      // 
      // btnAmountInputAdd
      // 
      this.btnAmountInputAdd.BackColor = System.Drawing.Color.Transparent;
      this.btnAmountInputAdd.Location = new System.Drawing.Point(110, 17);
      this.btnAmountInputAdd.Name = "btnAmountInputAdd";
      this.btnAmountInputAdd.ReadOnly = false;
      this.btnAmountInputAdd.Size = new System.Drawing.Size(80, 21);
      this.btnAmountInputAdd.TabIndex = 2;
      this.btnAmountInputAdd.Text = "Add";
      this.btnAmountInputAdd.UseVisualStyleBackColor = false;
      // 
      // listAmountInput
      // 
      this.listAmountInput.FormattingEnabled = true;
      this.listAmountInput.ItemHeight = 16;
      this.listAmountInput.Location = new System.Drawing.Point(23, 17);
      this.listAmountInput.Name = "listAmountInput";
      this.listAmountInput.Size = new System.Drawing.Size(81, 160);
      this.listAmountInput.TabIndex = 1;
      // 
      // LotNumberSetting
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.gbAmountInput);
      this.Controls.Add(this.gbRateDiffTrailInput);
      this.Controls.Add(this.gbRateInput);
      this.Controls.Add(this.gbLotNumber);
      this.Name = "LotNumberSetting";
      this.Size = new System.Drawing.Size(557, 388);
      this.gbLotNumber.ResumeLayout(false);
      this.gbRateInput.ResumeLayout(false);
      this.gbRateDiffTrailInput.ResumeLayout(false);
      this.gbAmountInput.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private CustomGroupBox gbLotNumber;
    private Components.PCButton btnDown;
    private Components.PCButton btnUp;
    private Components.PCButton btnDelete;
    private Components.PCButton btnEdit;
    private Components.PCButton btnAdd;
    private System.Windows.Forms.ListBox listLot;
    private System.Windows.Forms.ToolTip ToolTipLotSetting;
    private CustomGroupBox gbRateInput;
    private Components.PCButton btnRateInputDown;
    private Components.PCButton btnRateInputUp;
    private Components.PCButton btnRateInputDelete;
    private Components.PCButton btnRateInputEdit;
    private Components.PCButton btnRateInputAdd;
    private System.Windows.Forms.ListBox listRateInput;
    private CustomGroupBox gbRateDiffTrailInput;
    private Components.PCButton btnRateDiffTrailInputDown;
    private Components.PCButton btnRateDiffTrailInputUp;
    private Components.PCButton btnRateDiffTrailInputDelete;
    private Components.PCButton btnRateDiffTrailInputEdit;
    private Components.PCButton btnRateDiffTrailInputAdd;
    private System.Windows.Forms.ListBox listRateDiffTrailInput;
    private CustomGroupBox gbAmountInput;
    private Components.PCButton btnAmountInputDown;
    private Components.PCButton btnAmountInputUp;
    private Components.PCButton btnAmountInputDelete;
    private Components.PCButton btnAmountInputEdit;
    private Components.PCButton btnAmountInputAdd;
    private System.Windows.Forms.ListBox listAmountInput;
  }
}
