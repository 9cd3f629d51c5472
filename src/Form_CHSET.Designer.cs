namespace thermograph
{
    partial class Form_CHSET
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CHSET));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LB_MSG = new System.Windows.Forms.Label();
            this.lv_DetailInf = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RB_TWIST = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.RB_BASIC = new System.Windows.Forms.RadioButton();
            this.TB_MACHINE = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_MAINADDINF = new System.Windows.Forms.TextBox();
            this.BTN_DEL = new System.Windows.Forms.Button();
            this.BTN_EDIT = new System.Windows.Forms.Button();
            this.BTN_SAVE = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Lv_List = new System.Windows.Forms.ListView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BTN_FindMachine = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(668, 597);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LB_MSG);
            this.panel2.Controls.Add(this.lv_DetailInf);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.BTN_DEL);
            this.panel2.Controls.Add(this.BTN_EDIT);
            this.panel2.Controls.Add(this.BTN_SAVE);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(185, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(480, 591);
            this.panel2.TabIndex = 1;
            // 
            // LB_MSG
            // 
            this.LB_MSG.AutoSize = true;
            this.LB_MSG.Location = new System.Drawing.Point(10, 211);
            this.LB_MSG.Name = "LB_MSG";
            this.LB_MSG.Size = new System.Drawing.Size(37, 12);
            this.LB_MSG.TabIndex = 13;
            this.LB_MSG.Text = "정보 :";
            // 
            // lv_DetailInf
            // 
            this.lv_DetailInf.FullRowSelect = true;
            this.lv_DetailInf.GridLines = true;
            this.lv_DetailInf.Location = new System.Drawing.Point(12, 237);
            this.lv_DetailInf.Name = "lv_DetailInf";
            this.lv_DetailInf.Size = new System.Drawing.Size(450, 345);
            this.lv_DetailInf.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_DetailInf.TabIndex = 12;
            this.lv_DetailInf.UseCompatibleStateImageBehavior = false;
            this.lv_DetailInf.View = System.Windows.Forms.View.Details;
            this.lv_DetailInf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_DetailInf_MouseClick);
            this.lv_DetailInf.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_DetailInf_MouseDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RB_TWIST);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.RB_BASIC);
            this.groupBox1.Controls.Add(this.TB_MACHINE);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TB_MAINADDINF);
            this.groupBox1.Location = new System.Drawing.Point(19, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(323, 115);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // RB_TWIST
            // 
            this.RB_TWIST.AutoSize = true;
            this.RB_TWIST.Location = new System.Drawing.Point(210, 80);
            this.RB_TWIST.Name = "RB_TWIST";
            this.RB_TWIST.Size = new System.Drawing.Size(75, 16);
            this.RB_TWIST.TabIndex = 10;
            this.RB_TWIST.TabStop = true;
            this.RB_TWIST.Text = "채널 바뀜";
            this.RB_TWIST.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "차량번호";
            // 
            // RB_BASIC
            // 
            this.RB_BASIC.AutoSize = true;
            this.RB_BASIC.Location = new System.Drawing.Point(88, 82);
            this.RB_BASIC.Name = "RB_BASIC";
            this.RB_BASIC.Size = new System.Drawing.Size(99, 16);
            this.RB_BASIC.TabIndex = 9;
            this.RB_BASIC.TabStop = true;
            this.RB_BASIC.Text = "온도채널 기본";
            this.RB_BASIC.UseVisualStyleBackColor = true;
            // 
            // TB_MACHINE
            // 
            this.TB_MACHINE.Location = new System.Drawing.Point(88, 25);
            this.TB_MACHINE.Name = "TB_MACHINE";
            this.TB_MACHINE.ReadOnly = true;
            this.TB_MACHINE.Size = new System.Drawing.Size(127, 21);
            this.TB_MACHINE.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "등록정보";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "등록정보";
            // 
            // TB_MAINADDINF
            // 
            this.TB_MAINADDINF.Location = new System.Drawing.Point(88, 52);
            this.TB_MAINADDINF.Name = "TB_MAINADDINF";
            this.TB_MAINADDINF.ReadOnly = true;
            this.TB_MAINADDINF.Size = new System.Drawing.Size(127, 21);
            this.TB_MAINADDINF.TabIndex = 6;
            // 
            // BTN_DEL
            // 
            this.BTN_DEL.Location = new System.Drawing.Point(360, 154);
            this.BTN_DEL.Name = "BTN_DEL";
            this.BTN_DEL.Size = new System.Drawing.Size(98, 35);
            this.BTN_DEL.TabIndex = 2;
            this.BTN_DEL.Text = "종    료";
            this.BTN_DEL.UseVisualStyleBackColor = true;
            this.BTN_DEL.Click += new System.EventHandler(this.BTN_DEL_Click);
            // 
            // BTN_EDIT
            // 
            this.BTN_EDIT.Location = new System.Drawing.Point(360, 117);
            this.BTN_EDIT.Name = "BTN_EDIT";
            this.BTN_EDIT.Size = new System.Drawing.Size(98, 35);
            this.BTN_EDIT.TabIndex = 1;
            this.BTN_EDIT.Text = "저    장";
            this.BTN_EDIT.UseVisualStyleBackColor = true;
            this.BTN_EDIT.Click += new System.EventHandler(this.BTN_EDIT_Click);
            // 
            // BTN_SAVE
            // 
            this.BTN_SAVE.Location = new System.Drawing.Point(360, 80);
            this.BTN_SAVE.Name = "BTN_SAVE";
            this.BTN_SAVE.Size = new System.Drawing.Size(98, 35);
            this.BTN_SAVE.TabIndex = 0;
            this.BTN_SAVE.Text = "등    록";
            this.BTN_SAVE.UseVisualStyleBackColor = true;
            this.BTN_SAVE.Click += new System.EventHandler(this.BTN_SAVE_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(176, 591);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(176, 591);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Lv_List);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 75);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(170, 513);
            this.panel4.TabIndex = 1;
            // 
            // Lv_List
            // 
            this.Lv_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lv_List.FullRowSelect = true;
            this.Lv_List.GridLines = true;
            this.Lv_List.Location = new System.Drawing.Point(0, 0);
            this.Lv_List.Name = "Lv_List";
            this.Lv_List.Size = new System.Drawing.Size(170, 513);
            this.Lv_List.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.Lv_List.TabIndex = 2;
            this.Lv_List.UseCompatibleStateImageBehavior = false;
            this.Lv_List.View = System.Windows.Forms.View.Details;
            this.Lv_List.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Lv_List_MouseClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.BTN_FindMachine);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(170, 66);
            this.panel3.TabIndex = 0;
            // 
            // BTN_FindMachine
            // 
            this.BTN_FindMachine.Font = new System.Drawing.Font("Gulim", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.BTN_FindMachine.Location = new System.Drawing.Point(6, 6);
            this.BTN_FindMachine.Name = "BTN_FindMachine";
            this.BTN_FindMachine.Size = new System.Drawing.Size(229, 85);
            this.BTN_FindMachine.TabIndex = 0;
            this.BTN_FindMachine.Text = "차량검색&&재검색";
            this.BTN_FindMachine.UseVisualStyleBackColor = true;
            this.BTN_FindMachine.Click += new System.EventHandler(this.BTN_FindMachine_Click);
            // 
            // Form_CHSET
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 597);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_CHSET";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "온도채널 설정";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CHSET_FormClosing);
            this.Load += new System.EventHandler(this.Form_CHSET_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button BTN_FindMachine;
        private System.Windows.Forms.ListView Lv_List;
        private System.Windows.Forms.ListView lv_DetailInf;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RB_TWIST;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton RB_BASIC;
        private System.Windows.Forms.TextBox TB_MACHINE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_MAINADDINF;
        private System.Windows.Forms.Button BTN_DEL;
        private System.Windows.Forms.Button BTN_EDIT;
        private System.Windows.Forms.Button BTN_SAVE;
        private System.Windows.Forms.Label LB_MSG;
    }
}
