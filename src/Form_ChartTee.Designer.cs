namespace thermograph
{
    partial class Form_ChartTee
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ChartTee));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.trackChart = new System.Windows.Forms.TrackBar();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.line2 = new Steema.TeeChart.Styles.Line();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Lv_List = new System.Windows.Forms.ListView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tb_MachineName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GB_DetailPrt = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.CB_Detail = new System.Windows.Forms.CheckBox();
            this.Btn_Print = new System.Windows.Forms.Button();
            this.Btn_Right = new System.Windows.Forms.Button();
            this.Btn_Left = new System.Windows.Forms.Button();
            this.dtStartDt = new System.Windows.Forms.DateTimePicker();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.LB_MSG = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackChart)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.GB_DetailPrt.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1379, 703);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 93);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1373, 607);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(203, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1167, 601);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.trackChart, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tChart1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1167, 601);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // trackChart
            // 
            this.trackChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackChart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackChart.LargeChange = 1;
            this.trackChart.Location = new System.Drawing.Point(3, 574);
            this.trackChart.Name = "trackChart";
            this.trackChart.Size = new System.Drawing.Size(1161, 24);
            this.trackChart.TabIndex = 4;
            this.trackChart.Scroll += new System.EventHandler(this.trackChart_Scroll);
            // 
            // tChart1
            // 
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Bottom.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.tChart1.Axes.Bottom.Labels.Font.Name = "Arial";
            this.tChart1.Axes.Bottom.Ticks.Length = 2;
            this.tChart1.Axes.Bottom.TicksInner.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Bottom.TicksInner.Visible = true;
            this.tChart1.Axes.Bottom.Title.Font.Name = "Arial";
            this.tChart1.Axes.Depth.AxisPen.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Depth.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.tChart1.Axes.Depth.Labels.Font.Name = "Arial";
            this.tChart1.Axes.Depth.Labels.ValueFormat = "0.0";
            this.tChart1.Axes.Depth.Ticks.Length = 2;
            this.tChart1.Axes.Depth.TicksInner.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Depth.TicksInner.Visible = true;
            this.tChart1.Axes.Depth.Title.Font.Name = "Arial";
            this.tChart1.Axes.DepthTop.AxisPen.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.DepthTop.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.tChart1.Axes.DepthTop.Labels.Font.Name = "Arial";
            this.tChart1.Axes.DepthTop.Ticks.Length = 2;
            this.tChart1.Axes.DepthTop.TicksInner.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.DepthTop.TicksInner.Visible = true;
            this.tChart1.Axes.DepthTop.Title.Font.Name = "Arial";
            this.tChart1.Axes.Left.Automatic = false;
            this.tChart1.Axes.Left.AutomaticMaximum = false;
            this.tChart1.Axes.Left.AutomaticMinimum = false;
            this.tChart1.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Left.Labels.Font.Name = "Arial";
            this.tChart1.Axes.Left.Maximum = 70;
            this.tChart1.Axes.Left.Minimum = -40;
            this.tChart1.Axes.Left.MinorTickCount = 2;
            this.tChart1.Axes.Left.MinorTicks.Length = 1;
            this.tChart1.Axes.Left.TicksInner.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Left.Title.Font.Name = "Arial";
            this.tChart1.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.tChart1.Axes.Right.Labels.Font.Name = "Arial";
            this.tChart1.Axes.Right.MaximumOffset = 60;
            this.tChart1.Axes.Right.Ticks.Length = 2;
            this.tChart1.Axes.Right.TicksInner.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Right.TicksInner.Visible = true;
            this.tChart1.Axes.Right.Title.Font.Name = "Arial";
            this.tChart1.Axes.Top.AxisPen.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Top.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.tChart1.Axes.Top.Labels.Font.Name = "Arial";
            this.tChart1.Axes.Top.Ticks.Length = 2;
            this.tChart1.Axes.Top.TicksInner.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tChart1.Axes.Top.TicksInner.Visible = true;
            this.tChart1.Axes.Top.Title.Font.Name = "Arial";
            this.tChart1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tChart1.Header.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.tChart1.Header.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.tChart1.Header.Brush.Gradient.SigmaFocus = 0F;
            this.tChart1.Header.Brush.Gradient.SigmaScale = 0F;
            this.tChart1.Header.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(0, 0, 255);
            this.tChart1.Header.Font.Name = "Arial";
            this.tChart1.Header.Lines = new string[] {
        "온도그래프"};
            this.tChart1.Header.Shadow.Height = 0;
            this.tChart1.Header.Shadow.Width = 0;
            this.tChart1.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.tChart1.Legend.Bottom = 23;
            this.tChart1.Legend.Brush.Gradient.Angle = 90;
            this.tChart1.Legend.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.tChart1.Legend.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.tChart1.Legend.Brush.Gradient.SigmaFocus = 0F;
            this.tChart1.Legend.Brush.Gradient.SigmaScale = 0F;
            this.tChart1.Legend.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Legend.CustomPosition = true;
            this.tChart1.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(243, 156, 53);
            this.tChart1.Legend.Font.Name = "Arial";
            this.tChart1.Legend.Left = 815;
            this.tChart1.Legend.Right = 961;
            this.tChart1.Legend.TextSymbolGap = 0;
            this.tChart1.Legend.Title.Brush.Gradient.Visible = true;
            this.tChart1.Legend.Top = 8;
            this.tChart1.Location = new System.Drawing.Point(3, 3);
            this.tChart1.Name = "tChart1";
            this.tChart1.Page.MaxPointsPerPage = 1440;
            this.tChart1.Panel.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tChart1.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 224, 224, 224);
            this.tChart1.Panel.Brush.Gradient.SigmaFocus = 0F;
            this.tChart1.Panel.Brush.Gradient.SigmaScale = 0F;
            this.tChart1.Panel.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tChart1.Panel.Shadow.Height = 0;
            this.tChart1.Panel.Shadow.Width = 0;
            this.tChart1.Panning.Allow = Steema.TeeChart.ScrollModes.Vertical;
            this.tChart1.Printer.Landscape = true;
            this.tChart1.Printer.PrintPanelBackground = true;
            this.tChart1.Printer.Resolution = 20;
            this.tChart1.Printer.UseAntiAlias = true;
            this.tChart1.Series.Add(this.line1);
            this.tChart1.Series.Add(this.line2);
            this.tChart1.Size = new System.Drawing.Size(1161, 565);
            this.tChart1.TabIndex = 5;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Walls.Back.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.tChart1.Walls.Back.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.tChart1.Walls.Back.Brush.Gradient.SigmaFocus = 0F;
            this.tChart1.Walls.Back.Brush.Gradient.SigmaScale = 0F;
            this.tChart1.Walls.Back.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Back.Brush.Gradient.Visible = false;
            this.tChart1.Walls.Back.Brush.Visible = false;
            this.tChart1.Walls.Bottom.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.tChart1.Walls.Bottom.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.tChart1.Walls.Bottom.Brush.Gradient.SigmaFocus = 0F;
            this.tChart1.Walls.Bottom.Brush.Gradient.SigmaScale = 0F;
            this.tChart1.Walls.Bottom.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Left.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.tChart1.Walls.Left.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.tChart1.Walls.Left.Brush.Gradient.SigmaFocus = 0F;
            this.tChart1.Walls.Left.Brush.Gradient.SigmaScale = 0F;
            this.tChart1.Walls.Left.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Right.Brush.Color = System.Drawing.Color.FromArgb(192, 192, 192);
            this.tChart1.Walls.Right.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.tChart1.Walls.Right.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.tChart1.Walls.Right.Brush.Gradient.SigmaFocus = 0F;
            this.tChart1.Walls.Right.Brush.Gradient.SigmaScale = 0F;
            this.tChart1.Walls.Right.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.View3D = false;
            this.tChart1.Zoom.Animated = true;
            this.tChart1.Zoom.AnimatedSteps = 4;
            this.tChart1.Zoom.Direction = Steema.TeeChart.ZoomDirections.Horizontal;
            this.tChart1.Zoom.History = true;
            this.tChart1.Zoom.MinPixels = 4;
            this.tChart1.Zoom.Pen.Visible = false;
            this.tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.tChart1_AfterDraw);
            this.tChart1.CursorChanged += new System.EventHandler(this.tChart1_CursorChanged);
            this.tChart1.Click += new System.EventHandler(this.tChart1_Click);
            this.tChart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tChart1_MouseMove);
            // 
            // line1
            // 
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.line1.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.line1.ColorEach = false;
            this.line1.Gradient.EndColor = System.Drawing.Color.FromArgb(180, 194, 219);
            this.line1.Gradient.MiddleColor = System.Drawing.Color.Empty;
            this.line1.Gradient.StartColor = System.Drawing.Color.FromArgb(68, 102, 163);
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(41, 61, 98);
            this.line1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.DownTriangle;
            this.line1.Title = "냉동온도";
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            // 
            // line2
            // 
            this.line2.Brush.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.line2.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.line2.ColorEach = false;
            this.line2.LinePen.Color = System.Drawing.Color.FromArgb(146, 94, 32);
            this.line2.Pointer.Brush.Gradient.Transparency = 100;
            this.line2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.line2.Title = "냉장온도";
            this.line2.XValues.DataMember = "X";
            this.line2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line2.YValues.DataMember = "Y";
            // 
            // cursorTool1
            // 
            this.cursorTool1.FollowMouse = true;
            this.cursorTool1.Style = Steema.TeeChart.Tools.CursorToolStyles.Vertical;
            this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Lv_List);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(194, 601);
            this.panel2.TabIndex = 1;
            // 
            // Lv_List
            // 
            this.Lv_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lv_List.FullRowSelect = true;
            this.Lv_List.GridLines = true;
            this.Lv_List.Location = new System.Drawing.Point(0, 0);
            this.Lv_List.Name = "Lv_List";
            this.Lv_List.Size = new System.Drawing.Size(194, 601);
            this.Lv_List.TabIndex = 3;
            this.Lv_List.UseCompatibleStateImageBehavior = false;
            this.Lv_List.View = System.Windows.Forms.View.Details;
            this.Lv_List.DoubleClick += new System.EventHandler(this.Lv_List_DoubleClick);
            this.Lv_List.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Lv_List_MouseClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.LB_MSG);
            this.panel3.Controls.Add(this.tb_MachineName);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.GB_DetailPrt);
            this.panel3.Controls.Add(this.Btn_Print);
            this.panel3.Controls.Add(this.Btn_Right);
            this.panel3.Controls.Add(this.Btn_Left);
            this.panel3.Controls.Add(this.dtStartDt);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1373, 84);
            this.panel3.TabIndex = 1;
            // 
            // tb_MachineName
            // 
            this.tb_MachineName.Location = new System.Drawing.Point(328, 31);
            this.tb_MachineName.Name = "tb_MachineName";
            this.tb_MachineName.ReadOnly = true;
            this.tb_MachineName.Size = new System.Drawing.Size(128, 21);
            this.tb_MachineName.TabIndex = 10;
            this.tb_MachineName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(265, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "단말번호 ";
            // 
            // GB_DetailPrt
            // 
            this.GB_DetailPrt.Controls.Add(this.radioButton2);
            this.GB_DetailPrt.Controls.Add(this.radioButton1);
            this.GB_DetailPrt.Controls.Add(this.CB_Detail);
            this.GB_DetailPrt.Location = new System.Drawing.Point(688, 9);
            this.GB_DetailPrt.Name = "GB_DetailPrt";
            this.GB_DetailPrt.Size = new System.Drawing.Size(289, 66);
            this.GB_DetailPrt.TabIndex = 8;
            this.GB_DetailPrt.TabStop = false;
            this.GB_DetailPrt.Text = "인쇄 설정";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(175, 38);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(75, 16);
            this.radioButton2.TabIndex = 9;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "모두 인쇄";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(175, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(93, 16);
            this.radioButton1.TabIndex = 8;
            this.radioButton1.Text = "1채널만 인쇄";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // CB_Detail
            // 
            this.CB_Detail.AutoSize = true;
            this.CB_Detail.Location = new System.Drawing.Point(18, 20);
            this.CB_Detail.Name = "CB_Detail";
            this.CB_Detail.Size = new System.Drawing.Size(76, 16);
            this.CB_Detail.TabIndex = 7;
            this.CB_Detail.Text = "내역 인쇄";
            this.CB_Detail.UseVisualStyleBackColor = true;
            // 
            // Btn_Print
            // 
            this.Btn_Print.Location = new System.Drawing.Point(1013, 19);
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Size = new System.Drawing.Size(115, 39);
            this.Btn_Print.TabIndex = 6;
            this.Btn_Print.Text = "인    쇄";
            this.Btn_Print.UseVisualStyleBackColor = true;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // Btn_Right
            // 
            this.Btn_Right.Location = new System.Drawing.Point(174, 27);
            this.Btn_Right.Name = "Btn_Right";
            this.Btn_Right.Size = new System.Drawing.Size(40, 22);
            this.Btn_Right.TabIndex = 5;
            this.Btn_Right.Text = "▶";
            this.Btn_Right.UseVisualStyleBackColor = true;
            this.Btn_Right.Click += new System.EventHandler(this.Btn_Right_Click);
            // 
            // Btn_Left
            // 
            this.Btn_Left.Location = new System.Drawing.Point(7, 27);
            this.Btn_Left.Name = "Btn_Left";
            this.Btn_Left.Size = new System.Drawing.Size(40, 22);
            this.Btn_Left.TabIndex = 4;
            this.Btn_Left.Text = "◀";
            this.Btn_Left.UseVisualStyleBackColor = true;
            this.Btn_Left.Click += new System.EventHandler(this.Btn_Left_Click);
            // 
            // dtStartDt
            // 
            this.dtStartDt.Location = new System.Drawing.Point(53, 28);
            this.dtStartDt.MaxDate = new System.DateTime(2298, 12, 31, 0, 0, 0, 0);
            this.dtStartDt.MinDate = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.dtStartDt.Name = "dtStartDt";
            this.dtStartDt.Size = new System.Drawing.Size(115, 21);
            this.dtStartDt.TabIndex = 3;
            this.dtStartDt.ValueChanged += new System.EventHandler(this.dtStartDt_ValueChanged);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // LB_MSG
            // 
            this.LB_MSG.AutoSize = true;
            this.LB_MSG.Location = new System.Drawing.Point(326, 63);
            this.LB_MSG.Name = "LB_MSG";
            this.LB_MSG.Size = new System.Drawing.Size(0, 12);
            this.LB_MSG.TabIndex = 11;
            // 
            // Form_ChartTee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1379, 703);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Form_ChartTee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "분석그래프";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.Form_ChartTee_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ChartTee_FormClosing);
            this.Load += new System.EventHandler(this.Form_ChartTee_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackChart)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.GB_DetailPrt.ResumeLayout(false);
            this.GB_DetailPrt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TrackBar trackChart;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView Lv_List;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button Btn_Right;
        private System.Windows.Forms.Button Btn_Left;
        private System.Windows.Forms.DateTimePicker dtStartDt;
        private System.Windows.Forms.Button Btn_Print;
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.Line line1;
        private Steema.TeeChart.Styles.Line line2;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.GroupBox GB_DetailPrt;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox CB_Detail;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.Label label1;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private System.Windows.Forms.TextBox tb_MachineName;
        private System.Windows.Forms.Label LB_MSG;
    }
}
