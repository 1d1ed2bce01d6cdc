using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Eight preset swatches sit in two rows of four, plus one larger swatch that holds the current
    /// choice. No change event is raised, so callers read SelectedColor.
    /// </summary>
    public class ColorPanel : ControlBase
    {                
        private const int panelHeight = 11;
        private const int panelWidth = 12;
        private int numOfHeight;
        private int numOfWidth;
        private const int maxNumOfWidth = 4;
        private const string CHOSEDPANEL = "chosedColor";
        private List<Color> colors;
        private List<Panel> panels;
        private Panel panelWhite = new Panel();
        private Panel panelYellow = new Panel();
        private Panel panelGreen = new Panel();
        private Panel panelOrange = new Panel();
        private Panel panelViolet = new Panel();
        private Panel panelGray = new Panel();
        private Panel panelCyan = new Panel();
        private Panel panelPink = new Panel();
        private Panel panelChosed = new Panel();
        private Color selectedColor;
        /// <summary>
        /// Names go to panels by list position, not by field name. Only CHOSEDPANEL is tested on
        /// click, so it must stay in ninth place.
        /// </summary>
        private string[] colorNames = { "white", "yellow", "green", "orange", "violet", "gray", "cyan", "pink", CHOSEDPANEL };

        public ColorPanel() {
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // init adds the child panels after the designer setup has sized this control.
            init();
        }

        /// <summary>
        /// Only eight colors are loaded, so the loop never reaches panels[8]. The chosen swatch
        /// keeps the current selection.
        /// </summary>
        public void UpdateColorPalletFromSetting() {
            colors.Clear();
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor1);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor2);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor3);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor4);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor5);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor6);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor7);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor8);

            for (int i = 0; i < colors.Count; i++) {                                
                panels[i].BackColor = colors[i];
            }
        }

        private void init() {
            colors = new List<Color>();
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor1);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor2);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor3);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor4);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor5);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor6);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor7);
            colors.Add(TrendlineToolDisplaySetting.Instance().PalletColor8);
            panels = new List<Panel>();
            panels.Add(panelWhite);
            panels.Add(panelOrange);
            panels.Add(panelYellow);
            panels.Add(panelGreen);
            panels.Add(panelCyan);
            panels.Add(panelViolet);
            panels.Add(panelPink);
            panels.Add(panelGray);
            panels.Add(panelChosed);

            // Columns step by panelHeight (11) while panels are 12 wide, so neighbouring borders
            // overlap by one pixel. For example, index 3 sits at x=33 and ends at 45. The second
            // row at y=10 overlaps the 11-high top row the same way.
            for (int i = 0; i < panels.Count; i++) {
                // The top row fills first. numOfWidth then stays at 4 and is reused below as the
                // large swatch's column.
                if (numOfWidth < maxNumOfWidth) {                    
                    panels[i].Location = new Point(numOfWidth * panelHeight, 0);
                    // colors must hold at least eight entries. The ninth panel never reads colors,
                    // so it needs no ninth entry.
                    panels[i].BackColor = colors[i];
                    panels[i].Margin = new Padding(0, 0, 0, 0);
                    panels[i].Size = new Size(panelWidth, panelHeight);
                    panels[i].BorderStyle = BorderStyle.FixedSingle;
                    panels[i].Click += new EventHandler(ColorPanel_Click);
                    panels[i].Name = colorNames[i];
                    this.Controls.Add(panels[i]);
                    numOfWidth++;
                }else if(numOfHeight < maxNumOfWidth){                                     
                    panels[i].Location = new Point(numOfHeight * panelHeight, 10);
                    panels[i].BackColor = colors[i];
                    panels[i].Size = new Size(panelWidth, panelHeight);
                    panels[i].BorderStyle = BorderStyle.FixedSingle;
                    panels[i].Click += new EventHandler(ColorPanel_Click);
                    panels[i].Name = colorNames[i];
                    this.Controls.Add(panels[i]);                    
                    numOfHeight++;
                }else{
                    // Only the ninth panel reaches this branch. It sits at x = 4 * 11 = 44 and is
                    // 28x20, spanning both rows. It starts white and seeds selectedColor.
                    panels[i].Location = new Point(numOfWidth * panelHeight, 0);
                    panels[i].Size = new Size(28, 20);
                    panels[i].BackColor = Color.FromArgb(255, 255, 255);
                    panels[i].BorderStyle = BorderStyle.FixedSingle;
                    panels[i].Name = colorNames[i];
                    this.Controls.Add(panels[i]);
                    panels[i].Click += new EventHandler(ColorPanel_Click);
                    selectedColor = panels[i].BackColor;
                }
            }
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                // The field and the swatch are always set together so they stay in step.
                selectedColor = value;
                panelChosed.BackColor = value;
            }
        }
        
        void ColorPanel_Click(object sender, EventArgs e) {            
            Panel panelClicked = (Panel)sender;            
            if (panelClicked.Name == CHOSEDPANEL) {
                PColorDialog colorDialog = new PColorDialog();
                // The control must be hosted on a MasterForm. The direct cast throws otherwise,
                // and a null ParentForm fails on Location.
                Point newpoint = CommonUtility.GetDialogLocation((MasterForm)ParentForm, new Rectangle(this.ParentForm.Location, new Size(226, 328)), true);                
                // Cancelling the dialog leaves the selection unchanged.
                if (colorDialog.ShowOnTopDialog(newpoint) == DialogResult.OK) {                    
                    selectedColor = colorDialog.Color;
                    panelChosed.BackColor = colorDialog.Color;
                }
            }else {                
                panelChosed.BackColor = panelClicked.BackColor;
                selectedColor = panelClicked.BackColor;               
            }
                                            
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it may be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer  components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColorPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "ColorPanel";
            this.Size = new System.Drawing.Size(119, 53);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
