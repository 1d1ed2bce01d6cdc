/*
 * A settings panel for a parabolic indicator: three numeric text boxes (initial value, max value,
 * acceleration factor), plus a buy and a sell toggle, each with a color, a line style and a line
 * width. ApplyLanguage must run before loadDataFromObject, because it fills the style and width
 * lists whose indexes the load sets. loadDataFromObject copies a cChartParabolic into the
 * controls, and saveDataToObject writes them back. Each text box is policed in three stages:
 * KeyPress filters keystrokes, TextChanged rewrites out-of-range text and records the last
 * acceptable text in a TempTxt property, and Leave restores that recorded text when the box is
 * left empty or unfinished.
 */
using PenguinColor = Penguin.AppCode.ThemeManager;
namespace Penguin.Controls.Chart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Resources;
    using Penguin.Controls.HRSFX070000;
    using Penguin.Properties;
    using Penguin.Languages;
    using Penguin.AppCode;
    using Penguin.AppCode.Chart;


    public class ChartParabolic : VirtualChartControl
    {
        /// <summary>
        /// Backing field for VisibleChartParabolic. loadDataFromObject never sets it, and
        /// saveDataToObject copies it out.
        /// </summary>
        private bool visibleChartParabolic;
        /// <summary>
        /// Last acceptable text of each box, written by its TextChanged handler. It is read back
        /// when the text gains a fourth decimal and when Leave finds the box empty or unfinished.
        /// </summary>
        private string tempTxtAccelerationFactor;
        private string tempTxtMaxValue;
        private string tempTxtInitialValue;

        private System.ComponentModel.IContainer components;
        private CustomGroupBox customGroupBox1;
        private System.Windows.Forms.ComboBox cbBuy;
        private Penguin.Controls.HRSFX070000.ColorPanel colorBuy;
        private Penguin.Controls.Chart.HRSFX032002TextBox txtAccelerationFactor;
        private Penguin.Controls.Chart.HRSFX032002TextBox txtMaxValue;
        private Penguin.Controls.Chart.HRSFX032002TextBox txtInitialValue;
        private System.Windows.Forms.CheckBox cbxSell;
        private System.Windows.Forms.CheckBox cbxBuy;
        private System.Windows.Forms.ComboBox cbSell;
        private Penguin.Controls.HRSFX070000.ColorPanel colorSell;
        private Label label3;
        private Label label2;
        private Label label1;
        private LineWidthCombobox cbbSellLineWidth;
        private LineWidthCombobox cbbBuyLineWidth;
        /// <summary>
        /// Looks up the localized captions and list entries for the culture passed to
        /// ApplyLanguage.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(HRSFX032002));        

        /// <summary>
        /// Instantiate 
        /// </summary>
        public ChartParabolic()
        {
            // The combo boxes exist only after InitializeComponent, so the handlers below must be
            // attached after it; attaching them earlier would dereference null fields.
            InitializeComponent();            

            this.cbSell.SelectedIndexChanged += new EventHandler(CbSell_SelectedIndexChanged);
            this.cbBuy.SelectedIndexChanged += new EventHandler(CbBuy_SelectedIndexChanged);
        }

        /// <summary>
        /// Indexes 0–2 (line, scatter, circle) enable the width list, and 3–5 (rectangle, triangle,
        /// through line) disable it. No selection (-1) also enables it. This also runs when
        /// loadDataFromObject sets SelectedIndex.
        /// </summary>
        private void CbBuy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbBuy.SelectedIndex < 3)
            {
                this.cbbBuyLineWidth.Enabled = true;
            }
            else
            {
                this.cbbBuyLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the buy side, applied to the sell style and width lists.
        /// </summary>
        private void CbSell_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbSell.SelectedIndex < 3)
            {
                this.cbbSellLineWidth.Enabled = true;
            }
            else
            {
                this.cbbSellLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Sets captions and fills the three kinds of list. Items are appended to whatever the
        /// lists already hold.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            
            base.ApplyLanguage(info);

            this.customGroupBox1.Text = rm.GetString("HRSFX032002_001_TXT_INDICATOR_PARABOLIC",info);
            this.label1.Text = rm.GetString("HRSFX032002_002_TXT_INITIAL",info);
            this.label2.Text = rm.GetString("HRSFX032002_003_TXT_MAXVALUE",info);
            this.label3.Text = rm.GetString("HRSFX032002_004_TXT_ACCELERATION_FACTOR",info);
            this.cbxBuy.Text = rm.GetString("HRSFX032002_005_TXT_BUY",info);
            this.cbxSell.Text = rm.GetString("HRSFX032002_006_TXT_SELL",info);
            
            // The position of each entry is the number stored as LineTypeBuy/LineTypeSell, so both
            // lists must keep this same order.
            cbBuy.Items.AddRange(new object[]{
                                                rm.GetString("HRSFX032002_007_TXT_LINE",info),
                                                rm.GetString("HRSFX032002_008_TXT_SCATTER",info),
                                                rm.GetString("HRSFX032002_009_TXT_CIRCLE",info),
                                                rm.GetString("HRSFX032002_010_TXT_RECTANGLE",info),
                                                rm.GetString("HRSFX032002_011_TXT_TRIANGLE",info),
                                                rm.GetString("HRSFX032002_037_TXT_THROUGHLINE",info)
                                                
                                            });

            cbSell.Items.AddRange(new object[]{
                                                rm.GetString("HRSFX032002_007_TXT_LINE",info),
                                                rm.GetString("HRSFX032002_008_TXT_SCATTER",info),
                                                rm.GetString("HRSFX032002_009_TXT_CIRCLE",info),
                                                rm.GetString("HRSFX032002_010_TXT_RECTANGLE",info),
                                                rm.GetString("HRSFX032002_011_TXT_TRIANGLE",info),
                                                rm.GetString("HRSFX032002_037_TXT_THROUGHLINE",info)
                                                
                                            });
            // Widths 1 to 5 are at indexes 0 to 4, which is why loadDataFromObject subtracts one.
            // Both lists hold the same item instances.
            var ArrLineWidth = new LineWidthCombobox.LineWidthComboBoxItem[]
            { new LineWidthCombobox.LineWidthComboBoxItem(1), new LineWidthCombobox.LineWidthComboBoxItem(2),
              new LineWidthCombobox.LineWidthComboBoxItem(3), new LineWidthCombobox.LineWidthComboBoxItem(4),
              new LineWidthCombobox.LineWidthComboBoxItem(5)              
            };
            this.cbbBuyLineWidth.Items.AddRange(ArrLineWidth);
            this.cbbSellLineWidth.Items.AddRange(ArrLineWidth);            
       }

        /// <summary>
        /// Colors come from the ThemeManager singleton; the theme number itself is only handed to
        /// the base class.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);

            this.BackColor = PenguinColor.getInstant().BackgroundColor;

            this.customGroupBox1.TextColor =  PenguinColor.getInstant().SettileByGroupTitleColor;    
            this.label1.ForeColor = PenguinColor.getInstant().SettileByGroupTitleColor;
            this.label2.ForeColor = PenguinColor.getInstant().SettileByGroupTitleColor;
            this.label3.ForeColor = PenguinColor.getInstant().SettileByGroupTitleColor;
            cbxSell.ForeColor =   PenguinColor.getInstant().SettileByGroupTitleColor;
            cbxBuy.ForeColor =  PenguinColor.getInstant().SettileByGroupTitleColor;

            this.customGroupBox1.BorderColor  =   PenguinColor.getInstant().SettileByGroupBorder;
        }

        /// <summary>
        /// Fills the controls from objSimple. Line styles and widths are set by index, so the lists
        /// must already be populated by ApplyLanguage.
        /// </summary>
        public void loadDataFromObject(cChartParabolic objSimple)
        {
            this.cbxBuy.Checked =       objSimple.ToggleBuy ;
            this.cbxSell.Checked =      objSimple.ToggleSell ;

            // "#,###.###" shows 0.02 as ".02" and zero as an empty box. Each assignment runs that
            // box's TextChanged rules, so a loaded value above 1 is replaced just as typed text
            // would be.
            this.txtInitialValue.Text = objSimple.ParamInitialValue.ToString("#,###.###");
            this.txtMaxValue.Text =     objSimple.ParamMaxValue.ToString("#,###.###");
            this.txtAccelerationFactor.Text =    objSimple.ParamAccelerationFactor.ToString("#,###.###");

            this.colorSell.SelectedColor = objSimple.ColorSell;
            this.colorBuy.SelectedColor =   objSimple.ColorBuy;
            // A stored style outside 0–5 makes the ComboBox throw ArgumentOutOfRangeException.
            // Setting the index raises SelectedIndexChanged, which updates whether the width list
            // is enabled.
            cbSell.SelectedIndex =          objSimple.LineTypeSell;
            cbBuy.SelectedIndex =           objSimple.LineTypeBuy;
            // Width 3 selects index 2. A stored width of 0 gives -1, meaning no selection.
            this.cbbSellLineWidth.SelectedIndex = objSimple.LineWidthSell - 1;
            this.cbbBuyLineWidth.SelectedIndex = objSimple.LineWidthBuy - 1;
        }

        /// <summary>
        /// Carried through to the saved object only; nothing in this control reads it.
        /// </summary>
        public bool VisibleChartParabolic
        {
            get
            {
                return visibleChartParabolic;
            }
            set
            {
                visibleChartParabolic = value;
            }
        }

        /// <summary>
        /// Copies the controls into objSimple. The Leave handlers ignore their arguments, so
        /// calling them with nulls first replaces an empty or unfinished box with its last recorded
        /// value before double.Parse sees it.
        /// </summary>
        public void saveDataToObject(cChartParabolic objSimple)
        {
            this.txtInitialValue_Leave( null , null );
            this.txtMaxValue_Leave(null, null);
            this.txtAccelerationFactor_Leave(null, null);
            
            objSimple.ToggleBuy = this.cbxBuy.Checked ;
            objSimple.ToggleSell = this.cbxSell.Checked ;

            // Parsed with the current culture, the same culture the load formatting used.
            objSimple.ParamInitialValue =   double.Parse(txtInitialValue.Text);
            objSimple.ParamMaxValue =       double.Parse(txtMaxValue.Text);
            objSimple.ParamAccelerationFactor = double.Parse(txtAccelerationFactor.Text);

            // Colors are read from each panel's BackColor, while the load writes SelectedColor.
            objSimple.ColorBuy =        colorBuy.BackColor;
            objSimple.ColorSell =       colorSell.BackColor;
            objSimple.LineTypeBuy =     cbBuy.SelectedIndex ;
            objSimple.LineTypeSell =    cbSell.SelectedIndex ;
            // The cast needs a width to be selected in each list; with none selected, SelectedItem
            // is null and reading LineWidth throws.
            objSimple.LineWidthBuy =    ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbBuyLineWidth.SelectedItem ).LineWidth;
            objSimple.LineWidthSell =   ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbSellLineWidth.SelectedItem).LineWidth;
            objSimple.VisibleChartParabolic = VisibleChartParabolic;
        }

        /// <summary>
        /// Selecting everything lets the next keystroke replace the value, and it lets KeyPress
        /// accept a "." even when the text already has one.
        /// </summary>
        private void txtInitialValue_Click(object sender, EventArgs e)
        {
            this.txtInitialValue.SelectAll();
        }

        private void txtMaxValue_Click(object sender, EventArgs e)
        {
            this.txtMaxValue.SelectAll();
        }

        private void txtAccelerationFactor_Click(object sender, EventArgs e)
        {
            this.txtAccelerationFactor.SelectAll();
        }

        /// <summary>
        /// Assigning Text inside this handler re-runs it synchronously before the next step, so the
        /// recorded value always follows the replacement text.
        /// </summary>
        private void txtInitialValue_TextChanged(object sender, EventArgs e)
        {            
            // A typed "0." collapses to "0", so fractions in this box are entered starting with
            // ".", for example ".05".
            if ((sender as TextBox).Text == "0.")
            {                
                (sender as TextBox).Text = "0";
            }

            // The part after the first dot is checked. Typing ".1234" puts back the recorded
            // ".123".
            if (txtInitialValue.Text != "" && txtInitialValue.Text.Contains(".") && txtInitialValue.Text.Split(new char[] { '.' })[1].Length > 3)
            {
                txtInitialValue.Text = TempTxtInitialValue;
            }

            // A lone "." is not recorded, so Leave can still fall back to the previous value.
            if (txtInitialValue.Text != "" && txtInitialValue.Text != ".")
            {
                TempTxtInitialValue = txtInitialValue.Text;
            }

            // The StartsWith guard keeps "." and ".5" away from this parse; a lone "." would throw
            // FormatException. Typing "5" gives ".1", while "1" is kept because it is not above 1.
            if (!txtInitialValue.Text.StartsWith(".") && txtInitialValue.Text != "" && double.Parse(txtInitialValue.Text) > 1)
            {
                txtInitialValue.Text = ".1";
            }

            // A leading zero followed by more digits, such as "05", is cut back to "0".
            if (txtInitialValue.Text.StartsWith("0")&&!txtInitialValue.Text.StartsWith("0."))
            {
                txtInitialValue.Text = "0";
            }
        }

        /// <summary>
        /// Keeps the max value in the "0.1…" range or in a ".x" form; Leave treats "0." as
        /// unfinished.
        /// </summary>
        private void txtMaxValue_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == "0.0")
            {             
                (sender as TextBox).Text = "0.";
            }

            if (txtMaxValue.Text != "" && txtMaxValue.Text.Contains(".") && txtMaxValue.Text.Split(new char[] { '.' })[1].Length > 3)
            {
                txtMaxValue.Text = TempTxtMaxValue;
            }

            if (txtMaxValue.Text != "" && txtMaxValue.Text != ".") 
            {
                TempTxtMaxValue = txtMaxValue.Text;
            }

            // "3" becomes "0.1", and the nested run leaves "0.1" as it is.
            if (!txtMaxValue.Text.StartsWith(".") && txtMaxValue.Text != "" && double.Parse(txtMaxValue.Text) > 1)
            {
                txtMaxValue.Text = "0.1";
            }

            // Any other "0.d" entry, such as "0.2", drops back to "0.", while "0.15" is kept.
            if (txtMaxValue.Text.StartsWith("0.") && !txtMaxValue.Text.StartsWith("0.1"))
            {
                txtMaxValue.Text = "0.";
            }
        }

        /// <summary>
        /// Same revert-and-record steps as the other boxes, with 0.2 as the replacement for
        /// anything above 1.
        /// </summary>
        private void txtAccelerationFactor_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == "2.0")
            {              
                (sender as TextBox).Text = "2.";
            }

            if (txtAccelerationFactor.Text != "" && txtAccelerationFactor.Text.Contains(".") && txtAccelerationFactor.Text.Split(new char[] { '.' })[1].Length > 3)
            {
                txtAccelerationFactor.Text = TempTxtAccelerationFactor;
            }

            if (txtAccelerationFactor.Text != "" && txtAccelerationFactor.Text != ".")
            {
                TempTxtAccelerationFactor = txtAccelerationFactor.Text;
            }

            // "2" or "1.5" becomes "0.2"; "1" stays because it is not above 1.
            if (!txtAccelerationFactor.Text.StartsWith(".") && txtAccelerationFactor.Text != "" && double.Parse(txtAccelerationFactor.Text) > 1)
            {
                txtAccelerationFactor.Text = "0.2";
            }

            if (txtAccelerationFactor.Text.StartsWith("2.") && !txtAccelerationFactor.Text.StartsWith("2.0"))
            {
                txtAccelerationFactor.Text = "2.";
            }
        }

        /// <summary>
        /// Setting Handled drops the character. Control characters such as Backspace still pass, so
        /// deletion works.
        /// </summary>
        private void txtInitialValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1) && ((sender as TextBox).SelectedText != (sender as TextBox).Text)) 
            {
                // A second dot is allowed only when the whole text is selected, because typing
                // then replaces it: a fully selected "1.5" followed by "." leaves ".".
                e.Handled = true;
            }            
            
        }

        /// <summary>
        /// Same keystroke rules as the initial value box.
        /// </summary>
        private void txtMaxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1) && ((sender as TextBox).SelectedText != (sender as TextBox).Text)) 
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same keystroke rules as the initial value box.
        /// </summary>
        private void txtAccelerationFactor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1) && ((sender as TextBox).SelectedText != (sender as TextBox).Text)) 
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Public access to the recorded text. It is null until the first acceptable text is typed
        /// or loaded.
        /// </summary>
        public string TempTxtAccelerationFactor
        {
            get
            {
                return tempTxtAccelerationFactor;
            }
            set
            {
                tempTxtAccelerationFactor = value;
            }
        }

        public string TempTxtMaxValue
        {
            get
            {
                return tempTxtMaxValue;
            }
            set
            {
                tempTxtMaxValue = value;
            }
        }

        public string TempTxtInitialValue
        {
            get
            {
                return tempTxtInitialValue;
            }
            set
            {
                tempTxtInitialValue = value;
            }
        }

        private void txtInitialValue_Leave(object sender, EventArgs e)
        {
            // An empty field or a lone "." takes back the last recorded value. The "#.###" format
            // turns 0.5 into ".5" and zero into "0". If nothing was ever recorded, zero is used.
            if (txtInitialValue.Text == "" || txtInitialValue.Text == ".")
            { 
                double d = double.Parse(TempTxtInitialValue ?? "0");

                txtInitialValue.Text = d.ToString("#.###;-#.###;0");
            }
        }

        private void txtMaxValue_Leave(object sender, EventArgs e)
        {
            // This field treats "0." and "." as unfinished. "#.#" keeps one decimal, so 0.25
            // becomes ".3"; zero, or nothing ever recorded, gives "0".
            if (txtMaxValue.Text == "" || txtMaxValue.Text == "0." || txtMaxValue.Text == ".")
            { 
                double d = double.Parse(TempTxtMaxValue ?? "0");

                txtMaxValue.Text = d.ToString("#.#;-#.#;0");
            }
        }

        private void txtAccelerationFactor_Leave(object sender, EventArgs e)
        {
            // This field treats "2." and "." as unfinished and reformats the last recorded value with
            // up to three decimals, so the default 0.01 comes back as ".01"; zero, or nothing ever
            // recorded, gives "0".
            if (txtAccelerationFactor.Text == "" || txtAccelerationFactor.Text == "2." || txtAccelerationFactor.Text == ".")
            { 
                double d = double.Parse(TempTxtAccelerationFactor ?? "0");

                txtAccelerationFactor.Text = d.ToString("#.###;-#.###;0");
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components when disposing from code.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and places the child controls and wires the text boxes' Click, TextChanged,
        /// Leave and KeyPress handlers. The style and width lists are left empty here.
        /// </summary>
        private void InitializeComponent()
        {
            this.customGroupBox1 = new Penguin.Controls.CustomGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxSell = new CustomCheckbox();
            this.cbxBuy = new CustomCheckbox();
            this.cbSell = new System.Windows.Forms.ComboBox();
            this.cbBuy = new System.Windows.Forms.ComboBox();
            this.colorSell = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorBuy = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.txtAccelerationFactor = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtMaxValue = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtInitialValue = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.cbbSellLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbBuyLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.customGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.customGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.customGroupBox1.BorderSize = 1;
            this.customGroupBox1.Controls.Add(this.cbbSellLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbBuyLineWidth);
            this.customGroupBox1.Controls.Add(this.label3);
            this.customGroupBox1.Controls.Add(this.label3);
            this.customGroupBox1.Controls.Add(this.label2);
            this.customGroupBox1.Controls.Add(this.label1);
            this.customGroupBox1.Controls.Add(this.cbxSell);
            this.customGroupBox1.Controls.Add(this.cbxBuy);
            this.customGroupBox1.Controls.Add(this.cbSell);
            this.customGroupBox1.Controls.Add(this.cbBuy);
            this.customGroupBox1.Controls.Add(this.colorSell);
            this.customGroupBox1.Controls.Add(this.colorBuy);
            this.customGroupBox1.Controls.Add(this.txtAccelerationFactor);
            this.customGroupBox1.Controls.Add(this.txtMaxValue);
            this.customGroupBox1.Controls.Add(this.txtInitialValue);
            this.customGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customGroupBox1.ForeColor = System.Drawing.Color.White;
            this.customGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.Size = new System.Drawing.Size(420, 157);
            this.customGroupBox1.TabIndex = 7;
            this.customGroupBox1.TabStop = false;
            this.customGroupBox1.Text = "Parabolic";
            this.customGroupBox1.TextColor = System.Drawing.Color.White;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(53, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "Acceleration";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(53, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "MaxValue";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "Initial V.";
            // 
            // cbxSell
            // 
            this.cbxSell.AutoSize = true;
            this.cbxSell.ForeColor = System.Drawing.Color.White;
            this.cbxSell.Location = new System.Drawing.Point(37, 109);
            this.cbxSell.Name = "cbxSell";
            this.cbxSell.Size = new System.Drawing.Size(42, 16);
            this.cbxSell.TabIndex = 5;
            this.cbxSell.Text = "Sell";
            this.cbxSell.UseVisualStyleBackColor = true;
            // 
            // cbxBuy
            // 
            this.cbxBuy.AutoSize = true;
            this.cbxBuy.ForeColor = System.Drawing.Color.White;
            this.cbxBuy.Location = new System.Drawing.Point(37, 88);
            this.cbxBuy.Name = "cbxBuy";
            this.cbxBuy.Size = new System.Drawing.Size(42, 16);
            this.cbxBuy.TabIndex = 3;
            this.cbxBuy.Text = "Buy";
            this.cbxBuy.UseVisualStyleBackColor = true;
            // 
            // cbSell
            // 
            this.cbSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSell.FormattingEnabled = true;
            this.cbSell.Location = new System.Drawing.Point(250, 107);
            this.cbSell.Name = "cbSell";
            this.cbSell.Size = new System.Drawing.Size(83, 20);
            this.cbSell.TabIndex = 6;
            // 
            // cbBuy
            // 
            this.cbBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuy.FormattingEnabled = true;
            this.cbBuy.Location = new System.Drawing.Point(250, 86);
            this.cbBuy.Name = "cbBuy";
            this.cbBuy.Size = new System.Drawing.Size(83, 20);
            this.cbBuy.TabIndex = 4;
            // 
            // colorSell
            // 
            this.colorSell.BackColor = System.Drawing.Color.Black;
            this.colorSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorSell.Location = new System.Drawing.Point(226, 109);
            this.colorSell.Name = "colorSell";
            this.colorSell.Size = new System.Drawing.Size(18, 18);
            this.colorSell.TabIndex = 2;
            // 
            // colorBuy
            // 
            this.colorBuy.BackColor = System.Drawing.Color.Black;
            this.colorBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBuy.Location = new System.Drawing.Point(226, 87);
            this.colorBuy.Name = "colorBuy";
            this.colorBuy.Size = new System.Drawing.Size(18, 18);
            this.colorBuy.TabIndex = 2;
            // 
            // txtAccelerationFactor
            // 
            this.txtAccelerationFactor.Location = new System.Drawing.Point(140, 62);
            this.txtAccelerationFactor.Name = "txtAccelerationFactor";
            this.txtAccelerationFactor.Size = new System.Drawing.Size(82, 19);
            this.txtAccelerationFactor.TabIndex = 2;
            this.txtAccelerationFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAccelerationFactor.TextChanged += new System.EventHandler(this.txtAccelerationFactor_TextChanged);
            this.txtAccelerationFactor.Click += new System.EventHandler(this.txtAccelerationFactor_Click);
            this.txtAccelerationFactor.Leave += new System.EventHandler(this.txtAccelerationFactor_Leave);
            this.txtAccelerationFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAccelerationFactor_KeyPress);
            // 
            // txtMaxValue
            // 
            this.txtMaxValue.Location = new System.Drawing.Point(140, 40);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(82, 19);
            this.txtMaxValue.TabIndex = 1;
            this.txtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxValue.TextChanged += new System.EventHandler(this.txtMaxValue_TextChanged);
            this.txtMaxValue.Click += new System.EventHandler(this.txtMaxValue_Click);
            this.txtMaxValue.Leave += new System.EventHandler(this.txtMaxValue_Leave);
            this.txtMaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxValue_KeyPress);
            // 
            // txtInitialValue
            // 
            this.txtInitialValue.Location = new System.Drawing.Point(140, 18);
            this.txtInitialValue.Name = "txtInitialValue";
            this.txtInitialValue.Size = new System.Drawing.Size(82, 19);
            this.txtInitialValue.TabIndex = 0;
            this.txtInitialValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitialValue.TextChanged += new System.EventHandler(this.txtInitialValue_TextChanged);
            this.txtInitialValue.Click += new System.EventHandler(this.txtInitialValue_Click);
            this.txtInitialValue.Leave += new System.EventHandler(this.txtInitialValue_Leave);
            this.txtInitialValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInitialValue_KeyPress);
            // 
            // cbbSellLineWidth
            // 
            this.cbbSellLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbSellLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSellLineWidth.DropDownWidth = 83;
            this.cbbSellLineWidth.FormattingEnabled = true;
            this.cbbSellLineWidth.Location = new System.Drawing.Point(334, 107);
            this.cbbSellLineWidth.Name = "cbbSellLineWidth";
            this.cbbSellLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbSellLineWidth.TabIndex = 47;
            // 
            // cbbBuyLineWidth
            // 
            this.cbbBuyLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbBuyLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBuyLineWidth.DropDownWidth = 83;
            this.cbbBuyLineWidth.FormattingEnabled = true;
            this.cbbBuyLineWidth.Location = new System.Drawing.Point(334, 86);
            this.cbbBuyLineWidth.Name = "cbbBuyLineWidth";
            this.cbbBuyLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbBuyLineWidth.TabIndex = 47;
            // 
            // ChartParabolic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.customGroupBox1);
            this.Name = "ChartParabolic";
            this.Size = new System.Drawing.Size(420, 157);
            this.customGroupBox1.ResumeLayout(false);
            this.customGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
