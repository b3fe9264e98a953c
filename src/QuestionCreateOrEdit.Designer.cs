namespace CadresControlSystem
{
    partial class QuestionCreateOrEdit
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
            this.Root = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel_ContentAnswers = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip_CountAnswers = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AddAnswer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ClearAnswersList = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_questiontext = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel_SourceContent = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_SourceOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SourceAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SourceDel = new System.Windows.Forms.ToolStripButton();
            this.button_Save = new System.Windows.Forms.Button();
            this.Root.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Root
            // 
            this.Root.AutoSize = true;
            this.Root.Controls.Add(this.groupBox1);
            this.Root.Controls.Add(this.groupBox2);
            this.Root.Controls.Add(this.groupBox3);
            this.Root.Controls.Add(this.button_Save);
            this.Root.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Root.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new System.Windows.Forms.Padding(10);
            this.Root.Size = new System.Drawing.Size(800, 406);
            this.Root.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.panel_ContentAnswers);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(10, 206);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(780, 155);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Варианты ответов";
            // 
            // panel_ContentAnswers
            // 
            this.panel_ContentAnswers.AutoScroll = true;
            this.panel_ContentAnswers.AutoSize = true;
            this.panel_ContentAnswers.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ContentAnswers.Location = new System.Drawing.Point(3, 47);
            this.panel_ContentAnswers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_ContentAnswers.Name = "panel_ContentAnswers";
            this.panel_ContentAnswers.Size = new System.Drawing.Size(774, 0);
            this.panel_ContentAnswers.TabIndex = 5;
            this.panel_ContentAnswers.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panel_Content_ControlsChecked);
            this.panel_ContentAnswers.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.panel_Content_ControlsChecked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStrip_CountAnswers,
            this.toolStripButton2,
            this.toolStripButton_AddAnswer,
            this.toolStripButton_ClearAnswersList});
            this.toolStrip1.Location = new System.Drawing.Point(3, 22);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(774, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(120, 22);
            this.toolStripButton1.Text = "Количество ответов:";
            // 
            // toolStrip_CountAnswers
            // 
            this.toolStrip_CountAnswers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStrip_CountAnswers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_CountAnswers.Name = "toolStrip_CountAnswers";
            this.toolStrip_CountAnswers.Size = new System.Drawing.Size(13, 22);
            this.toolStrip_CountAnswers.Text = "0";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_AddAnswer
            // 
            this.toolStripButton_AddAnswer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AddAnswer.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripButton_AddAnswer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AddAnswer.Name = "toolStripButton_AddAnswer";
            this.toolStripButton_AddAnswer.Size = new System.Drawing.Size(63, 22);
            this.toolStripButton_AddAnswer.Text = "Добавить";
            this.toolStripButton_AddAnswer.Click += new System.EventHandler(this.toolStripButton_AddAnswer_Click);
            // 
            // toolStripButton_ClearAnswersList
            // 
            this.toolStripButton_ClearAnswersList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_ClearAnswersList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ClearAnswersList.Enabled = false;
            this.toolStripButton_ClearAnswersList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ClearAnswersList.Name = "toolStripButton_ClearAnswersList";
            this.toolStripButton_ClearAnswersList.Size = new System.Drawing.Size(63, 22);
            this.toolStripButton_ClearAnswersList.Text = "Очистить";
            this.toolStripButton_ClearAnswersList.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton_ClearAnswersList.Click += new System.EventHandler(this.toolStripButton_ClearAnswersList_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_questiontext);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(10, 66);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBox2.Size = new System.Drawing.Size(780, 140);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Текст вопроса";
            // 
            // textBox_questiontext
            // 
            this.textBox_questiontext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_questiontext.Location = new System.Drawing.Point(3, 22);
            this.textBox_questiontext.Multiline = true;
            this.textBox_questiontext.Name = "textBox_questiontext";
            this.textBox_questiontext.Size = new System.Drawing.Size(774, 108);
            this.textBox_questiontext.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.panel_SourceContent);
            this.groupBox3.Controls.Add(this.toolStrip2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBox3.Size = new System.Drawing.Size(780, 56);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Источник";
            // 
            // panel_SourceContent
            // 
            this.panel_SourceContent.AutoScroll = true;
            this.panel_SourceContent.AutoSize = true;
            this.panel_SourceContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_SourceContent.Location = new System.Drawing.Point(3, 42);
            this.panel_SourceContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_SourceContent.Name = "panel_SourceContent";
            this.panel_SourceContent.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.panel_SourceContent.Size = new System.Drawing.Size(774, 4);
            this.panel_SourceContent.TabIndex = 6;
            this.panel_SourceContent.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panel_SourceContent_CheckContent);
            this.panel_SourceContent.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.panel_SourceContent_CheckContent);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_SourceOpen,
            this.toolStripButton_SourceAdd,
            this.toolStripButton_SourceDel});
            this.toolStrip2.Location = new System.Drawing.Point(3, 17);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(774, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton_SourceOpen
            // 
            this.toolStripButton_SourceOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SourceOpen.Enabled = false;
            this.toolStripButton_SourceOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SourceOpen.Name = "toolStripButton_SourceOpen";
            this.toolStripButton_SourceOpen.Size = new System.Drawing.Size(58, 22);
            this.toolStripButton_SourceOpen.Text = "Открыть";
            this.toolStripButton_SourceOpen.Click += new System.EventHandler(this.toolStripButton_SourceOpen_Click);
            // 
            // toolStripButton_SourceAdd
            // 
            this.toolStripButton_SourceAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SourceAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripButton_SourceAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SourceAdd.Name = "toolStripButton_SourceAdd";
            this.toolStripButton_SourceAdd.Size = new System.Drawing.Size(63, 22);
            this.toolStripButton_SourceAdd.Text = "Добавить";
            this.toolStripButton_SourceAdd.Click += new System.EventHandler(this.toolStripButton_SourceAdd_Click);
            // 
            // toolStripButton_SourceDel
            // 
            this.toolStripButton_SourceDel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_SourceDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SourceDel.Enabled = false;
            this.toolStripButton_SourceDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SourceDel.Name = "toolStripButton_SourceDel";
            this.toolStripButton_SourceDel.Size = new System.Drawing.Size(63, 22);
            this.toolStripButton_SourceDel.Text = "Очистить";
            this.toolStripButton_SourceDel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton_SourceDel.Click += new System.EventHandler(this.toolStripButton_SourceDel_Click);
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_Save.Location = new System.Drawing.Point(10, 361);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(780, 35);
            this.button_Save.TabIndex = 1;
            this.button_Save.Text = "Сохранить";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // QuestionCreateOrEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(800, 406);
            this.Controls.Add(this.Root);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuestionCreateOrEdit";
            this.Root.ResumeLayout(false);
            this.Root.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel Root;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.TextBox textBox_questiontext;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_AddAnswer;
        private System.Windows.Forms.ToolStripButton toolStripButton_ClearAnswersList;
        private System.Windows.Forms.Panel panel_ContentAnswers;
        private System.Windows.Forms.ToolStripLabel toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripButton2;
        private System.Windows.Forms.ToolStripLabel toolStrip_CountAnswers;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton_SourceAdd;
        private System.Windows.Forms.ToolStripButton toolStripButton_SourceDel;
        private System.Windows.Forms.Panel panel_SourceContent;
        private System.Windows.Forms.ToolStripButton toolStripButton_SourceOpen;
    }
}
