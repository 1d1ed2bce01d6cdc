namespace Penguin.Forms
{
    public partial class HRSFX032002 : Dialogs.MasterDialog
    {
        private void LoadTreeNodes()
        {
            this.treeViewRadioBox1.Nodes.Clear();
            this.treeViewRadioBox1.BeginUpdate();
            // 根节点
            this.nodeRoot = new Controls.TreeNodeGroup(this.resourceManager.GetString(js.bta(120346), this._culInfo), 800, 800);
            this.nodeRoot.Name = js.bta(120560);
            this.treeViewRadioBox1.Nodes.Add(this.nodeRoot);
            // 标准函组
            this.nodeGroupStandard = new Controls.TreeNodeGroup(this.resourceManager.GetString(js.bta(120569), this._culInfo), 800, 800);
            this.nodeGroupStandard.Name = js.bta(120575);
            this.nodeRoot.Nodes.Add(this.nodeGroupStandard);


            // 标准函-历史数据
            this.node1_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120553), this._culInfo));
            this.node1_gStandard.Name = js.bta(120528);
            this.nodeGroupStandard.Nodes.Add(this.node1_gStandard);

            // 标准函-极值
            this.node2_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120536), this._culInfo));
            this.node2_gStandard.Name = js.bta(120519);
            this.nodeGroupStandard.Nodes.Add(this.node2_gStandard);

            // 标准函-先期量
            this.node3_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120464), this._culInfo));
            this.node3_gStandard.Name = js.bta(120452);
            this.nodeGroupStandard.Nodes.Add(this.node3_gStandard);

            // 标准函-分项
            this.node4_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120161), this._culInfo));
            this.node4_gStandard.Name = js.bta(120171);
            this.nodeGroupStandard.Nodes.Add(this.node4_gStandard);

            // 标准函-运算
            this.node5_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120155), this._culInfo));
            this.node5_gStandard.Name = js.bta(120114);
            this.nodeGroupStandard.Nodes.Add(this.node5_gStandard);

            // 标准函-队列
            this.node6_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120125), this._culInfo));
            this.node6_gStandard.Name = js.bta(120102);
            this.nodeGroupStandard.Nodes.Add(this.node6_gStandard);

            // 标准函-图形
            this.node7_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120066), this._culInfo));
            this.node7_gStandard.Name = js.bta(120071);
            this.nodeGroupStandard.Nodes.Add(this.node7_gStandard);

            // 标准函-模块
            this.node8_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120077), this._culInfo));
            this.node8_gStandard.Name = js.bta(120271);
            this.nodeGroupStandard.Nodes.Add(this.node8_gStandard);

            // 标准函-行情
            this.node9_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(120250), this._culInfo));
            this.node9_gStandard.Name = js.bta(119941);
            this.nodeGroupStandard.Nodes.Add(this.node9_gStandard);

            // 标准函-永续
            this.node10_gStandard = new Controls.TreeNodeCheckBox(this.resourceManager.GetString(js.bta(117607), this._culInfo));
            this.node10_gStandard.Name = js.bta(117614);
            this.nodeGroupStandard.Nodes.Add(this.node10_gStandard);


            //技术函1组
            this.nodeGroupTechnical1 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(117590), this._culInfo), 800, 800);
            this.nodeGroupTechnical1.Name = js.bta(117569);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical1);

            //技术函-不使用技术函
            this.node1_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical1.Name = js.bta(117560);
            this.nodeGroupTechnical1.Nodes.Add(this.node1_gTechnical1);

            // 技术函1-证券主要行情信息
            this.node2_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical1.Name = js.bta(117518);
            this.nodeGroupTechnical1.Nodes.Add(this.node2_gTechnical1);

            // 技术函1-订单簿（委托明细）05620
            this.node3_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical1.Name = js.bta(117726);
            this.nodeGroupTechnical1.Nodes.Add(this.node3_gTechnical1);

            // 技术函1-库存证券信息
            this.node4_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical1.Name = js.bta(117644);
            this.nodeGroupTechnical1.Nodes.Add(this.node4_gTechnical1);

            // 技术函1-保证金比例
            this.node5_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical1.Name = js.bta(117355);
            this.nodeGroupTechnical1.Nodes.Add(this.node5_gTechnical1);

            // 技术函1-融资融券保证金比例(显示融资保证金比例和融券保证金比例)。
            this.node6_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical1.Name = js.bta(117300);
            this.nodeGroupTechnical1.Nodes.Add(this.node6_gTechnical1);

            // 技术函1-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical1.Name = js.bta(117496);
            this.nodeGroupTechnical1.Nodes.Add(this.node7_gTechnical1);

            // 技术函1-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息（显示现金替代金额或比例，相当于调用IOPV_EX1的效果）。
            this.node8_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical1.Name = js.bta(117447);
            this.nodeGroupTechnical1.Nodes.Add(this.node8_gTechnical1);

            // 技术函1-权证类证券相关数据
            this.node9_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical1.Name = js.bta(117399);
            this.nodeGroupTechnical1.Nodes.Add(this.node9_gTechnical1);

            // 技术函1-指数期权行情信息
            this.node10_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical1.Name = js.bta(117099);
            this.nodeGroupTechnical1.Nodes.Add(this.node10_gTechnical1);

            // 技术函1-可回转证券信息
            this.node11_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical1.Name = js.bta(117028);
            this.nodeGroupTechnical1.Nodes.Add(this.node11_gTechnical1);

            // 技术函1-回购证券行情信息
            this.node12_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical1.Name = js.bta(117007);
            this.nodeGroupTechnical1.Nodes.Add(this.node12_gTechnical1);

            //技术函1-EFT申购赎回清单
            this.node13_gTechnical1 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node13_gTechnical1.Name = js.bta(117184);
            this.nodeGroupTechnical1.Nodes.Add(this.node13_gTechnical1);

            // 技术函1默认设置：不使用技术函
            this.nodeGroupTechnical1.Nodes[0].Checked = true;


            //技术函2组
            this.nodeGroupTechnical2 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(117196), this._culInfo), 800, 800);
            this.nodeGroupTechnical2.Name = js.bta(117175);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical2);

            //技术函2-不使用技术函
            this.node1_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical2.Name = js.bta(117155);
            this.nodeGroupTechnical2.Nodes.Add(this.node1_gTechnical2);

            // 技术函2-证券主要行情信息
            this.node2_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical2.Name = js.bta(117137);
            this.nodeGroupTechnical2.Nodes.Add(this.node2_gTechnical2);

            // 技术函2-订单簿（委托明细）05620
            this.node3_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical2.Name = js.bta(117150);
            this.nodeGroupTechnical2.Nodes.Add(this.node3_gTechnical2);

            // 技术函2-库存证券信息
            this.node4_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical2.Name = js.bta(117124);
            this.nodeGroupTechnical2.Nodes.Add(this.node4_gTechnical2);

            // 技术函2-保证金比例
            this.node5_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical2.Name = js.bta(116854);
            this.nodeGroupTechnical2.Nodes.Add(this.node5_gTechnical2);

            // 技术函2-融资融券保证金比例
            this.node6_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical2.Name = js.bta(116842);
            this.nodeGroupTechnical2.Nodes.Add(this.node6_gTechnical2);

            // 技术函2-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical2.Name = js.bta(116816);
            this.nodeGroupTechnical2.Nodes.Add(this.node7_gTechnical2);

            // 技术函2-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息
            this.node8_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical2.Name = js.bta(116789);
            this.nodeGroupTechnical2.Nodes.Add(this.node8_gTechnical2);

            // 技术函2-权证类证券相关数据
            this.node9_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical2.Name = js.bta(116778);
            this.nodeGroupTechnical2.Nodes.Add(this.node9_gTechnical2);

            // 技术函2-指数期权行情信息
            this.node10_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical2.Name = js.bta(116753);
            this.nodeGroupTechnical2.Nodes.Add(this.node10_gTechnical2);

            // 技术函2-可回转证券信息
            this.node11_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical2.Name = js.bta(116766);
            this.nodeGroupTechnical2.Nodes.Add(this.node11_gTechnical2);

            // 技术函2-回购证券行情信息
            this.node12_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical2.Name = js.bta(116950);
            this.nodeGroupTechnical2.Nodes.Add(this.node12_gTechnical2);

            // 技术函2-EFT申购赎回清单
            this.node13_gTechnical2 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node13_gTechnical2.Name = js.bta(116922);
            this.nodeGroupTechnical2.Nodes.Add(this.node13_gTechnical2);


            // 技术函2默认设置：不使用技术函
            this.nodeGroupTechnical2.Nodes[0].Checked = true;

            //技术函3组
            this.nodeGroupTechnical3 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(118623), this._culInfo), 800, 800);
            this.nodeGroupTechnical3.Name = js.bta(118574);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical3);

            //技术函3-不使用技术函
            this.node1_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical3.Name = js.bta(118752);
            this.nodeGroupTechnical3.Nodes.Add(this.node1_gTechnical3);

            // 技术函3-证券主要行情信息
            this.node2_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical3.Name = js.bta(118750);
            this.nodeGroupTechnical3.Nodes.Add(this.node2_gTechnical3);

            // 技术函3-订单簿（委托明细）05620
            this.node3_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical3.Name = js.bta(118717);
            this.nodeGroupTechnical3.Nodes.Add(this.node3_gTechnical3);

            // 技术函3-库存证券信息
            this.node4_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical3.Name = js.bta(118680);
            this.nodeGroupTechnical3.Nodes.Add(this.node4_gTechnical3);

            // 技术函3-保证金比例
            this.node5_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical3.Name = js.bta(118392);
            this.nodeGroupTechnical3.Nodes.Add(this.node5_gTechnical3);

            // 技术函3-融资融券保证金比例
            this.node6_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical3.Name = js.bta(118367);
            this.nodeGroupTechnical3.Nodes.Add(this.node6_gTechnical3);

            // 技术函3-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical3.Name = js.bta(118328);
            this.nodeGroupTechnical3.Nodes.Add(this.node7_gTechnical3);

            // 技术函3-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息
            this.node8_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical3.Name = js.bta(118288);
            this.nodeGroupTechnical3.Nodes.Add(this.node8_gTechnical3);

            // 技术函3-权证类证券相关数据
            this.node9_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical3.Name = js.bta(118280);
            this.nodeGroupTechnical3.Nodes.Add(this.node9_gTechnical3);

            // 技术函3-指数期权行情信息
            this.node10_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical3.Name = js.bta(118132);
            this.nodeGroupTechnical3.Nodes.Add(this.node10_gTechnical3);

            // 技术函3-可回转证券信息
            this.node11_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical3.Name = js.bta(118111);
            this.nodeGroupTechnical3.Nodes.Add(this.node11_gTechnical3);

            // 技术函3-回购证券行情信息
            this.node12_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical3.Name = js.bta(118060);
            this.nodeGroupTechnical3.Nodes.Add(this.node12_gTechnical3);

            // 技术函3-EFT申购赎回清单
            this.node13_gTechnical3 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node13_gTechnical3.Name = js.bta(118027);
            this.nodeGroupTechnical3.Nodes.Add(this.node13_gTechnical3);


            // 技术函3默认设置：不使用技术函
            this.nodeGroupTechnical3.Nodes[0].Checked = true;

            //技术函4组
            this.nodeGroupTechnical4 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(115380), this._culInfo), 800, 800);
            this.nodeGroupTechnical4.Name = js.bta(115374);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical4);

            // 技术函4-不使用技术函
            this.node1_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical4.Name = js.bta(115336);
            this.nodeGroupTechnical4.Nodes.Add(this.node1_gTechnical4);

            // 技术函4-证券主要行情信息
            this.node2_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical4.Name = js.bta(115046);
            this.nodeGroupTechnical4.Nodes.Add(this.node2_gTechnical4);

            // 技术函4-订单簿（委托明细）05620
            this.node3_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical4.Name = js.bta(114996);
            this.nodeGroupTechnical4.Nodes.Add(this.node3_gTechnical4);

            // 技术函4-库存证券信息
            this.node4_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical4.Name = js.bta(114981);
            this.nodeGroupTechnical4.Nodes.Add(this.node4_gTechnical4);

            // 技术函4-保证金比例
            this.node5_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical4.Name = js.bta(115195);
            this.nodeGroupTechnical4.Nodes.Add(this.node5_gTechnical4);

            // 技术函4-融资融券保证金比例
            this.node6_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical4.Name = js.bta(115137);
            this.nodeGroupTechnical4.Nodes.Add(this.node6_gTechnical4);

            // 技术函4-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical4.Name = js.bta(115129);
            this.nodeGroupTechnical4.Nodes.Add(this.node7_gTechnical4);

            // 技术函4-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息
            this.node8_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical4.Name = js.bta(115114);
            this.nodeGroupTechnical4.Nodes.Add(this.node8_gTechnical4);

            // 技术函4-权证类证券相关数据
            this.node9_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical4.Name = js.bta(115085);
            this.nodeGroupTechnical4.Nodes.Add(this.node9_gTechnical4);

            // 技术函4-指数期权行情信息
            this.node10_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical4.Name = js.bta(114809);
            this.nodeGroupTechnical4.Nodes.Add(this.node10_gTechnical4);

            // 技术函4-可回转证券信息
            this.node11_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical4.Name = js.bta(114790);
            this.nodeGroupTechnical4.Nodes.Add(this.node11_gTechnical4);

            // 技术函4-回购证券行情信息
            this.node12_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical4.Name = js.bta(114712);
            this.nodeGroupTechnical4.Nodes.Add(this.node12_gTechnical4);

            //技术函4-EFT申购赎回清单
            this.node13_gTechnical4 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node13_gTechnical4.Name = js.bta(114718);
            this.nodeGroupTechnical4.Nodes.Add(this.node13_gTechnical4);


            // 技术函4默认设置：不使用技术函
            this.nodeGroupTechnical4.Nodes[0].Checked = true;

            // 技术函5组
            this.nodeGroupTechnical5 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(114699), this._culInfo), 800, 800);
            this.nodeGroupTechnical5.Name = js.bta(114905);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical5);

            // 技术函5-不使用技术函
            this.node1_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical5.Name = js.bta(116542);
            this.nodeGroupTechnical5.Nodes.Add(this.node1_gTechnical5);

            // 技术函5-证券主要行情信息
            this.node2_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical5.Name = js.bta(116295);
            this.nodeGroupTechnical5.Nodes.Add(this.node2_gTechnical5);

            // 技术函5-订单簿（委托明细）05620
            this.node3_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical5.Name = js.bta(129850);
            this.nodeGroupTechnical5.Nodes.Add(this.node3_gTechnical5);

            // 技术函5-库存证券信息
            this.node4_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical5.Name = js.bta(129837);
            this.nodeGroupTechnical5.Nodes.Add(this.node4_gTechnical5);

            // 技术函5-保证金比例
            this.node5_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical5.Name = js.bta(130028);
            this.nodeGroupTechnical5.Nodes.Add(this.node5_gTechnical5);

            // 技术函5-融资融券保证金比例
            this.node6_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical5.Name = js.bta(129941);
            this.nodeGroupTechnical5.Nodes.Add(this.node6_gTechnical5);

            // 技术函5-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical5.Name = js.bta(129637);
            this.nodeGroupTechnical5.Nodes.Add(this.node7_gTechnical5);

            // 技术函5-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息
            this.node8_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical5.Name = js.bta(129550);
            this.nodeGroupTechnical5.Nodes.Add(this.node8_gTechnical5);

            // 技术函5-权证类证券相关数据
            this.node9_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical5.Name = js.bta(129737);
            this.nodeGroupTechnical5.Nodes.Add(this.node9_gTechnical5);

            // 技术函5-指数期权行情信息
            this.node10_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical5.Name = js.bta(129726);
            this.nodeGroupTechnical5.Nodes.Add(this.node10_gTechnical5);

            // 技术函5-可回转证券信息
            this.node11_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical5.Name = js.bta(129677);
            this.nodeGroupTechnical5.Nodes.Add(this.node11_gTechnical5);

            // 技术函5-回购证券行情信息
            this.node12_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical5.Name = js.bta(129378);
            this.nodeGroupTechnical5.Nodes.Add(this.node12_gTechnical5);

            // 技术函5-EFT申购赎回清单
            this.node15_gTechnical5 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node15_gTechnical5.Name = js.bta(129342);
            this.nodeGroupTechnical5.Nodes.Add(this.node15_gTechnical5);


            // 技术函5默认设置：不使用技术函
            this.nodeGroupTechnical5.Nodes[0].Checked = true;


            // 技术函6组
            this.nodeGroupTechnical6 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(129302), this._culInfo), 800, 800);
            this.nodeGroupTechnical6.Name = js.bta(129283);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical6);

            // 技术函6-不使用技术函
            this.node1_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical6.Name = js.bta(129295);
            this.nodeGroupTechnical6.Nodes.Add(this.node1_gTechnical6);

            // 技术函6-证券主要行情信息
            this.node2_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical6.Name = js.bta(129533);
            this.nodeGroupTechnical6.Nodes.Add(this.node2_gTechnical6);

            // 技术函6-订单簿（委托明细）05620
            this.node3_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical6.Name = js.bta(129494);
            this.nodeGroupTechnical6.Nodes.Add(this.node3_gTechnical6);

            // 技术函6-库存证券信息
            this.node4_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical6.Name = js.bta(129465);
            this.nodeGroupTechnical6.Nodes.Add(this.node4_gTechnical6);

            // 技术函6-保证金比例
            this.node5_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical6.Name = js.bta(129432);
            this.nodeGroupTechnical6.Nodes.Add(this.node5_gTechnical6);

            // 技术函6-融资融券保证金比例
            this.node6_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical6.Name = js.bta(129130);
            this.nodeGroupTechnical6.Nodes.Add(this.node6_gTechnical6);

            // 技术函6-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical6.Name = js.bta(129057);
            this.nodeGroupTechnical6.Nodes.Add(this.node7_gTechnical6);

            // 技术函6-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息
            this.node8_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical6.Name = js.bta(129275);
            this.nodeGroupTechnical6.Nodes.Add(this.node8_gTechnical6);

            // 技术函6-权证类证券相关数据
            this.node9_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical6.Name = js.bta(130098);
            this.nodeGroupTechnical6.Nodes.Add(this.node9_gTechnical6);

            // 技术函6-指数期权行情信息
            this.node10_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical6.Name = js.bta(130070);
            this.nodeGroupTechnical6.Nodes.Add(this.node10_gTechnical6);

            // 技术函6-可回转证券信息
            this.node11_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical6.Name = js.bta(130300);
            this.nodeGroupTechnical6.Nodes.Add(this.node11_gTechnical6);

            // 技术函6-回购证券行情信息
            this.node12_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical6.Name = js.bta(127822);
            this.nodeGroupTechnical6.Nodes.Add(this.node12_gTechnical6);

            // 技术函6-EFT申购赎回清单
            this.node15_gTechnical6 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node15_gTechnical6.Name = js.bta(127784);
            this.nodeGroupTechnical6.Nodes.Add(this.node15_gTechnical6);


            // 技术函6默认设置：不使用技术函
            this.nodeGroupTechnical6.Nodes[0].Checked = true;

            // 技术函7组
            this.nodeGroupTechnical7 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(127765), this._culInfo), 800, 800);
            this.nodeGroupTechnical7.Name = js.bta(127744);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical7);

            // 技术函7-不使用技术函
            this.node1_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical7.Name = js.bta(127975);
            this.nodeGroupTechnical7.Nodes.Add(this.node1_gTechnical7);

            // 技术函7-证券主要行情信息
            this.node2_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical7.Name = js.bta(127909);
            this.nodeGroupTechnical7.Nodes.Add(this.node2_gTechnical7);

            // 技术函7-订单簿（委托明细）05620
            this.node3_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical7.Name = js.bta(127876);
            this.nodeGroupTechnical7.Nodes.Add(this.node3_gTechnical7);

            // 技术函7-库存证券信息
            this.node4_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical7.Name = js.bta(127587);
            this.nodeGroupTechnical7.Nodes.Add(this.node4_gTechnical7);

            // 技术函7-保证金比例
            this.node5_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical7.Name = js.bta(128520);
            this.nodeGroupTechnical7.Nodes.Add(this.node5_gTechnical7);

            // 技术函7-融资融券保证金比例
            this.node6_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical7.Name = js.bta(128764);
            this.nodeGroupTechnical7.Nodes.Add(this.node6_gTechnical7);

            // 技术函7-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical7.Name = js.bta(128704);
            this.nodeGroupTechnical7.Nodes.Add(this.node7_gTechnical7);

            // 技术函7-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息
            this.node8_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical7.Name = js.bta(128681);
            this.nodeGroupTechnical7.Nodes.Add(this.node8_gTechnical7);

            // 技术函7-权证类证券相关数据
            this.node9_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical7.Name = js.bta(128383);
            this.nodeGroupTechnical7.Nodes.Add(this.node9_gTechnical7);

            // 技术函7-指数期权行情信息
            this.node10_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical7.Name = js.bta(128485);
            this.nodeGroupTechnical7.Nodes.Add(this.node10_gTechnical7);

            // 技术函7-可回转证券信息
            this.node11_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical7.Name = js.bta(128414);
            this.nodeGroupTechnical7.Nodes.Add(this.node11_gTechnical7);

            // 技术函7-回购证券行情信息
            this.node12_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical7.Name = js.bta(128110);
            this.nodeGroupTechnical7.Nodes.Add(this.node12_gTechnical7);

            // 技术函7-EFT申购赎回清单
            this.node17_gTechnical7 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node17_gTechnical7.Name = js.bta(125166);
            this.nodeGroupTechnical7.Nodes.Add(this.node17_gTechnical7);


            // 技术函7默认设置：不使用技术函
            this.nodeGroupTechnical7.Nodes[0].Checked = true;


            // 技术函8组
            this.nodeGroupTechnical8 = new Controls.TreeNodeRadioButtonGroup(this.resourceManager.GetString(js.bta(123688), this._culInfo), 800, 800);
            this.nodeGroupTechnical8.Name = js.bta(123667);
            this.nodeRoot.Nodes.Add(this.nodeGroupTechnical8);

            // 技术函8-不使用技术函
            this.node1_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117581), this._culInfo));
            this.node1_gTechnical8.Name = js.bta(123897);
            this.nodeGroupTechnical8.Nodes.Add(this.node1_gTechnical8);

            // 技术函8-证券主要行情信息
            this.node2_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117529), this._culInfo));
            this.node2_gTechnical8.Name = js.bta(123866);
            this.nodeGroupTechnical8.Nodes.Add(this.node2_gTechnical8);

            // 技术函8-订单簿（委托明细）05620
            this.node3_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117754), this._culInfo));
            this.node3_gTechnical8.Name = js.bta(123832);
            this.nodeGroupTechnical8.Nodes.Add(this.node3_gTechnical8);

            // 技术函8-库存证券信息
            this.node4_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117640), this._culInfo));
            this.node4_gTechnical8.Name = js.bta(123512);
            this.nodeGroupTechnical8.Nodes.Add(this.node4_gTechnical8);

            // 技术函8-保证金比例
            this.node5_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117373), this._culInfo));
            this.node5_gTechnical8.Name = js.bta(123464);
            this.nodeGroupTechnical8.Nodes.Add(this.node5_gTechnical8);

            // 技术函8-融资融券保证金比例
            this.node6_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117342), this._culInfo));
            this.node6_gTechnical8.Name = js.bta(137844);
            this.nodeGroupTechnical8.Nodes.Add(this.node6_gTechnical8);

            // 技术函8-现金股利、比率配股和非交易过户等除权除息相关数据
            this.node7_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117249), this._culInfo));
            this.node7_gTechnical8.Name = js.bta(137798);
            this.nodeGroupTechnical8.Nodes.Add(this.node7_gTechnical8);

            // 技术函8-IOPV、ETF申赎代码、NAV、预估现金差额、基金份额上下限等信息
            this.node8_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117456), this._culInfo));
            this.node8_gTechnical8.Name = js.bta(139119);
            this.nodeGroupTechnical8.Nodes.Add(this.node8_gTechnical8);

            // 技术函8-权证类证券相关数据
            this.node9_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117439), this._culInfo));
            this.node9_gTechnical8.Name = js.bta(139078);
            this.nodeGroupTechnical8.Nodes.Add(this.node9_gTechnical8);

            // 技术函8-指数期权行情信息
            this.node10_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117104), this._culInfo));
            this.node10_gTechnical8.Name = js.bta(139069);
            this.nodeGroupTechnical8.Nodes.Add(this.node10_gTechnical8);

            // 技术函8-可回转证券信息
            this.node11_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117064), this._culInfo));
            this.node11_gTechnical8.Name = js.bta(139048);
            this.nodeGroupTechnical8.Nodes.Add(this.node11_gTechnical8);

            // 技术函8-回购证券行情信息
            this.node12_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117003), this._culInfo));
            this.node12_gTechnical8.Name = js.bta(139253);
            this.nodeGroupTechnical8.Nodes.Add(this.node12_gTechnical8);

            // 技术函8-EFT申购赎回清单
            this.node17_gTechnical8 = new Controls.TreeNodeRadioButton(this.resourceManager.GetString(js.bta(117223), this._culInfo));
            this.node17_gTechnical8.Name = js.bta(138449);
            this.nodeGroupTechnical8.Nodes.Add(this.node17_gTechnical8);


            // 技术函8默认设置：不使用技术函
            this.nodeGroupTechnical8.Nodes[0].Checked = true;

            //显示节点
            this.treeViewRadioBox1.ShowPlusMinus = true;
            this.treeViewRadioBox1.SelectedNode = this.nodeRoot.Nodes[0].Nodes[0];

            // 有设定
            if (this.m_param.Count > 0)
            {
                // 标准函
                bool[] _bool0 = (bool[])this.m_param[0];
                // 技术函1
                bool[] _bool1 = (bool[])this.m_param[1];
                // 技术函2
                bool[] _bool2 = (bool[])this.m_param[2];
                // 技术函3
                bool[] _bool3 = (bool[])this.m_param[3];
                // 技术函4
                bool[] _bool4 = (bool[])this.m_param[4];
                // 技术函5
                bool[] _bool5 = (bool[])this.m_param[5];
                // 技术函6
                bool[] _bool6 = (bool[])this.m_param[6];
                // 技术函7
                bool[] _bool7 = (bool[])this.m_param[7];
                // 技术函8
                bool[] _bool8 = (bool[])this.m_param[8];

                for (int i = 0; i < _bool0.Length; i++)
                {
                    this.nodeGroupStandard.Nodes[i].Checked = _bool0[i];
                }
                for (int i = 0; i < _bool1.Length; i++)
                {
                    // 若有一个节点True，跳出循环
                    if (_bool1[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical1.Nodes[i + 1].Checked = _bool1[i];
                        break;   
                    } 
                }

                for (int i = 0; i < _bool2.Length; i++)
                {
                    if (_bool2[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical2.Nodes[i + 1].Checked = _bool2[i];
                        break;
                    }
                }

                for (int i = 0; i < _bool3.Length; i++)
                {
                    if (_bool3[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical3.Nodes[i + 1].Checked = _bool3[i];
                        break;
                    }
                }
                for (int i = 0; i < _bool4.Length; i++)
                {
                    if (_bool4[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical4.Nodes[i + 1].Checked = _bool4[i];
                        break;
                    }
                }

                for (int i = 0; i < _bool5.Length; i++)
                {
                    if (_bool5[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical5.Nodes[i + 1].Checked = _bool5[i];
                        break;
                    }
                }

                for (int i = 0; i < _bool6.Length; i++)
                {
                    if (_bool6[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical6.Nodes[i + 1].Checked = _bool6[i];
                        break;
                    }
                }

                for (int i = 0; i < _bool7.Length; i++)
                {
                    if (_bool7[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical7.Nodes[i + 1].Checked = _bool7[i];
                        break;
                    }
                }

                for (int i = 0; i < _bool8.Length; i++)
                {
                    if (_bool8[i])
                    {
                        // 字段+1和内容3保持位置一致
                        this.nodeGroupTechnical8.Nodes[i + 1].Checked = _bool8[i];
                        break;
                    }
                }
            }
            this.treeViewRadioBox1.EndUpdate();
        }
    }
}
