/*
 * Releases this dialog's resources and builds its designer layout. DisposeObjects disposes every
 * chart field, clears the settings arrays and tree-node fields, and sets every flagn field back to
 * true. Dispose(bool) frees only the designer's components container and then hands off to the
 * base class; it never calls DisposeObjects, so the charts are released only if something calls
 * DisposeObjects separately. InitializeComponent creates the panels, the TreeViewRadioBox with its
 * image list, the four PCButton buttons and two tooltips. It also wires their event handlers and
 * makes button1 the accept button and button2 the cancel button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Penguin.Dialogs;
using Penguin.Forms;

namespace Penguin.Forms
{
    // ------------------------------------------------------------> 追加開始(2014/02/08)
    public partial class HRSFX032002 : Penguin.Dialogs.MasterDialog
    {
        /// <summary>
        /// Runs in three fixed stages: dispose the charts, drop the object references, then reset
        /// the flags. Nothing is null-checked, so every chart field must be non-null when this
        /// runs. The first null chart throws, and the charts after it, the reference clearing and
        /// the flag reset are all skipped. The method can't safely run twice unless the charts
        /// tolerate a second Dispose.
        /// </summary>
        private void DisposeObjects()
        {
            // Twelve chart families are disposed here, each as eight numbered instances (the
            // unsuffixed field is instance 1), for 96 calls grouped family by family. A new
            // numbered family needs eight lines here and eight matching flag lines in the flag
            // block below.
            chartDMI.Dispose();
            chartDMI2.Dispose();
            chartDMI3.Dispose();
            chartDMI4.Dispose();
            chartDMI5.Dispose();
            chartDMI6.Dispose();
            chartDMI7.Dispose();
            chartDMI8.Dispose();
            chartHeikinAshi.Dispose();
            chartHeikinAshi2.Dispose();
            chartHeikinAshi3.Dispose();
            chartHeikinAshi4.Dispose();
            chartHeikinAshi5.Dispose();
            chartHeikinAshi6.Dispose();
            chartHeikinAshi7.Dispose();
            chartHeikinAshi8.Dispose();
            chartMACD.Dispose();
            chartMACD2.Dispose();
            chartMACD3.Dispose();
            chartMACD4.Dispose();
            chartMACD5.Dispose();
            chartMACD6.Dispose();
            chartMACD7.Dispose();
            chartMACD8.Dispose();
            chartPsychological.Dispose();
            chartPsychological2.Dispose();
            chartPsychological3.Dispose();
            chartPsychological4.Dispose();
            chartPsychological5.Dispose();
            chartPsychological6.Dispose();
            chartPsychological7.Dispose();
            chartPsychological8.Dispose();
            chartRateOfDeviation.Dispose();
            chartRateOfDeviation2.Dispose();
            chartRateOfDeviation3.Dispose();
            chartRateOfDeviation4.Dispose();
            chartRateOfDeviation5.Dispose();
            chartRateOfDeviation6.Dispose();
            chartRateOfDeviation7.Dispose();
            chartRateOfDeviation8.Dispose();
            chartRCI.Dispose();
            chartRCI2.Dispose();
            chartRCI3.Dispose();
            chartRCI4.Dispose();
            chartRCI5.Dispose();
            chartRCI6.Dispose();
            chartRCI7.Dispose();
            chartRCI8.Dispose();
            chartROC.Dispose();
            chartROC2.Dispose();
            chartROC3.Dispose();
            chartROC4.Dispose();
            chartROC5.Dispose();
            chartROC6.Dispose();
            chartROC7.Dispose();
            chartROC8.Dispose();
            chartRelativeStrengthIndex.Dispose();
            chartRelativeStrengthIndex2.Dispose();
            chartRelativeStrengthIndex3.Dispose();
            chartRelativeStrengthIndex4.Dispose();
            chartRelativeStrengthIndex5.Dispose();
            chartRelativeStrengthIndex6.Dispose();
            chartRelativeStrengthIndex7.Dispose();
            chartRelativeStrengthIndex8.Dispose();
            chartRVI.Dispose();
            chartRVI2.Dispose();
            chartRVI3.Dispose();
            chartRVI4.Dispose();
            chartRVI5.Dispose();
            chartRVI6.Dispose();
            chartRVI7.Dispose();
            chartRVI8.Dispose();
            chartStochastic.Dispose();
            chartStochastic2.Dispose();
            chartStochastic3.Dispose();
            chartStochastic4.Dispose();
            chartStochastic5.Dispose();
            chartStochastic6.Dispose();
            chartStochastic7.Dispose();
            chartStochastic8.Dispose();
            chartUltimateOscillator.Dispose();
            chartUltimateOscillator2.Dispose();
            chartUltimateOscillator3.Dispose();
            chartUltimateOscillator4.Dispose();
            chartUltimateOscillator5.Dispose();
            chartUltimateOscillator6.Dispose();
            chartUltimateOscillator7.Dispose();
            chartUltimateOscillator8.Dispose();
            chartWilliam.Dispose();
            chartWilliam2.Dispose();
            chartWilliam3.Dispose();
            chartWilliam4.Dispose();
            chartWilliam5.Dispose();
            chartWilliam6.Dispose();
            chartWilliam7.Dispose();
            chartWilliam8.Dispose();
            // Ten single-instance charts follow, each disposed once with no numbered copies. Ten
            // single flags (flagnSimple to flagnHLBand) are also reset at the start of the flag
            // block, so an addition here usually needs a matching flag line there.
            chartStdSettingExp.Dispose();  //----------> Add (2015/09/22)
            chartStdSettingSimple.Dispose();  //----------> Add (2016/01/18)
            chartEvelope.Dispose();  //----------> Add (2016/01/18)
            chartParabolic.Dispose();   //----------> Add (2016/01/18)
            chartBollingerBands.Dispose(); //----------> Add (2016/01/18)
            chartIchimokuKinkohyo.Dispose(); //----------> Add (2016/01/18)
            chartStdGMMA.Dispose();  //----------> Add (2018/05/17)
            chartSpanModel.Dispose();  //----------> Add (2018/05/17)
            chartSuperBollingerBands.Dispose();  //----------> Add (2018/05/17)
            chartHLBand.Dispose();  //----------> Add (2018/09/26)
            // Setting these fields to null only drops this object's references and disposes
            // nothing. Any control or collection that still holds the same arrays or nodes keeps
            // them alive.
            arrayObjSetting = null;
            arrayEventSetting = null;
            // The root node and the standard group with its ten child nodes are cleared first.
            // Each technical group after it clears its group node and then its children.
            nodeRoot = null;
            nodeGroupStandard = null;
            node1_gStandard = null;
            node2_gStandard = null;
            node3_gStandard = null;
            node4_gStandard = null;
            node5_gStandard = null;
            node6_gStandard = null;
            node7_gStandard = null;
            node8_gStandard = null;
            node9_gStandard = null;
            node10_gStandard = null;
            // Technical groups 1 to 4 each clear thirteen children, node1 to node13.
            nodeGroupTechnical1 = null;
            node1_gTechnical1 = null;
            node2_gTechnical1 = null;
            node3_gTechnical1 = null;
            node4_gTechnical1 = null;
            node5_gTechnical1 = null;
            node6_gTechnical1 = null;
            node7_gTechnical1 = null;
            node8_gTechnical1 = null;
            node9_gTechnical1 = null;
            node10_gTechnical1 = null;
            node11_gTechnical1 = null;
            node12_gTechnical1 = null;
            node13_gTechnical1 = null;
            nodeGroupTechnical2 = null;
            node1_gTechnical2 = null;
            node2_gTechnical2 = null;
            node3_gTechnical2 = null;
            node4_gTechnical2 = null;
            node5_gTechnical2 = null;
            node6_gTechnical2 = null;
            node7_gTechnical2 = null;
            node8_gTechnical2 = null;
            node9_gTechnical2 = null;
            node10_gTechnical2 = null;
            node11_gTechnical2 = null;
            node12_gTechnical2 = null;
            node13_gTechnical2 = null;
            nodeGroupTechnical3 = null;
            node1_gTechnical3 = null;
            node2_gTechnical3 = null;
            node3_gTechnical3 = null;
            node4_gTechnical3 = null;
            node5_gTechnical3 = null;
            node6_gTechnical3 = null;
            node7_gTechnical3 = null;
            node8_gTechnical3 = null;
            node9_gTechnical3 = null;
            node10_gTechnical3 = null;
            node11_gTechnical3 = null;
            node12_gTechnical3 = null;
            node13_gTechnical3 = null;
            nodeGroupTechnical4 = null;
            node1_gTechnical4 = null;
            node2_gTechnical4 = null;
            node3_gTechnical4 = null;
            node4_gTechnical4 = null;
            node5_gTechnical4 = null;
            node6_gTechnical4 = null;
            node7_gTechnical4 = null;
            node8_gTechnical4 = null;
            node9_gTechnical4 = null;
            node10_gTechnical4 = null;
            node11_gTechnical4 = null;
            node12_gTechnical4 = null;
            node13_gTechnical4 = null;
            nodeGroupTechnical5 = null;
            node1_gTechnical5 = null;
            node2_gTechnical5 = null;
            node3_gTechnical5 = null;
            node4_gTechnical5 = null;
            node5_gTechnical5 = null;
            node6_gTechnical5 = null;
            node7_gTechnical5 = null;
            node8_gTechnical5 = null;
            node9_gTechnical5 = null;
            node10_gTechnical5 = null;
            node11_gTechnical5 = null;
            node12_gTechnical5 = null;
            // Technical groups 5 and 6 clear node1 to node12 and then node15, with no node13 field
            // cleared; the names are kept exactly as the fields are declared.
            node15_gTechnical5 = null;
            nodeGroupTechnical6 = null;
            node1_gTechnical6 = null;
            node2_gTechnical6 = null;
            node3_gTechnical6 = null;
            node4_gTechnical6 = null;
            node5_gTechnical6 = null;
            node6_gTechnical6 = null;
            node7_gTechnical6 = null;
            node8_gTechnical6 = null;
            node9_gTechnical6 = null;
            node10_gTechnical6 = null;
            node11_gTechnical6 = null;
            node12_gTechnical6 = null;
            node15_gTechnical6 = null;
            nodeGroupTechnical7 = null;
            node1_gTechnical7 = null;
            node2_gTechnical7 = null;
            node3_gTechnical7 = null;
            node4_gTechnical7 = null;
            node5_gTechnical7 = null;
            node6_gTechnical7 = null;
            node7_gTechnical7 = null;
            node8_gTechnical7 = null;
            node9_gTechnical7 = null;
            node10_gTechnical7 = null;
            node11_gTechnical7 = null;
            node12_gTechnical7 = null;
            // Technical groups 7 and 8 end with node17 instead of node13 or node15, so each
            // group's last field has to be checked by name when nodes are added or renamed.
            node17_gTechnical7 = null;
            nodeGroupTechnical8 = null;
            node1_gTechnical8 = null;
            node2_gTechnical8 = null;
            node3_gTechnical8 = null;
            node4_gTechnical8 = null;
            node5_gTechnical8 = null;
            node6_gTechnical8 = null;
            node7_gTechnical8 = null;
            node8_gTechnical8 = null;
            node9_gTechnical8 = null;
            node10_gTechnical8 = null;
            node11_gTechnical8 = null;
            node12_gTechnical8 = null;
            node17_gTechnical8 = null;
            // Every flag is set back to true, so whatever the dialog set while it was open, code
            // that reads these fields afterwards sees true for each one. These ten flags belong to
            // the single-instance entries.
            flagnSimple = true;
            flagnExponentiation = true;
            flagnIchimokuKinkohyo = true;
            flagnBollingerBands = true;
            flagnParabolic = true;
            flagnChartEnvelope = true;
            flagnGMMA = true;
            flagnSpanModel = true;
            flagnSuperBollinger = true;
            flagnHLBand = true;
            // The 96 numbered flags are ordered by instance number rather than by family: all
            // twelve instance-1 flags first, then all instance-2 flags, and so on up to 8. This is
            // the reverse of the chart block's family-first order. A new family therefore needs
            // one line in each of these eight blocks.
            flagnStochastic = true;
            flagnRSI = true;
            flagnRateOfDeviation = true;
            flagnPsychologicalLine = true;
            flagnDMI = true;
            flagnRCI = true;
            flagnROC = true;
            flagnMACD = true;
            flagnWilliams = true;
            flagnUltimateOscillator = true;
            flagnHeikinAshi = true;
            flagnRVI = true;
            // This is the instance-2 block, in the same family order as the block above. Blocks 3
            // to 8 repeat this order.
            flagnStochastic2 = true;
            flagnRSI2 = true;
            flagnRateOfDeviation2 = true;
            flagnPsychologicalLine2 = true;
            flagnDMI2 = true;
            flagnRCI2 = true;
            flagnROC2 = true;
            flagnMACD2 = true;
            flagnWilliams2 = true;
            flagnUltimateOscillator2 = true;
            flagnHeikinAshi2 = true;
            flagnRVI2 = true;
            flagnStochastic3 = true;
            flagnRSI3 = true;
            flagnRateOfDeviation3 = true;
            flagnPsychologicalLine3 = true;
            flagnDMI3 = true;
            flagnRCI3 = true;
            flagnROC3 = true;
            flagnMACD3 = true;
            flagnWilliams3 = true;
            flagnUltimateOscillator3 = true;
            flagnHeikinAshi3 = true;
            flagnRVI3 = true;
            flagnStochastic4 = true;
            flagnRSI4 = true;
            flagnRateOfDeviation4 = true;
            flagnPsychologicalLine4 = true;
            flagnDMI4 = true;
            flagnRCI4 = true;
            flagnROC4 = true;
            flagnMACD4 = true;
            flagnWilliams4 = true;
            flagnUltimateOscillator4 = true;
            flagnHeikinAshi4 = true;
            flagnRVI4 = true;
            flagnStochastic5 = true;
            flagnRSI5 = true;
            flagnRateOfDeviation5 = true;
            flagnPsychologicalLine5 = true;
            flagnDMI5 = true;
            flagnRCI5 = true;
            flagnROC5 = true;
            flagnMACD5 = true;
            flagnWilliams5 = true;
            flagnUltimateOscillator5 = true;
            flagnHeikinAshi5 = true;
            flagnRVI5 = true;
            flagnStochastic6 = true;
            flagnRSI6 = true;
            flagnRateOfDeviation6 = true;
            flagnPsychologicalLine6 = true;
            flagnDMI6 = true;
            flagnRCI6 = true;
            flagnROC6 = true;
            flagnMACD6 = true;
            flagnWilliams6 = true;
            flagnUltimateOscillator6 = true;
            flagnHeikinAshi6 = true;
            flagnRVI6 = true;
            flagnStochastic7 = true;
            flagnRSI7 = true;
            flagnRateOfDeviation7 = true;
            flagnPsychologicalLine7 = true;
            flagnDMI7 = true;
            flagnRCI7 = true;
            flagnROC7 = true;
            flagnMACD7 = true;
            flagnWilliams7 = true;
            flagnUltimateOscillator7 = true;
            flagnHeikinAshi7 = true;
            flagnRVI7 = true;
            // The last block holds the instance-8 flags. After this line every flag field cleared
            // by this method is true.
            flagnStochastic8 = true;
            flagnRSI8 = true;
            flagnRateOfDeviation8 = true;
            flagnPsychologicalLine8 = true;
            flagnDMI8 = true;
            flagnRCI8 = true;
            flagnROC8 = true;
            flagnMACD8 = true;
            flagnWilliams8 = true;
            flagnUltimateOscillator8 = true;
            flagnHeikinAshi8 = true;
            flagnRVI8 = true;

        }
        // ------------------------------------------------------------> 追加終了(2014/02/08)

        #region Dispose 呼出
        protected override void Dispose(bool disposing)
        {
            // disposing is true only when the call comes from an explicit Dispose, not from
            // finalization, so only then is it correct to touch other managed objects. components
            // stays null if InitializeComponent never ran, and the null check skips it in that
            // case.
            if (disposing && (components != null))
            {
                // The container owns imageList1, toolTip1 and tipOnDisable, because
                // InitializeComponent created them with this.components. Disposing the container
                // releases all three.
                components.Dispose();
            }
            // This always runs, whether or not disposing is true, so the base class can release
            // its own state. Disposing a Control also disposes the child controls in its Controls
            // collection. That covers the panels, tree view and buttons added in
            // InitializeComponent, but none of the chart fields.
            base.Dispose(disposing);
        }
        #endregion

        #region 自動生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX032002));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkHideTechCharts = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblRootNode = new System.Windows.Forms.Label();
            this.treeViewRadioBox1 = new Penguin.Controls.TreeViewRadioBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.button4 = new Penguin.Controls.Components.PCButton();
            this.button1 = new Penguin.Controls.Components.PCButton();
            this.button2 = new Penguin.Controls.Components.PCButton();
            this.button3 = new Penguin.Controls.Components.PCButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);

            // ------------------------------------------------------------> 追加開始(2014/02/08)
            this.tipOnDisable = new System.Windows.Forms.ToolTip(this.components);
            // ------------------------------------------------------------> 追加終了(2014/02/08)

            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.chkHideTechCharts);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.treeViewRadioBox1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.button4);
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // chkHideTechCharts
            // 
            resources.ApplyResources(this.chkHideTechCharts, "chkHideTechCharts");
            this.chkHideTechCharts.Name = "chkHideTechCharts";
            this.chkHideTechCharts.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.lblRootNode);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblRootNode
            // 
            resources.ApplyResources(this.lblRootNode, "lblRootNode");
            this.lblRootNode.Name = "lblRootNode";
            // 
            // treeViewRadioBox1
            // 
            this.treeViewRadioBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeViewRadioBox1, "treeViewRadioBox1");
            this.treeViewRadioBox1.ImageList = this.imageList1;
            this.treeViewRadioBox1.Name = "treeViewRadioBox1";
            this.treeViewRadioBox1.SelectedNode = null;
            this.treeViewRadioBox1.ShowLines = false;
            this.treeViewRadioBox1.ShowPlusMinus = false;
            this.treeViewRadioBox1.ShowRootLines = false;
            this.treeViewRadioBox1.ItemChecked += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRadioBox1_ItemChecked);
            this.treeViewRadioBox1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewRadioBox1_BeforeCollapse);
            this.treeViewRadioBox1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewRadioBox1_BeforeExpand);
            this.treeViewRadioBox1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRadioBox1_AfterSelect);
            this.treeViewRadioBox1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRadioBox1_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_flag_on.bmp");
            this.imageList1.Images.SetKeyName(1, "icon_flag_off.bmp");
            this.imageList1.Images.SetKeyName(2, "icon_flag_grey.bmp");
            this.imageList1.Images.SetKeyName(3, "icon_group.bmp");
            this.imageList1.Images.SetKeyName(4, "icon_folder.bmp");
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.ReadOnly = false;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.ReadOnly = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.ReadOnly = false;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.ReadOnly = false;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // HRSFX032002
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button2;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(644, 430);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "HRSFX032002";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HRSFX032002_FormClosed);
            this.Load += new System.EventHandler(this.HRSFX032002_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
