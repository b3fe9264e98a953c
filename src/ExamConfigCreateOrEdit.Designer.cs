namespace CadresControlSystem
{
    partial class ExamConfigCreateOrEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamConfigCreateOrEdit));
            this.Root = new System.Windows.Forms.Panel();
            this.panel_DataGrids = new System.Windows.Forms.Panel();
            this.panel_Content = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_addParagraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_clearAll = new System.Windows.Forms.ToolStripButton();
            this.panel_Configuration = new System.Windows.Forms.Panel();
            this.dtp_TimeOnQuestion = new System.Windows.Forms.DateTimePicker();
            this.cb_UsedTimer = new System.Windows.Forms.CheckBox();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_testname = new System.Windows.Forms.Label();
            this.comboBox_ExamResultType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_warning = new System.Windows.Forms.Label();
            this.button_Save = new System.Windows.Forms.Button();
            this.Root.SuspendLayout();
            this.panel_DataGrids.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel_Configuration.SuspendLayout();
            this.SuspendLayout();
            // 
            // Root
            // 
            this.Root.AutoSize = true;
            this.Root.Controls.Add(this.panel_DataGrids);
            this.Root.Controls.Add(this.panel_Configuration);
            this.Root.Controls.Add(this.label_warning);
            this.Root.Controls.Add(this.button_Save);
            this.Root.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Root.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new System.Windows.Forms.Padding(20);
            this.Root.Size = new System.Drawing.Size(955, 620);
            this.Root.TabIndex = 2;
            // 
            // panel_DataGrids
            // 
            this.panel_DataGrids.AutoScroll = true;
            this.panel_DataGrids.BackColor = System.Drawing.Color.Transparent;
            this.panel_DataGrids.Controls.Add(this.panel_Content);
            this.panel_DataGrids.Controls.Add(this.toolStrip1);
            this.panel_DataGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DataGrids.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel_DataGrids.Location = new System.Drawing.Point(20, 174);
            this.panel_DataGrids.Name = "panel_DataGrids";
            this.panel_DataGrids.Size = new System.Drawing.Size(915, 371);
            this.panel_DataGrids.TabIndex = 7;
            // 
            // panel_Content
            // 
            this.panel_Content.AutoScroll = true;
            this.panel_Content.AutoSize = true;
            this.panel_Content.BackColor = System.Drawing.Color.Transparent;
            this.panel_Content.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Content.Location = new System.Drawing.Point(0, 28);
            this.panel_Content.Name = "panel_Content";
            this.panel_Content.Padding = new System.Windows.Forms.Padding(5);
            this.panel_Content.Size = new System.Drawing.Size(915, 10);
            this.panel_Content.TabIndex = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_addParagraph,
            this.toolStripButton_clearAll});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(915, 28);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_addParagraph
            // 
            this.toolStripButton_addParagraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_addParagraph.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_addParagraph.Image")));
            this.toolStripButton_addParagraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_addParagraph.Name = "toolStripButton_addParagraph";
            this.toolStripButton_addParagraph.Size = new System.Drawing.Size(136, 25);
            this.toolStripButton_addParagraph.Text = "Добавить раздел";
            this.toolStripButton_addParagraph.Click += new System.EventHandler(this.toolStripButton_addParagraph_Click);
            // 
            // toolStripButton_clearAll
            // 
            this.toolStripButton_clearAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_clearAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_clearAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_clearAll.Image")));
            this.toolStripButton_clearAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_clearAll.Name = "toolStripButton_clearAll";
            this.toolStripButton_clearAll.Size = new System.Drawing.Size(109, 25);
            this.toolStripButton_clearAll.Text = "Очистить все";
            this.toolStripButton_clearAll.Click += new System.EventHandler(this.toolStripButton_clearAll_Click);
            // 
            // panel_Configuration
            // 
            this.panel_Configuration.AutoSize = true;
            this.panel_Configuration.BackColor = System.Drawing.Color.Transparent;
            this.panel_Configuration.Controls.Add(this.dtp_TimeOnQuestion);
            this.panel_Configuration.Controls.Add(this.cb_UsedTimer);
            this.panel_Configuration.Controls.Add(this.textBox_name);
            this.panel_Configuration.Controls.Add(this.label_testname);
            this.panel_Configuration.Controls.Add(this.comboBox_ExamResultType);
            this.panel_Configuration.Controls.Add(this.label1);
            this.panel_Configuration.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Configuration.Location = new System.Drawing.Point(20, 20);
            this.panel_Configuration.Name = "panel_Configuration";
            this.panel_Configuration.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.panel_Configuration.Size = new System.Drawing.Size(915, 154);
            this.panel_Configuration.TabIndex = 0;
            // 
            // dtp_TimeOnQuestion
            // 
            this.dtp_TimeOnQuestion.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dtp_TimeOnQuestion.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtp_TimeOnQuestion.Enabled = false;
            this.dtp_TimeOnQuestion.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeOnQuestion.Location = new System.Drawing.Point(0, 118);
            this.dtp_TimeOnQuestion.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtp_TimeOnQuestion.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtp_TimeOnQuestion.Name = "dtp_TimeOnQuestion";
            this.dtp_TimeOnQuestion.ShowUpDown = true;
            this.dtp_TimeOnQuestion.Size = new System.Drawing.Size(915, 26);
            this.dtp_TimeOnQuestion.TabIndex = 6;
            this.dtp_TimeOnQuestion.TabStop = false;
            this.dtp_TimeOnQuestion.Value = new System.DateTime(2020, 4, 22, 0, 0, 0, 0);
            // 
            // cb_UsedTimer
            // 
            this.cb_UsedTimer.AutoSize = true;
            this.cb_UsedTimer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_UsedTimer.Dock = System.Windows.Forms.DockStyle.Top;
            this.cb_UsedTimer.Location = new System.Drawing.Point(0, 94);
            this.cb_UsedTimer.Name = "cb_UsedTimer";
            this.cb_UsedTimer.Size = new System.Drawing.Size(915, 24);
            this.cb_UsedTimer.TabIndex = 5;
            this.cb_UsedTimer.Text = "Включить лимит времени ответа на вопрос";
            this.cb_UsedTimer.UseVisualStyleBackColor = true;
            this.cb_UsedTimer.CheckedChanged += new System.EventHandler(this.cb_UsedTimer_CheckedChanged);
            // 
            // textBox_name
            // 
            this.textBox_name.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_name.Location = new System.Drawing.Point(0, 68);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(915, 26);
            this.textBox_name.TabIndex = 3;
            // 
            // label_testname
            // 
            this.label_testname.AutoSize = true;
            this.label_testname.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_testname.Location = new System.Drawing.Point(0, 48);
            this.label_testname.Name = "label_testname";
            this.label_testname.Size = new System.Drawing.Size(180, 20);
            this.label_testname.TabIndex = 4;
            this.label_testname.Text = "*Наименование теста:";
            // 
            // comboBox_ExamResultType
            // 
            this.comboBox_ExamResultType.BackColor = System.Drawing.Color.White;
            this.comboBox_ExamResultType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_ExamResultType.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox_ExamResultType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExamResultType.FormattingEnabled = true;
            this.comboBox_ExamResultType.Items.AddRange(new object[] {
            "Обычный",
            "Общий",
            "Испытательный срок",
            "Прием на работу",
            "Проверка руководителя"});
            this.comboBox_ExamResultType.Location = new System.Drawing.Point(0, 20);
            this.comboBox_ExamResultType.Name = "comboBox_ExamResultType";
            this.comboBox_ExamResultType.Size = new System.Drawing.Size(915, 28);
            this.comboBox_ExamResultType.TabIndex = 8;
            this.comboBox_ExamResultType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ExamResultType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "*Тип теста";
            // 
            // label_warning
            // 
            this.label_warning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_warning.ForeColor = System.Drawing.Color.Red;
            this.label_warning.Location = new System.Drawing.Point(20, 545);
            this.label_warning.Name = "label_warning";
            this.label_warning.Size = new System.Drawing.Size(915, 20);
            this.label_warning.TabIndex = 8;
            this.label_warning.Text = "УКАЖИТЕ ТИП ТЕСТА!";
            this.label_warning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_Save.Enabled = false;
            this.button_Save.Location = new System.Drawing.Point(20, 565);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(915, 35);
            this.button_Save.TabIndex = 1;
            this.button_Save.Text = "Сохранить";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // ExamConfigCreateOrEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(955, 620);
            this.Controls.Add(this.Root);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MinimizeBox = false;
            this.Name = "ExamConfigCreateOrEdit";
            this.Text = "Создать тест";
            this.Root.ResumeLayout(false);
            this.Root.PerformLayout();
            this.panel_DataGrids.ResumeLayout(false);
            this.panel_DataGrids.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel_Configuration.ResumeLayout(false);
            this.panel_Configuration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel Root;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Panel panel_Configuration;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_testname;
        private System.Windows.Forms.Panel panel_DataGrids;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_addParagraph;
        private System.Windows.Forms.ToolStripButton toolStripButton_clearAll;
        private System.Windows.Forms.Panel panel_Content;
        private System.Windows.Forms.CheckBox cb_UsedTimer;
        private System.Windows.Forms.DateTimePicker dtp_TimeOnQuestion;
        private System.Windows.Forms.ComboBox comboBox_ExamResultType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_warning;
    }
}
