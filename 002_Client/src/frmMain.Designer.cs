using Common;
using Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
this.components = new System.ComponentModel.Container();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
this.groupInput = new System.Windows.Forms.GroupBox();
this.cmbClass = new System.Windows.Forms.ComboBox();
this.txtClassLabel = new System.Windows.Forms.TextBox();
this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
this.txtColDescLabel = new System.Windows.Forms.TextBox();
this.txtColNameLabel = new System.Windows.Forms.TextBox();
this.txtColTypeLabel = new System.Windows.Forms.TextBox();
this.txtColPriceLabel = new System.Windows.Forms.TextBox();
this.txtColAmountLabel = new System.Windows.Forms.TextBox();
this.txtColRemarkLabel = new System.Windows.Forms.TextBox();
this.txtUnitLabel = new System.Windows.Forms.TextBox();
this.txtTitle = new System.Windows.Forms.TextBox();
this.groupRecord = new System.Windows.Forms.GroupBox();
this.btnHelp = new System.Windows.Forms.Button();
this.btnSetting = new System.Windows.Forms.Button();
this.btnNew = new System.Windows.Forms.Button();
this.btnPrint = new System.Windows.Forms.Button();
this.btnPrintPreview = new System.Windows.Forms.Button();
this.btnSave = new System.Windows.Forms.Button();
this.panelRecordContent = new System.Windows.Forms.Panel();
this.groupBox5 = new System.Windows.Forms.GroupBox();
this.label2 = new System.Windows.Forms.Label();
this.ckbClickShowDetail = new System.Windows.Forms.CheckBox();
this.btnSearch = new System.Windows.Forms.Button();
this.btnChart = new System.Windows.Forms.Button();
this.btnDatabase = new System.Windows.Forms.Button();
this.btnExport = new System.Windows.Forms.Button();
this.txtRightText = new System.Windows.Forms.TextBox();
this.ckbShowTime = new System.Windows.Forms.CheckBox();
this.cmbKinder = new System.Windows.Forms.ComboBox();
this.txtKinderLabel = new System.Windows.Forms.TextBox();
this.txtNo = new System.Windows.Forms.TextBox();
this.txtNoLabel = new System.Windows.Forms.TextBox();
this.dtpDateTime = new System.Windows.Forms.DateTimePicker();
this.txtDateTimeLabel = new System.Windows.Forms.TextBox();
this.txtBottomText = new System.Windows.Forms.TextBox();
this.txtAmount = new System.Windows.Forms.TextBox();
this.cmbPeople2 = new System.Windows.Forms.ComboBox();
this.txtPeople2Label = new System.Windows.Forms.TextBox();
this.cmbPeople1 = new System.Windows.Forms.ComboBox();
this.txtPeople1Label = new System.Windows.Forms.TextBox();
this.txtAmountHans = new System.Windows.Forms.TextBox();
this.txtAmountHansLabel = new System.Windows.Forms.TextBox();
this.txtCompany = new System.Windows.Forms.TextBox();
this.cmbTimeRange = new System.Windows.Forms.ComboBox();
this.label1 = new System.Windows.Forms.Label();
this.cmbPayType = new System.Windows.Forms.ComboBox();
this.txtPayTypeLabel = new System.Windows.Forms.TextBox();
this.cmsHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
this.tsmi帮助 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi注册 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi关于 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi检测更新 = new System.Windows.Forms.ToolStripMenuItem();
this.cmsSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
this.btnGoodsSetting = new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
this.btnPayTypeSetting = new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
this.btnClassSetting = new System.Windows.Forms.ToolStripMenuItem();
this.btnKinderSetting = new System.Windows.Forms.ToolStripMenuItem();
this.btnPeopleSetting = new System.Windows.Forms.ToolStripMenuItem();
this.btnSystemSetting = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi用户设置 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi修改密码 = new System.Windows.Forms.ToolStripMenuItem();
this.cmsRecord = new System.Windows.Forms.ContextMenuStrip(this.components);
this.tsmi查看明细 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi以此新建 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi删除 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi作废 = new System.Windows.Forms.ToolStripMenuItem();
this.cmsDatabase = new System.Windows.Forms.ContextMenuStrip(this.components);
this.tsmi备份数据库 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi还原数据库 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi自动备份设置 = new System.Windows.Forms.ToolStripMenuItem();
this.tsmi初始化数据库 = new System.Windows.Forms.ToolStripMenuItem();
this.btnDisabled = new System.Windows.Forms.Button();
this.timer1 = new System.Windows.Forms.Timer(this.components);
this.btnEdit = new System.Windows.Forms.Button();
this.ucRecordDetail1 = new Client.ucRecordDetail();
this.ucRecordDetail2 = new Client.ucRecordDetail();
this.ucRecordDetail3 = new Client.ucRecordDetail();
this.ucRecordDetail4 = new Client.ucRecordDetail();
this.ucRecordDetail5 = new Client.ucRecordDetail();
this.dataGridView1 = new System.Windows.Forms.DataGridView();
this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colKinder = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPeople1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPeople2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.groupInput.SuspendLayout();
this.flowLayoutPanel1.SuspendLayout();
this.panelRecordContent.SuspendLayout();
this.groupBox5.SuspendLayout();
this.cmsHelp.SuspendLayout();
this.cmsSetting.SuspendLayout();
this.cmsRecord.SuspendLayout();
this.cmsDatabase.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
this.SuspendLayout();
//
// groupInput
//
this.groupInput.Controls.Add(this.cmbClass);
this.groupInput.Controls.Add(this.txtClassLabel);
this.groupInput.Controls.Add(this.flowLayoutPanel1);
this.groupInput.Controls.Add(this.btnHelp);
this.groupInput.Controls.Add(this.btnSetting);
this.groupInput.Controls.Add(this.btnNew);
this.groupInput.Controls.Add(this.btnPrint);
this.groupInput.Controls.Add(this.btnPrintPreview);
this.groupInput.Controls.Add(this.btnSave);
this.groupInput.Controls.Add(this.panelRecordContent);
this.groupInput.Controls.Add(this.groupBox5);
this.groupInput.Controls.Add(this.txtCompany);
this.groupInput.Controls.Add(this.cmbPayType);
this.groupInput.Controls.Add(this.txtPayTypeLabel);
this.groupInput.Controls.Add(this.txtAmountHans);
this.groupInput.Controls.Add(this.txtAmountHansLabel);
this.groupInput.Controls.Add(this.cmbPeople2);
this.groupInput.Controls.Add(this.txtPeople2Label);
this.groupInput.Controls.Add(this.cmbPeople1);
this.groupInput.Controls.Add(this.txtPeople1Label);
this.groupInput.Controls.Add(this.txtAmount);
this.groupInput.Controls.Add(this.txtBottomText);
this.groupInput.Controls.Add(this.txtDateTimeLabel);
this.groupInput.Controls.Add(this.dtpDateTime);
this.groupInput.Controls.Add(this.txtNoLabel);
this.groupInput.Controls.Add(this.txtNo);
this.groupInput.Controls.Add(this.txtKinderLabel);
this.groupInput.Controls.Add(this.cmbKinder);
this.groupInput.Controls.Add(this.ckbShowTime);
this.groupInput.Controls.Add(this.txtRightText);
this.groupInput.Controls.Add(this.btnExport);
this.groupInput.Controls.Add(this.btnDatabase);
this.groupInput.Controls.Add(this.btnDisabled);
this.groupInput.Controls.Add(this.btnEdit);
this.groupInput.Controls.Add(this.txtTitle);
this.groupInput.Controls.Add(this.txtUnitLabel);
this.groupInput.Dock = System.Windows.Forms.DockStyle.Left;
this.groupInput.Location = new System.Drawing.Point(0, 0);
this.groupInput.Name = "groupInput";
this.groupInput.Size = new System.Drawing.Size(489, 639);
this.groupInput.TabIndex = 0;
this.groupInput.TabStop = false;
this.groupInput.Text = "收据信息";
//
// cmbClass
//
this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbClass.FormattingEnabled = true;
this.cmbClass.Location = new System.Drawing.Point(128, 47);
this.cmbClass.Name = "cmbClass";
this.cmbClass.Size = new System.Drawing.Size(108, 26);
this.cmbClass.TabIndex = 37;
this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
//
// txtClassLabel
//
this.txtClassLabel.BackColor = System.Drawing.Color.White;
this.txtClassLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtClassLabel.Location = new System.Drawing.Point(22, 50);
this.txtClassLabel.Multiline = true;
this.txtClassLabel.Name = "txtClassLabel";
this.txtClassLabel.Size = new System.Drawing.Size(100, 20);
this.txtClassLabel.TabIndex = 38;
//
// flowLayoutPanel1
//
this.flowLayoutPanel1.AutoSize = true;
this.flowLayoutPanel1.Controls.Add(this.txtColNameLabel);
this.flowLayoutPanel1.Controls.Add(this.txtColTypeLabel);
this.flowLayoutPanel1.Controls.Add(this.txtColPriceLabel);
this.flowLayoutPanel1.Controls.Add(this.txtColAmountLabel);
this.flowLayoutPanel1.Controls.Add(this.txtColDescLabel);
this.flowLayoutPanel1.Controls.Add(this.txtColRemarkLabel);
this.flowLayoutPanel1.Location = new System.Drawing.Point(20, 460);
this.flowLayoutPanel1.Name = "flowLayoutPanel1";
this.flowLayoutPanel1.Size = new System.Drawing.Size(451, 62);
this.flowLayoutPanel1.TabIndex = 35;
//
// txtColDescLabel
//
this.txtColDescLabel.BackColor = System.Drawing.Color.White;
this.txtColDescLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtColDescLabel.Location = new System.Drawing.Point(48, 44);
this.txtColDescLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
this.txtColDescLabel.Multiline = true;
this.txtColDescLabel.Name = "txtColDescLabel";
this.txtColDescLabel.Size = new System.Drawing.Size(71, 16);
this.txtColDescLabel.TabIndex = 19;
//
// txtColNameLabel
//
this.txtColNameLabel.BackColor = System.Drawing.Color.White;
this.txtColNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtColNameLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
this.txtColNameLabel.Multiline = true;
this.txtColNameLabel.Name = "txtColNameLabel";
this.txtColNameLabel.Size = new System.Drawing.Size(71, 16);
this.txtColNameLabel.TabIndex = 14;
//
// txtColTypeLabel
//
this.txtColTypeLabel.BackColor = System.Drawing.Color.White;
this.txtColTypeLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtColTypeLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
this.txtColTypeLabel.Multiline = true;
this.txtColTypeLabel.Name = "txtColTypeLabel";
this.txtColTypeLabel.Size = new System.Drawing.Size(71, 16);
this.txtColTypeLabel.TabIndex = 15;
//
// txtColPriceLabel
//
this.txtColPriceLabel.BackColor = System.Drawing.Color.White;
this.txtColPriceLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtColPriceLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
this.txtColPriceLabel.Multiline = true;
this.txtColPriceLabel.Name = "txtColPriceLabel";
this.txtColPriceLabel.Size = new System.Drawing.Size(71, 16);
this.txtColPriceLabel.TabIndex = 16;
//
// txtColAmountLabel
//
this.txtColAmountLabel.BackColor = System.Drawing.Color.White;
this.txtColAmountLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtColAmountLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
this.txtColAmountLabel.Multiline = true;
this.txtColAmountLabel.Name = "txtColAmountLabel";
this.txtColAmountLabel.Size = new System.Drawing.Size(71, 16);
this.txtColAmountLabel.TabIndex = 17;
//
// txtColRemarkLabel
//
this.txtColRemarkLabel.BackColor = System.Drawing.Color.White;
this.txtColRemarkLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtColRemarkLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
this.txtColRemarkLabel.Multiline = true;
this.txtColRemarkLabel.Name = "txtColRemarkLabel";
this.txtColRemarkLabel.Size = new System.Drawing.Size(71, 16);
this.txtColRemarkLabel.TabIndex = 18;
//
// txtTitle
//
this.txtTitle.BackColor = System.Drawing.SystemColors.Control;
this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtTitle.Location = new System.Drawing.Point(315, 383);
this.txtTitle.Multiline = true;
this.txtTitle.Name = "txtTitle";
this.txtTitle.Size = new System.Drawing.Size(70, 20);
this.txtTitle.TabIndex = 43;
//
// txtUnitLabel
//
this.txtUnitLabel.BackColor = System.Drawing.SystemColors.Control;
this.txtUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtUnitLabel.Location = new System.Drawing.Point(390, 383);
this.txtUnitLabel.Multiline = true;
this.txtUnitLabel.Name = "txtUnitLabel";
this.txtUnitLabel.Size = new System.Drawing.Size(80, 20);
this.txtUnitLabel.TabIndex = 44;
//
// groupRecord
//
this.groupRecord.Controls.Add(this.label1);
this.groupRecord.Controls.Add(this.cmbTimeRange);
this.groupRecord.Controls.Add(this.dataGridView1);
this.groupRecord.Dock = System.Windows.Forms.DockStyle.Fill;
this.groupRecord.Name = "groupRecord";
this.groupRecord.TabIndex = 1;
this.groupRecord.TabStop = false;
this.groupRecord.Text = "收据记录";
//
// btnHelp
//
this.btnHelp.Location = new System.Drawing.Point(439, 415);
this.btnHelp.Name = "btnHelp";
this.btnHelp.Size = new System.Drawing.Size(31, 32);
this.btnHelp.TabIndex = 32;
this.btnHelp.Text = "?";
this.btnHelp.UseVisualStyleBackColor = true;
this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
//
// btnSetting
//
this.btnSetting.Location = new System.Drawing.Point(401, 415);
this.btnSetting.Name = "btnSetting";
this.btnSetting.Size = new System.Drawing.Size(31, 32);
this.btnSetting.TabIndex = 31;
this.btnSetting.Text = "...";
this.btnSetting.UseVisualStyleBackColor = true;
this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
//
// btnNew
//
this.btnNew.Location = new System.Drawing.Point(314, 415);
this.btnNew.Name = "btnNew";
this.btnNew.Size = new System.Drawing.Size(77, 32);
this.btnNew.TabIndex = 27;
this.btnNew.Text = "新建";
this.btnNew.UseVisualStyleBackColor = true;
this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
//
// btnPrint
//
this.btnPrint.Location = new System.Drawing.Point(98, 415);
this.btnPrint.Name = "btnPrint";
this.btnPrint.Size = new System.Drawing.Size(75, 32);
this.btnPrint.TabIndex = 23;
this.btnPrint.Text = "打印";
this.btnPrint.UseVisualStyleBackColor = true;
this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
//
// btnPrintPreview
//
this.btnPrintPreview.BackColor = System.Drawing.Color.MintCream;
this.btnPrintPreview.Location = new System.Drawing.Point(13, 415);
this.btnPrintPreview.Name = "btnPrintPreview";
this.btnPrintPreview.Size = new System.Drawing.Size(75, 32);
this.btnPrintPreview.TabIndex = 22;
this.btnPrintPreview.Text = "预览";
this.btnPrintPreview.UseVisualStyleBackColor = false;
this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
//
// btnSave
//
this.btnSave.Location = new System.Drawing.Point(224, 415);
this.btnSave.Name = "btnSave";
this.btnSave.Size = new System.Drawing.Size(75, 32);
this.btnSave.TabIndex = 8;
this.btnSave.Text = "保存";
this.btnSave.UseVisualStyleBackColor = true;
this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
//
// panelRecordContent
//
this.panelRecordContent.AutoSize = true;
this.panelRecordContent.Controls.Add(this.ucRecordDetail1);
this.panelRecordContent.Controls.Add(this.ucRecordDetail2);
this.panelRecordContent.Controls.Add(this.ucRecordDetail3);
this.panelRecordContent.Controls.Add(this.ucRecordDetail4);
this.panelRecordContent.Controls.Add(this.ucRecordDetail5);
this.panelRecordContent.Location = new System.Drawing.Point(20, 142);
this.panelRecordContent.Name = "panelRecordContent";
this.panelRecordContent.Size = new System.Drawing.Size(453, 145);
this.panelRecordContent.TabIndex = 34;
//
// groupBox5
//
this.groupBox5.Controls.Add(this.label2);
this.groupBox5.Controls.Add(this.ckbClickShowDetail);
this.groupBox5.Controls.Add(this.btnSearch);
this.groupBox5.Controls.Add(this.btnChart);
this.groupBox5.Location = new System.Drawing.Point(10, 500);
this.groupBox5.Name = "groupBox5";
this.groupBox5.Size = new System.Drawing.Size(470, 57);
this.groupBox5.TabIndex = 31;
this.groupBox5.TabStop = false;
this.groupBox5.Text = "查查看";
//
// label2
//
this.label2.AutoSize = true;
this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.label2.Location = new System.Drawing.Point(263, 25);
this.label2.Name = "label2";
this.label2.Size = new System.Drawing.Size(17, 17);
this.label2.TabIndex = 3;
this.label2.Text = "?";
this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label2.Click += new System.EventHandler(this.label2_Click);
//
// ckbClickShowDetail
//
this.ckbClickShowDetail.AutoSize = true;
this.ckbClickShowDetail.Checked = true;
this.ckbClickShowDetail.CheckState = System.Windows.Forms.CheckState.Checked;
this.ckbClickShowDetail.Location = new System.Drawing.Point(183, 25);
this.ckbClickShowDetail.Name = "ckbClickShowDetail";
this.ckbClickShowDetail.Size = new System.Drawing.Size(87, 21);
this.ckbClickShowDetail.TabIndex = 2;
this.ckbClickShowDetail.Text = "查看明细";
this.ckbClickShowDetail.UseVisualStyleBackColor = true;
//
// btnSearch
//
this.btnSearch.BackColor = System.Drawing.Color.Honeydew;
this.btnSearch.Location = new System.Drawing.Point(400, 16);
this.btnSearch.Name = "btnSearch";
this.btnSearch.Size = new System.Drawing.Size(56, 32);
this.btnSearch.TabIndex = 1;
this.btnSearch.Text = "搜索";
this.btnSearch.UseVisualStyleBackColor = false;
this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
//
// btnChart
//
this.btnChart.BackColor = System.Drawing.Color.FromArgb(224, 255, 192);
this.btnChart.Location = new System.Drawing.Point(8, 16);
this.btnChart.Name = "btnChart";
this.btnChart.Size = new System.Drawing.Size(160, 32);
this.btnChart.TabIndex = 0;
this.btnChart.Text = "月收入金额图表";
this.btnChart.UseVisualStyleBackColor = false;
this.btnChart.Click += new System.EventHandler(this.btnChart_Click);
//
// btnDatabase
//
this.btnDatabase.Location = new System.Drawing.Point(13, 611);
this.btnDatabase.Name = "btnDatabase";
this.btnDatabase.Size = new System.Drawing.Size(104, 27);
this.btnDatabase.TabIndex = 12;
this.btnDatabase.Text = "数据库操作...";
this.btnDatabase.UseVisualStyleBackColor = true;
this.btnDatabase.Click += new System.EventHandler(this.btnDatabase_Click);
//
// btnExport
//
this.btnExport.Location = new System.Drawing.Point(124, 610);
this.btnExport.Name = "btnExport";
this.btnExport.Size = new System.Drawing.Size(94, 26);
this.btnExport.TabIndex = 13;
this.btnExport.Text = "导出...";
this.btnExport.UseVisualStyleBackColor = true;
this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
//
// txtRightText
//
this.txtRightText.BackColor = System.Drawing.SystemColors.Control;
this.txtRightText.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtRightText.Location = new System.Drawing.Point(213, 383);
this.txtRightText.Multiline = true;
this.txtRightText.Name = "txtRightText";
this.txtRightText.Size = new System.Drawing.Size(96, 20);
this.txtRightText.TabIndex = 25;
//
// ckbShowTime
//
this.ckbShowTime.AutoSize = true;
this.ckbShowTime.Location = new System.Drawing.Point(339, 20);
this.ckbShowTime.Name = "ckbShowTime";
this.ckbShowTime.Size = new System.Drawing.Size(111, 21);
this.ckbShowTime.TabIndex = 20;
this.ckbShowTime.Text = "缴费时间(&T)";
this.ckbShowTime.UseVisualStyleBackColor = true;
//
// cmbKinder
//
this.cmbKinder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbKinder.FormattingEnabled = true;
this.cmbKinder.Location = new System.Drawing.Point(288, 47);
this.cmbKinder.Name = "cmbKinder";
this.cmbKinder.Size = new System.Drawing.Size(158, 26);
this.cmbKinder.TabIndex = 3;
this.cmbKinder.SelectedIndexChanged += new System.EventHandler(this.cmbKinder_SelectedIndexChanged);
//
// txtKinderLabel
//
this.txtKinderLabel.BackColor = System.Drawing.Color.White;
this.txtKinderLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtKinderLabel.Location = new System.Drawing.Point(242, 50);
this.txtKinderLabel.Multiline = true;
this.txtKinderLabel.Name = "txtKinderLabel";
this.txtKinderLabel.Size = new System.Drawing.Size(100, 20);
this.txtKinderLabel.TabIndex = 29;
//
// txtNo
//
this.txtNo.Location = new System.Drawing.Point(128, 18);
this.txtNo.Name = "txtNo";
this.txtNo.ReadOnly = true;
this.txtNo.Size = new System.Drawing.Size(108, 23);
this.txtNo.TabIndex = 1;
//
// txtNoLabel
//
this.txtNoLabel.BackColor = System.Drawing.Color.White;
this.txtNoLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtNoLabel.Location = new System.Drawing.Point(22, 21);
this.txtNoLabel.Multiline = true;
this.txtNoLabel.Name = "txtNoLabel";
this.txtNoLabel.Size = new System.Drawing.Size(100, 20);
this.txtNoLabel.TabIndex = 28;
//
// dtpDateTime
//
this.dtpDateTime.Checked = false;
this.dtpDateTime.CustomFormat = "";
this.dtpDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
this.dtpDateTime.Location = new System.Drawing.Point(288, 18);
this.dtpDateTime.Name = "dtpDateTime";
this.dtpDateTime.Size = new System.Drawing.Size(158, 23);
this.dtpDateTime.TabIndex = 2;
//
// txtDateTimeLabel
//
this.txtDateTimeLabel.BackColor = System.Drawing.Color.White;
this.txtDateTimeLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtDateTimeLabel.Location = new System.Drawing.Point(242, 21);
this.txtDateTimeLabel.Multiline = true;
this.txtDateTimeLabel.Name = "txtDateTimeLabel";
this.txtDateTimeLabel.Size = new System.Drawing.Size(100, 20);
this.txtDateTimeLabel.TabIndex = 27;
//
// txtBottomText
//
this.txtBottomText.BackColor = System.Drawing.SystemColors.Control;
this.txtBottomText.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtBottomText.Location = new System.Drawing.Point(133, 383);
this.txtBottomText.Multiline = true;
this.txtBottomText.Name = "txtBottomText";
this.txtBottomText.Size = new System.Drawing.Size(67, 20);
this.txtBottomText.TabIndex = 24;
//
// txtAmount
//
this.txtAmount.Location = new System.Drawing.Point(128, 349);
this.txtAmount.Name = "txtAmount";
this.txtAmount.ReadOnly = true;
this.txtAmount.Size = new System.Drawing.Size(118, 23);
this.txtAmount.TabIndex = 10;
this.txtAmount.Text = "9999.99";
//
// cmbPeople2
//
this.cmbPeople2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbPeople2.FormattingEnabled = true;
this.cmbPeople2.Location = new System.Drawing.Point(128, 315);
this.cmbPeople2.Name = "cmbPeople2";
this.cmbPeople2.Size = new System.Drawing.Size(358, 26);
this.cmbPeople2.TabIndex = 9;
//
// txtPeople2Label
//
this.txtPeople2Label.BackColor = System.Drawing.Color.White;
this.txtPeople2Label.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtPeople2Label.Location = new System.Drawing.Point(22, 318);
this.txtPeople2Label.Multiline = true;
this.txtPeople2Label.Name = "txtPeople2Label";
this.txtPeople2Label.Size = new System.Drawing.Size(100, 20);
this.txtPeople2Label.TabIndex = 17;
//
// cmbPeople1
//
this.cmbPeople1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbPeople1.FormattingEnabled = true;
this.cmbPeople1.Location = new System.Drawing.Point(128, 282);
this.cmbPeople1.Name = "cmbPeople1";
this.cmbPeople1.Size = new System.Drawing.Size(358, 26);
this.cmbPeople1.TabIndex = 8;
//
// txtPeople1Label
//
this.txtPeople1Label.BackColor = System.Drawing.Color.White;
this.txtPeople1Label.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtPeople1Label.Location = new System.Drawing.Point(22, 285);
this.txtPeople1Label.Multiline = true;
this.txtPeople1Label.Name = "txtPeople1Label";
this.txtPeople1Label.Size = new System.Drawing.Size(100, 20);
this.txtPeople1Label.TabIndex = 16;
//
// txtAmountHans
//
this.txtAmountHans.Location = new System.Drawing.Point(312, 349);
this.txtAmountHans.Name = "txtAmountHans";
this.txtAmountHans.ReadOnly = true;
this.txtAmountHans.Size = new System.Drawing.Size(134, 23);
this.txtAmountHans.TabIndex = 7;
this.txtAmountHans.Text = "陆拾伍万陆千陆百伍拾陆";
//
// txtAmountHansLabel
//
this.txtAmountHansLabel.BackColor = System.Drawing.Color.White;
this.txtAmountHansLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtAmountHansLabel.Location = new System.Drawing.Point(250, 352);
this.txtAmountHansLabel.Multiline = true;
this.txtAmountHansLabel.Name = "txtAmountHansLabel";
this.txtAmountHansLabel.Size = new System.Drawing.Size(60, 20);
this.txtAmountHansLabel.TabIndex = 32;
//
// txtCompany
//
this.txtCompany.BackColor = System.Drawing.SystemColors.Control;
this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtCompany.Location = new System.Drawing.Point(61, 383);
this.txtCompany.Multiline = true;
this.txtCompany.Name = "txtCompany";
this.txtCompany.Size = new System.Drawing.Size(68, 20);
this.txtCompany.TabIndex = 23;
//
// cmbTimeRange
//
this.cmbTimeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbTimeRange.FormattingEnabled = true;
this.cmbTimeRange.Items.AddRange(new object[] {
"今天",
"昨天",
"最近7天",
"最近30天",
"本月",
"上个月"});
this.cmbTimeRange.Location = new System.Drawing.Point(146, 16);
this.cmbTimeRange.Name = "cmbTimeRange";
this.cmbTimeRange.Size = new System.Drawing.Size(185, 26);
this.cmbTimeRange.TabIndex = 0;
//
// label1
//
this.label1.AutoSize = true;
this.label1.Location = new System.Drawing.Point(19, 22);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(80, 17);
this.label1.TabIndex = 7;
this.label1.Text = "查询时间：";
//
// cmbPayType
//
this.cmbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbPayType.FormattingEnabled = true;
this.cmbPayType.Location = new System.Drawing.Point(288, 80);
this.cmbPayType.Name = "cmbPayType";
this.cmbPayType.Size = new System.Drawing.Size(158, 26);
this.cmbPayType.TabIndex = 4;
//
// txtPayTypeLabel
//
this.txtPayTypeLabel.BackColor = System.Drawing.Color.White;
this.txtPayTypeLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.txtPayTypeLabel.Location = new System.Drawing.Point(242, 83);
this.txtPayTypeLabel.Multiline = true;
this.txtPayTypeLabel.Name = "txtPayTypeLabel";
this.txtPayTypeLabel.Size = new System.Drawing.Size(100, 20);
this.txtPayTypeLabel.TabIndex = 42;
//
// cmsHelp
//
this.cmsHelp.ImageScalingSize = new System.Drawing.Size(24, 24);
this.cmsHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.tsmi帮助,
this.tsmi注册,
this.tsmi关于,
this.tsmi检测更新});
this.cmsHelp.Name = "cmsHelp";
this.cmsHelp.Size = new System.Drawing.Size(181, 136);
//
// tsmi帮助
//
this.tsmi帮助.Image = ((System.Drawing.Image)(resources.GetObject("tsmi帮助.Image")));
this.tsmi帮助.Name = "tsmi帮助";
this.tsmi帮助.Size = new System.Drawing.Size(180, 32);
this.tsmi帮助.Text = "帮助文档";
this.tsmi帮助.Click += new System.EventHandler(this.btnOnlineHelp_Click);
//
// tsmi注册
//
this.tsmi注册.Image = ((System.Drawing.Image)(resources.GetObject("tsmi注册.Image")));
this.tsmi注册.Name = "tsmi注册";
this.tsmi注册.Size = new System.Drawing.Size(180, 32);
this.tsmi注册.Text = "注册表";
this.tsmi注册.Click += new System.EventHandler(this.btnReg_Click);
//
// tsmi关于
//
this.tsmi关于.Image = ((System.Drawing.Image)(resources.GetObject("tsmi关于.Image")));
this.tsmi关于.Name = "tsmi关于";
this.tsmi关于.Size = new System.Drawing.Size(180, 32);
this.tsmi关于.Text = "关于...";
this.tsmi关于.Click += new System.EventHandler(this.btnAbout_Click);
//
// tsmi检测更新
//
this.tsmi检测更新.Image = ((System.Drawing.Image)(resources.GetObject("tsmi检测更新.Image")));
this.tsmi检测更新.Name = "tsmi检测更新";
this.tsmi检测更新.Size = new System.Drawing.Size(180, 32);
this.tsmi检测更新.Text = "检测更新";
this.tsmi检测更新.Click += new System.EventHandler(this.btnUpdate_Click);
//
// cmsSetting
//
this.cmsSetting.ImageScalingSize = new System.Drawing.Size(24, 24);
this.cmsSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.btnGoodsSetting,
this.toolStripSeparator2,
this.btnPayTypeSetting,
this.toolStripSeparator1,
this.btnClassSetting,
this.btnKinderSetting,
this.btnPeopleSetting,
this.btnSystemSetting,
this.tsmi用户设置,
this.tsmi修改密码});
this.cmsSetting.Name = "cmsSetting";
this.cmsSetting.Size = new System.Drawing.Size(181, 286);
//
// btnGoodsSetting
//
this.btnGoodsSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnGoodsSetting.Image")));
this.btnGoodsSetting.Name = "btnGoodsSetting";
this.btnGoodsSetting.Size = new System.Drawing.Size(180, 32);
this.btnGoodsSetting.Text = "收费项目设置";
this.btnGoodsSetting.Click += new System.EventHandler(this.btnGoodsSetting_Click);
//
// toolStripSeparator2
//
this.toolStripSeparator2.Name = "toolStripSeparator2";
this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
//
// btnPayTypeSetting
//
this.btnPayTypeSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnPayTypeSetting.Image")));
this.btnPayTypeSetting.Name = "btnPayTypeSetting";
this.btnPayTypeSetting.Size = new System.Drawing.Size(180, 32);
this.btnPayTypeSetting.Text = "缴费方式设置";
this.btnPayTypeSetting.Click += new System.EventHandler(this.btnPayTypeSetting_Click);
//
// toolStripSeparator1
//
this.toolStripSeparator1.Name = "toolStripSeparator1";
this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
//
// btnClassSetting
//
this.btnClassSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnClassSetting.Image")));
this.btnClassSetting.Name = "btnClassSetting";
this.btnClassSetting.Size = new System.Drawing.Size(180, 32);
this.btnClassSetting.Text = "班级管理";
this.btnClassSetting.Click += new System.EventHandler(this.btnClassSetting_Click);
//
// btnKinderSetting
//
this.btnKinderSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnKinderSetting.Image")));
this.btnKinderSetting.Name = "btnKinderSetting";
this.btnKinderSetting.Size = new System.Drawing.Size(180, 32);
this.btnKinderSetting.Text = "学生管理";
this.btnKinderSetting.Click += new System.EventHandler(this.btnKinderSetting_Click);
//
// btnPeopleSetting
//
this.btnPeopleSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnPeopleSetting.Image")));
this.btnPeopleSetting.Name = "btnPeopleSetting";
this.btnPeopleSetting.Size = new System.Drawing.Size(180, 32);
this.btnPeopleSetting.Text = "缴费负责人设置";
this.btnPeopleSetting.Click += new System.EventHandler(this.btnPeopleSetting_Click);
//
// btnSystemSetting
//
this.btnSystemSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSystemSetting.Image")));
this.btnSystemSetting.Name = "btnSystemSetting";
this.btnSystemSetting.Size = new System.Drawing.Size(180, 32);
this.btnSystemSetting.Text = "系统设置...";
this.btnSystemSetting.Click += new System.EventHandler(this.btnSystemSetting_Click);
//
// tsmi用户设置
//
this.tsmi用户设置.Image = ((System.Drawing.Image)(resources.GetObject("tsmi用户设置.Image")));
this.tsmi用户设置.Name = "tsmi用户设置";
this.tsmi用户设置.Size = new System.Drawing.Size(180, 32);
this.tsmi用户设置.Text = "用户设置";
this.tsmi用户设置.Click += new System.EventHandler(this.tsmi用户设置_Click);
//
// tsmi修改密码
//
this.tsmi修改密码.Image = ((System.Drawing.Image)(resources.GetObject("tsmi修改密码.Image")));
this.tsmi修改密码.Name = "tsmi修改密码";
this.tsmi修改密码.Size = new System.Drawing.Size(180, 32);
this.tsmi修改密码.Text = "修改密码";
this.tsmi修改密码.Click += new System.EventHandler(this.tsmi修改密码_Click);
//
// cmsRecord
//
this.cmsRecord.ImageScalingSize = new System.Drawing.Size(24, 24);
this.cmsRecord.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.tsmi查看明细,
this.tsmi以此新建,
this.tsmi删除,
this.tsmi作废});
this.cmsRecord.Name = "cmsRecord";
this.cmsRecord.Size = new System.Drawing.Size(181, 150);
//
// tsmi查看明细
//
this.tsmi查看明细.Image = ((System.Drawing.Image)(resources.GetObject("tsmi查看明细.Image")));
this.tsmi查看明细.Name = "tsmi查看明细";
this.tsmi查看明细.Size = new System.Drawing.Size(180, 32);
this.tsmi查看明细.Text = "查看明细";
this.tsmi查看明细.Click += new System.EventHandler(this.tsmi查看明细_Click);
//
// tsmi以此新建
//
this.tsmi以此新建.Image = ((System.Drawing.Image)(resources.GetObject("tsmi以此新建.Image")));
this.tsmi以此新建.Name = "tsmi以此新建";
this.tsmi以此新建.Size = new System.Drawing.Size(180, 32);
this.tsmi以此新建.Text = "以此新建";
this.tsmi以此新建.Click += new System.EventHandler(this.tsmi以此新建_Click);
//
// tsmi删除
//
this.tsmi删除.Image = ((System.Drawing.Image)(resources.GetObject("tsmi删除.Image")));
this.tsmi删除.Name = "tsmi删除";
this.tsmi删除.Size = new System.Drawing.Size(180, 32);
this.tsmi删除.Text = "删除";
this.tsmi删除.Click += new System.EventHandler(this.tsmi删除_Click);
//
// tsmi作废
//
this.tsmi作废.Name = "tsmi作废";
this.tsmi作废.Size = new System.Drawing.Size(180, 32);
this.tsmi作废.Text = "作废";
this.tsmi作废.Click += new System.EventHandler(this.tsmi作废_Click);
//
// cmsDatabase
//
this.cmsDatabase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.tsmi备份数据库,
this.tsmi还原数据库,
this.tsmi自动备份设置,
this.tsmi初始化数据库});
this.cmsDatabase.Name = "cmsDatabase";
this.cmsDatabase.Size = new System.Drawing.Size(215, 112);
//
// tsmi备份数据库
//
this.tsmi备份数据库.Image = ((System.Drawing.Image)(resources.GetObject("tsmi备份数据库.Image")));
this.tsmi备份数据库.Name = "tsmi备份数据库";
this.tsmi备份数据库.Size = new System.Drawing.Size(214, 26);
this.tsmi备份数据库.Text = "备份数据库";
this.tsmi备份数据库.Click += new System.EventHandler(this.tsmi备份数据库_Click);
//
// tsmi还原数据库
//
this.tsmi还原数据库.Image = ((System.Drawing.Image)(resources.GetObject("tsmi还原数据库.Image")));
this.tsmi还原数据库.Name = "tsmi还原数据库";
this.tsmi还原数据库.Size = new System.Drawing.Size(214, 26);
this.tsmi还原数据库.Text = "还原数据库...";
this.tsmi还原数据库.Click += new System.EventHandler(this.tsmi还原数据库_Click);
//
// tsmi自动备份设置
//
this.tsmi自动备份设置.Image = ((System.Drawing.Image)(resources.GetObject("tsmi自动备份设置.Image")));
this.tsmi自动备份设置.Name = "tsmi自动备份设置";
this.tsmi自动备份设置.Size = new System.Drawing.Size(214, 26);
this.tsmi自动备份设置.Text = "自动备份设置...";
this.tsmi自动备份设置.Click += new System.EventHandler(this.tsmi自动备份设置_Click);
//
// tsmi初始化数据库
//
this.tsmi初始化数据库.Image = ((System.Drawing.Image)(resources.GetObject("tsmi初始化数据库.Image")));
this.tsmi初始化数据库.Name = "tsmi初始化数据库";
this.tsmi初始化数据库.Size = new System.Drawing.Size(214, 26);
this.tsmi初始化数据库.Text = "新建数据库...";
this.tsmi初始化数据库.Click += new System.EventHandler(this.tsmi初始化数据库_Click);
//
// btnDisabled
//
this.btnDisabled.Location = new System.Drawing.Point(13, 571);
this.btnDisabled.Name = "btnDisabled";
this.btnDisabled.Size = new System.Drawing.Size(94, 27);
this.btnDisabled.TabIndex = 30;
this.btnDisabled.Text = "收据作废";
this.btnDisabled.UseVisualStyleBackColor = true;
this.btnDisabled.Click += new System.EventHandler(this.btnDisabled_Click);
//
// timer1
//
this.timer1.Enabled = true;
this.timer1.Interval = 1000;
this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
//
// btnEdit
//
this.btnEdit.Location = new System.Drawing.Point(234, 610);
this.btnEdit.Name = "btnEdit";
this.btnEdit.Size = new System.Drawing.Size(94, 26);
this.btnEdit.TabIndex = 33;
this.btnEdit.Text = "修改...";
this.btnEdit.UseVisualStyleBackColor = true;
this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
//
// ucRecordDetail1
//
this.ucRecordDetail1.BackColor = System.Drawing.Color.White;
this.ucRecordDetail1.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.ucRecordDetail1.DePrice = 0F;
this.ucRecordDetail1.DeQuantity = 0F;
this.ucRecordDetail1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
this.ucRecordDetail1.Index = 0;
this.ucRecordDetail1.Location = new System.Drawing.Point(0, 3);
this.ucRecordDetail1.MyDetail = null;
this.ucRecordDetail1.NameLabelWidth = 100;
this.ucRecordDetail1.NameWidth = 240;
this.ucRecordDetail1.Price = 1000F;
this.ucRecordDetail1.Quantity = 1F;
this.ucRecordDetail1.Size = new System.Drawing.Size(448, 23);
this.ucRecordDetail1.TabIndex = 2;
//
// ucRecordDetail2
//
this.ucRecordDetail2.BackColor = System.Drawing.Color.White;
this.ucRecordDetail2.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.ucRecordDetail2.DePrice = 2.113708E+13F;
this.ucRecordDetail2.DeQuantity = 2.113708E+13F;
this.ucRecordDetail2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
this.ucRecordDetail2.Index = 1;
this.ucRecordDetail2.Location = new System.Drawing.Point(0, 29);
this.ucRecordDetail2.MyDetail = null;
this.ucRecordDetail2.NameLabelWidth = 100;
this.ucRecordDetail2.NameWidth = 240;
this.ucRecordDetail2.Price = 2.113708E+13F;
this.ucRecordDetail2.Quantity = 2.113708E+13F;
this.ucRecordDetail2.Size = new System.Drawing.Size(448, 23);
this.ucRecordDetail2.TabIndex = 3;
//
// ucRecordDetail3
//
this.ucRecordDetail3.BackColor = System.Drawing.Color.White;
this.ucRecordDetail3.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.ucRecordDetail3.DePrice = 0F;
this.ucRecordDetail3.DeQuantity = 0F;
this.ucRecordDetail3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
this.ucRecordDetail3.Index = 2;
this.ucRecordDetail3.Location = new System.Drawing.Point(0, 55);
this.ucRecordDetail3.MyDetail = null;
this.ucRecordDetail3.NameLabelWidth = 100;
this.ucRecordDetail3.NameWidth = 240;
this.ucRecordDetail3.Price = 0F;
this.ucRecordDetail3.Quantity = 1F;
this.ucRecordDetail3.Size = new System.Drawing.Size(448, 23);
this.ucRecordDetail3.TabIndex = 4;
//
// ucRecordDetail4
//
this.ucRecordDetail4.BackColor = System.Drawing.Color.White;
this.ucRecordDetail4.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.ucRecordDetail4.DePrice = 0F;
this.ucRecordDetail4.DeQuantity = 0F;
this.ucRecordDetail4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
this.ucRecordDetail4.Index = 3;
this.ucRecordDetail4.Location = new System.Drawing.Point(0, 81);
this.ucRecordDetail4.MyDetail = null;
this.ucRecordDetail4.NameLabelWidth = 100;
this.ucRecordDetail4.NameWidth = 240;
this.ucRecordDetail4.Price = 0F;
this.ucRecordDetail4.Quantity = 1F;
this.ucRecordDetail4.Size = new System.Drawing.Size(448, 23);
this.ucRecordDetail4.TabIndex = 5;
//
// ucRecordDetail5
//
this.ucRecordDetail5.BackColor = System.Drawing.Color.White;
this.ucRecordDetail5.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.ucRecordDetail5.DePrice = 0F;
this.ucRecordDetail5.DeQuantity = 0F;
this.ucRecordDetail5.Font = new System.Drawing.Font("微软雅黑", 9.75F);
this.ucRecordDetail5.Index = 4;
this.ucRecordDetail5.Location = new System.Drawing.Point(0, 107);
this.ucRecordDetail5.MyDetail = null;
this.ucRecordDetail5.NameLabelWidth = 100;
this.ucRecordDetail5.NameWidth = 240;
this.ucRecordDetail5.Price = 0F;
this.ucRecordDetail5.Quantity = 1F;
this.ucRecordDetail5.Size = new System.Drawing.Size(448, 23);
this.ucRecordDetail5.TabIndex = 6;
//
// dataGridView1
//
this.dataGridView1.AllowUserToAddRows = false;
this.dataGridView1.AllowUserToDeleteRows = false;
this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
this.dataGridView1.ContextMenuStrip = this.cmsRecord;
dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
this.dataGridView1.ColumnHeadersHeight = 40;
this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
this.colNo,
this.colDateTime,
this.colKinder,
this.colClass,
this.colAmount,
this.colPayType,
this.colPeople1,
this.colPeople2,
this.Column8,
this.Column1,
this.Column9});
this.dataGridView1.Location = new System.Drawing.Point(19, 65);
this.dataGridView1.MultiSelect = false;
this.dataGridView1.Name = "dataGridView1";
this.dataGridView1.ReadOnly = true;
this.dataGridView1.RowHeadersVisible = false;
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.RoyalBlue;
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
this.dataGridView1.RowTemplate.Height = 23;
this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.dataGridView1.Size = new System.Drawing.Size(470, 508);
this.dataGridView1.TabIndex = 32;
this.dataGridView1.VirtualMode = true;
this.dataGridView1.SelectionChanged += new System.EventHandler(this.DataGridView1_SelectionChanged);
this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DataGridView1_MouseDoubleClick);
this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
//
// colNo
//
this.colNo.DataPropertyName = "No";
this.colNo.FillWeight = 30F;
this.colNo.HeaderText = "No.";
this.colNo.Name = "colNo";
this.colNo.ReadOnly = true;
//
// colDateTime
//
this.colDateTime.DataPropertyName = "DateTime";
this.colDateTime.FillWeight = 50F;
this.colDateTime.HeaderText = "时间";
this.colDateTime.Name = "colDateTime";
this.colDateTime.ReadOnly = true;
//
// colKinder
//
this.colKinder.DataPropertyName = "KinderName";
this.colKinder.FillWeight = 50F;
this.colKinder.HeaderText = "学生姓名";
this.colKinder.Name = "colKinder";
this.colKinder.ReadOnly = true;
//
// colClass
//
this.colClass.DataPropertyName = "ClassName";
this.colClass.FillWeight = 30F;
this.colClass.HeaderText = "班级";
this.colClass.Name = "colClass";
this.colClass.ReadOnly = true;
//
// colAmount
//
this.colAmount.DataPropertyName = "Amount";
this.colAmount.FillWeight = 30F;
this.colAmount.HeaderText = "金额(元)";
this.colAmount.Name = "colAmount";
this.colAmount.ReadOnly = true;
//
// colPayType
//
this.colPayType.DataPropertyName = "PayType";
this.colPayType.FillWeight = 35F;
this.colPayType.HeaderText = "方式";
this.colPayType.Name = "colPayType";
this.colPayType.ReadOnly = true;
//
// colPeople1
//
this.colPeople1.DataPropertyName = "People1";
this.colPeople1.FillWeight = 35F;
this.colPeople1.HeaderText = "图中左下角";
this.colPeople1.Name = "colPeople1";
this.colPeople1.ReadOnly = true;
//
// colPeople2
//
this.colPeople2.DataPropertyName = "People2";
this.colPeople2.FillWeight = 35F;
this.colPeople2.HeaderText = "图中右下角";
this.colPeople2.Name = "colPeople2";
this.colPeople2.ReadOnly = true;
//
// Column8
//
this.Column8.DataPropertyName = "User";
this.Column8.FillWeight = 30F;
this.Column8.HeaderText = "经手人";
this.Column8.Name = "Column8";
this.Column8.ReadOnly = true;
//
// Column1
//
this.Column1.DataPropertyName = "Printed";
this.Column1.FillWeight = 30F;
this.Column1.HeaderText = "打印次数";
this.Column1.Name = "Column1";
this.Column1.ReadOnly = true;
//
// Column9
//
this.Column9.DataPropertyName = "Remark";
this.Column9.FillWeight = 30F;
this.Column9.HeaderText = "备注";
this.Column9.Name = "Column9";
this.Column9.ReadOnly = true;
//
// frmMain
//
this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(1000, 639);
this.Controls.Add(this.groupRecord);
this.Controls.Add(this.groupInput);
this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.KeyPreview = true;
this.Name = "frmMain";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "ヾ(≧▽≦*)oevnevo Ver {0}";
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
this.Load += new System.EventHandler(this.frmMain_Load);
this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
this.groupInput.ResumeLayout(false);
this.groupInput.PerformLayout();
this.flowLayoutPanel1.ResumeLayout(false);
this.flowLayoutPanel1.PerformLayout();
this.panelRecordContent.ResumeLayout(false);
this.panelRecordContent.PerformLayout();
this.groupBox5.ResumeLayout(false);
this.groupBox5.PerformLayout();
this.cmsHelp.ResumeLayout(false);
this.cmsSetting.ResumeLayout(false);
this.cmsRecord.ResumeLayout(false);
this.cmsDatabase.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
this.ResumeLayout(false);
}

        #endregion

        private MyPrintRecord currentRecord;
        public static frmMain Instance;
        private MyPrintRecordFilter filterOfOrder;
        private List<MyKinder> listKinder;
        private List<MyClass> listClass;
        private List<MyGoods> listGoods;
        private System.Windows.Forms.GroupBox groupInput;
        private System.Windows.Forms.GroupBox groupRecord;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnDatabase;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TextBox txtRightText;
        private System.Windows.Forms.CheckBox ckbShowTime;
        private System.Windows.Forms.ComboBox cmbKinder;
        private System.Windows.Forms.TextBox txtKinderLabel;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.TextBox txtNoLabel;
        private System.Windows.Forms.DateTimePicker dtpDateTime;
        private System.Windows.Forms.TextBox txtDateTimeLabel;
        private System.Windows.Forms.TextBox txtBottomText;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.ComboBox cmbPeople2;
        private System.Windows.Forms.TextBox txtPeople2Label;
        private System.Windows.Forms.ComboBox cmbPeople1;
        private System.Windows.Forms.TextBox txtPeople1Label;
        private System.Windows.Forms.TextBox txtUnitLabel;
        private System.Windows.Forms.TextBox txtAmountHans;
        private System.Windows.Forms.TextBox txtAmountHansLabel;
        private System.Windows.Forms.TextBox txtColRemarkLabel;
        private System.Windows.Forms.TextBox txtColAmountLabel;
        private System.Windows.Forms.TextBox txtColPriceLabel;
        private System.Windows.Forms.TextBox txtColTypeLabel;
        private System.Windows.Forms.TextBox txtColNameLabel;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.ComboBox cmbTimeRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox cmbPayType;
        private System.Windows.Forms.TextBox txtPayTypeLabel;
        private System.Windows.Forms.ContextMenuStrip cmsHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmi帮助;
        private System.Windows.Forms.ToolStripMenuItem tsmi注册;
        private System.Windows.Forms.ToolStripMenuItem tsmi关于;
        private System.Windows.Forms.ToolStripMenuItem tsmi检测更新;
        private System.Windows.Forms.ContextMenuStrip cmsSetting;
        private System.Windows.Forms.ToolStripMenuItem btnPayTypeSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmi用户设置;
        private System.Windows.Forms.ToolStripMenuItem tsmi修改密码;
        private System.Windows.Forms.ToolStripMenuItem btnGoodsSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.ToolStripMenuItem btnSystemSetting;
        private System.Windows.Forms.ContextMenuStrip cmsRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmi以此新建;
        private System.Windows.Forms.ToolStripMenuItem tsmi删除;
        private System.Windows.Forms.Panel panelRecordContent;
        private System.Windows.Forms.ContextMenuStrip cmsDatabase;
        private System.Windows.Forms.ToolStripMenuItem tsmi备份数据库;
        private System.Windows.Forms.ToolStripMenuItem tsmi还原数据库;
        private System.Windows.Forms.ToolStripMenuItem tsmi自动备份设置;
        private System.Windows.Forms.ToolStripMenuItem tsmi初始化数据库;
        private System.Windows.Forms.Button btnDisabled;
        private System.Windows.Forms.ToolStripMenuItem tsmi作废;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.CheckBox ckbClickShowDetail;
        private System.Windows.Forms.ToolStripMenuItem tsmi查看明细;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ToolStripMenuItem btnKinderSetting;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox txtColDescLabel;
        private ucRecordDetail ucRecordDetail1;
        private ucRecordDetail ucRecordDetail2;
        private ucRecordDetail ucRecordDetail3;
        private ucRecordDetail ucRecordDetail4;
        private ucRecordDetail ucRecordDetail5;
        private System.Windows.Forms.TextBox txtClassLabel;
        private System.Windows.Forms.ToolStripMenuItem btnPeopleSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKinder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeople1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeople2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.Button btnChart;
        private System.Windows.Forms.ToolStripMenuItem btnClassSetting;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label label2;

        private void label2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("勾选“查看明细”后，在列表中选中一张收据，左边即显示它的内容。", "查看明细");
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            string kinder = cmbKinder.Text;
            listKinder = DataProvider.KinderProvider.GetList(cmbClass.SelectedIndex < 0 ? null : new MyKinder { Category = listClass[cmbClass.SelectedIndex].Id });
            SetItems(cmbKinder, listKinder.Select(k => k.Name));
            cmbKinder.SelectedIndex = cmbKinder.Items.IndexOf(kinder);
        }

        private void cmbKinder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbKinder.SelectedIndex < 0) return;
            var m = listKinder[cmbKinder.SelectedIndex];
            foreach (var c in listClass) if (c.Id == m.Category) cmbClass.Text = c.Name;
        }
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                dataGridView1.ClearSelection();
                return;
            }
            else
            {
                var cellRect = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                if (dataGridView1.GetRowDisplayRectangle(e.RowIndex, false).Contains(cellRect.X + e.X, cellRect.Y + e.Y))
                {
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[e.RowIndex].Selected = true;
                    var selectedRecord = dataGridView1.Rows[e.RowIndex].DataBoundItem as MyPrintRecord;
                    if (selectedRecord != null)
                    {
                        tsmi作废.Text = selectedRecord.IsDisabled != 1 ? "作废收据(&D)" : "收据反冲";
                    }
                }
            }
        }

        private void btnChart_Click(object sender, EventArgs e)
        {
            new frmChart().ShowDialog(this);
        }
    }
}
