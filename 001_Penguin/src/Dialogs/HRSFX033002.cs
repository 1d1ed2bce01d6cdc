/*
 * A tool window that edits the color, thickness and line type of one chart trend line. Setting
 * SelectedTrendLine or calling UpdateStyleBySelectedTrendLine loads the line's style into the
 * controls through the LineColor, LineThickness and LineType setters, which also record the values
 * as the last known ones. When the user changes a control, its handler compares it with the
 * recorded value and, only on a difference, records it and calls OnEditCompleted, which writes all
 * three values back to the trend line and fires an EventCentral event. A close that follows the
 * message caught in WndProc hides the window instead of closing it.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Controls;
using Penguin.Controls.HRSFX070000;
using Penguin.Languages;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Dialogs
{
    public partial class HRSFX033002 : MasterDialog
    {
        public delegate void EditCompletedHandler();

        private static object _lock = new object();
        /// <summary>
        /// Last values loaded into or reported by the controls; the change handlers compare against
        /// these so only real changes reach the trend line.
        /// </summary>
        private Color _oldColor = Color.White;
        private int _oldLineType;
        private int _oldThickness = 1;
        private ObjectBase _selectedTrendLine;

        /// <summary>
        /// Holds FormOwnerClosing except between the message seen in WndProc and the next
        /// OnFormClosing, which hides the window when it differs.
        /// </summary>
        private CloseReason m_CloseReasonCustom = CloseReason.FormOwnerClosing;

        /// <summary>
        /// True until the window becomes visible; OnVisibleChanged clears it and OnFormClosing sets
        /// it again.
        /// </summary>
        private bool _isClosed = true;

        public HRSFX033002()
        {
            InitializeComponent();
            Init();
            ((TextBox)thicknessNumbericUD.Controls[1]).TextChanged += HRSFX033002_TextChanged;
            AddEventHandler();
        }

        private void HRSFX033002_TextChanged(object sender, EventArgs e)
        {
            var tLineThickness = thicknessNumbericUD.Text;
            try
            {
                // int.Parse throws on non-numeric or overflowing text, and the catch restores the
                // text the same way; typing 0 with Value 3 puts "3" back.
                if (string.IsNullOrEmpty(tLineThickness) || int.Parse(tLineThickness) == 0)
                    thicknessNumbericUD.Text = thicknessNumbericUD.Value.ToString();
            }
            catch
            {
                thicknessNumbericUD.Text = thicknessNumbericUD.Value.ToString();
            }
        }

        public CloseReason CloseReasonCustom
        {
            get { return m_CloseReasonCustom; }
            set { m_CloseReasonCustom = value; }
        }

        public bool IsClosed
        {
            get => _isClosed;
            set => _isClosed = value;
        }

        public ObjectBase SelectedTrendLine
        {
            get => _selectedTrendLine;
            set
            {
                // A null line resets the controls directly while the handlers stay attached, so a
                // combo change here can reach OnEditCompleted, which then only fires the event.
                _selectedTrendLine = value;
                if (_selectedTrendLine != null)
                {
                    LineColor = _selectedTrendLine.Color;
                    LineThickness = _selectedTrendLine.LineThickness;
                    LineType = _selectedTrendLine.LineType;
                }
                else
                {
                    colorPanel.BackColor = Color.White;
                    lineTypeComboBox.SelectedIndex = 0;
                    thicknessNumbericUD.Value = 1;
                }
            }
        }

        public Color LineColor
        {
            get => colorPanel.BackColor;
            // Chained assignment puts the same color in the panel and in _oldColor, so a later
            // click compares against it.
            set => colorPanel.BackColor = _oldColor = value;
        }

        public int LineThickness
        {
            get => _oldThickness;
            set
            {
                // Handlers are detached so this programmatic write is not taken as a user edit; an
                // out-of-range value such as 15 becomes 1.
                RemoveEventHandler();
                if (value > -1 && value < 11)
                    thicknessNumbericUD.Value = value;
                else
                    thicknessNumbericUD.Value = 1;
                // Read back from the control so the recorded thickness matches what the control
                // holds.
                _oldThickness = (int)thicknessNumbericUD.Value;
                AddEventHandler();
            }
        }

        public int LineType
        {
            get => _oldLineType;
            set
            {
                RemoveEventHandler();
                try
                {
                    // Indexes 0 to 2 match the three items added in Init; any other value selects
                    // item 0. The empty catch leaves _oldLineType unchanged, and handlers are
                    // reattached either way.
                    if (value > -1 && value < 3)
                        lineTypeComboBox.SelectedIndex = value;
                    else
                        lineTypeComboBox.SelectedIndex = 0;
                    _oldLineType = lineTypeComboBox.SelectedIndex;
                }
                catch
                {
                }
                AddEventHandler();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                // Setting TopMost on and then off brings the window to the front without keeping
                // it topmost.
                TopMost = true;
                _isClosed = false;
                TopMost = false;
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Clears the trend line before resetting the controls, so edits raised by the reset do
            // not touch it.
            _isClosed = true;
            _selectedTrendLine = null;
            colorPanel.BackColor = Color.White;
            lineTypeComboBox.SelectedIndex = 0;
            thicknessNumbericUD.Value = 1;
            // When the message in WndProc came first, the close is canceled, the owner detached
            // and the window hidden, and the flag reset so the next close proceeds normally.
            if (CloseReasonCustom != CloseReason.FormOwnerClosing)
            {
                e.Cancel = true;
                Owner = null;
                Visible = false;
                CloseReasonCustom = CloseReason.FormOwnerClosing;
                base.OnFormClosing(e);
            }
            EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, 11));
        }

        private void HRSFX033002_Load(object sender, EventArgs e)
        {
        }

        private void thicknessNumbericUD_ValueChanged(object sender, EventArgs e)
        {
            if ((int)thicknessNumbericUD.Value != _oldThickness)
            {
                _oldThickness = (int)thicknessNumbericUD.Value;
                OnEditCompleted();
            }
        }

        private void lineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; that case is ignored.
            if (lineTypeComboBox.SelectedIndex < 0) return;
            var index = lineTypeComboBox.SelectedIndex;
            if (index != _oldLineType)
            {
                _oldLineType = index;
                OnEditCompleted();
            }
        }

        private void colorPanel_Click(object sender, EventArgs e)
        {
            // Only a panel color that differs from the recorded one counts as an edit.
            if (colorPanel.BackColor != _oldColor)
            {
                _oldColor = colorPanel.BackColor;
                OnEditCompleted();
            }
        }

        private void Init()
        {
            var rm = new ResourceManager(typeof(HRSFX033000));
            Text = rm.GetString("HRSFX033002_Title", _culInfo);
            colorLabel.Text = rm.GetString("HRSFX033002_ColorLabel", _culInfo);
            thicknessLabel.Text = rm.GetString("HRSFX033002_ThicknessLabel", _culInfo);
            lineTypeLabel.Text = rm.GetString("HRSFX033002_LineTypeLabel", _culInfo);
            rm = new ResourceManager(typeof(HRSFX032002));
            // Item order gives solid 0, dash 1, pointer 2; these indexes are the LineType values
            // stored on the trend line.
            lineTypeComboBox.Items.AddRange(new[]
            {
                rm.GetString("HRSFX032002_Solid", _culInfo), rm.GetString("HRSFX032002_Dash", _culInfo),
                rm.GetString("HRSFX032002_Pointer", _culInfo)
            });
            lineTypeComboBox.SelectedIndex = 0;
            BackColor = ThemeManager.GetInstance().BackColor;
            customGroupBox.BorderColor = ThemeManager.GetInstance().BorderColor;
            customGroupBox.TextColor = customGroupBox.ForeColor = ThemeManager.GetInstance().ForeColor;
            customGroupBox.Font = ThemeManager.GetInstance().Font;
            colorPanel.BackColor = Color.White;
        }

        /// <summary>
        /// Reloads the controls from the current trend line without replacing it, for when its
        /// style changed elsewhere.
        /// </summary>
        public void UpdateStyleBySelectedTrendLine()
        {
            if (_selectedTrendLine != null)
            {
                LineColor = _selectedTrendLine.Color;
                LineThickness = _selectedTrendLine.LineThickness;
                LineType = _selectedTrendLine.LineType;
            }
        }

        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            if (enable)
                HRSFX33002_ToolTip.Active = true;
            else
                HRSFX33002_ToolTip.Active = false;
        }

        private void AddEventHandler()
        {
            // Add and remove calls must stay paired; adding twice would run each handler twice per
            // change.
            thicknessNumbericUD.ValueChanged += thicknessNumbericUD_ValueChanged;
            lineTypeComboBox.SelectedIndexChanged += lineTypeComboBox_SelectedIndexChanged;
        }

        private void RemoveEventHandler()
        {
            thicknessNumbericUD.ValueChanged -= thicknessNumbericUD_ValueChanged;
            lineTypeComboBox.SelectedIndexChanged -= lineTypeComboBox_SelectedIndexChanged;
        }

        private void OnEditCompleted()
        {
            // Writes all three recorded values, not just the one that changed.
            if (_selectedTrendLine != null)
            {
                _selectedTrendLine.Color = _oldColor;
                _selectedTrendLine.LineThickness = _oldThickness;
                _selectedTrendLine.LineType = _oldLineType;
            }
            EventCentral.GetInstance().FireEvent(null, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, 11));
        }

        protected override void WndProc(ref Message m)
        {
            // Marks the next OnFormClosing as one that hides the window rather than closing it.
            if (m.Msg == 0xA1 && (int)m.WParam == 20)
                CloseReasonCustom = CloseReason.None;
            base.WndProc(ref m);
        }
    }
}
