namespace CadresControlSystem {
    partial class CreateExamination {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.Root = new System.Windows.Forms.Panel();
            this.checkedListBox_users = new System.Windows.Forms.CheckedListBox();
            this.button_SelectAll = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_Exams = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numeric_CountRepetitions = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CountRepetitions = new System.Windows.Forms.CheckBox();
            this.radioButton_forGuests = new System.Windows.Forms.RadioButton();
            this.radioButton_forUsers = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_Save = new System.Windows.Forms.Button();
            this.Root.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_CountRepetitions)).BeginInit();
            this.SuspendLayout();
            // 
            // Root
            // 
            this.Root.AutoSize = true;
            this.Root.Controls.Add(this.checkedListBox_users);
            this.Root.Controls.Add(this.button_SelectAll);
            this.Root.Controls.Add(this.label2);
            this.Root.Controls.Add(this.comboBox_Exams);
            this.Root.Controls.Add(this.label1);
            this.Root.Controls.Add(this.panel1);
            this.Root.Controls.Add(this.radioButton_forGuests);
            this.Root.Controls.Add(this.radioButton_forUsers);
            this.Root.Controls.Add(this.panel2);
            this.Root.Controls.Add(this.button_Save);
            this.Root.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Root.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new System.Windows.Forms.Padding(20);
            this.Root.Size = new System.Drawing.Size(800, 450);
            this.Root.TabIndex = 3;
            // 
            // checkedListBox_users
            // 
            this.checkedListBox_users.CheckOnClick = true;
            this.checkedListBox_users.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkedListBox_users.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox_users.FormattingEnabled = true;
            this.checkedListBox_users.Location = new System.Drawing.Point(20, 207);
            this.checkedListBox_users.Name = "checkedListBox_users";
            this.checkedListBox_users.Size = new System.Drawing.Size(760, 188);
            this.checkedListBox_users.TabIndex = 6;
            this.checkedListBox_users.TabStop = false;
            // 
            // button_SelectAll
            // 
            this.button_SelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_SelectAll.Location = new System.Drawing.Point(20, 177);
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.Size = new System.Drawing.Size(760, 30);
            this.button_SelectAll.TabIndex = 7;
            this.button_SelectAll.Text = "Выбрать всех";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(20, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Пользователи:";
            // 
            // comboBox_Exams
            // 
            this.comboBox_Exams.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_Exams.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox_Exams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Exams.FormattingEnabled = true;
            this.comboBox_Exams.ItemHeight = 20;
            this.comboBox_Exams.Location = new System.Drawing.Point(20, 129);
            this.comboBox_Exams.Name = "comboBox_Exams";
            this.comboBox_Exams.Size = new System.Drawing.Size(760, 28);
            this.comboBox_Exams.TabIndex = 2;
            this.comboBox_Exams.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(20, 99);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label1.Size = new System.Drawing.Size(48, 30);
            this.label1.TabIndex = 3;
            this.label1.Text = "Тест:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numeric_CountRepetitions);
            this.panel1.Controls.Add(this.checkBox_CountRepetitions);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(20, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 31);
            this.panel1.TabIndex = 10;
            // 
            // numeric_CountRepetitions
            // 
            this.numeric_CountRepetitions.Dock = System.Windows.Forms.DockStyle.Left;
            this.numeric_CountRepetitions.Enabled = false;
            this.numeric_CountRepetitions.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.numeric_CountRepetitions.Location = new System.Drawing.Point(213, 0);
            this.numeric_CountRepetitions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_CountRepetitions.Name = "numeric_CountRepetitions";
            this.numeric_CountRepetitions.Size = new System.Drawing.Size(67, 27);
            this.numeric_CountRepetitions.TabIndex = 1;
            this.numeric_CountRepetitions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_CountRepetitions
            // 
            this.checkBox_CountRepetitions.AutoSize = true;
            this.checkBox_CountRepetitions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_CountRepetitions.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_CountRepetitions.Location = new System.Drawing.Point(0, 0);
            this.checkBox_CountRepetitions.Name = "checkBox_CountRepetitions";
            this.checkBox_CountRepetitions.Size = new System.Drawing.Size(213, 31);
            this.checkBox_CountRepetitions.TabIndex = 0;
            this.checkBox_CountRepetitions.Text = "Количество повторений";
            this.checkBox_CountRepetitions.UseVisualStyleBackColor = true;
            this.checkBox_CountRepetitions.CheckedChanged += new System.EventHandler(this.checkBox_CountRepetitions_CheckedChanged);
            // 
            // radioButton_forGuests
            // 
            this.radioButton_forGuests.AutoSize = true;
            this.radioButton_forGuests.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton_forGuests.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButton_forGuests.Enabled = false;
            this.radioButton_forGuests.Location = new System.Drawing.Point(20, 44);
            this.radioButton_forGuests.Name = "radioButton_forGuests";
            this.radioButton_forGuests.Size = new System.Drawing.Size(760, 24);
            this.radioButton_forGuests.TabIndex = 9;
            this.radioButton_forGuests.Text = "Для гостей";
            this.radioButton_forGuests.UseVisualStyleBackColor = true;
            this.radioButton_forGuests.Visible = false;
            this.radioButton_forGuests.CheckedChanged += new System.EventHandler(this.radioButton_forGuests_CheckedChanged);
            // 
            // radioButton_forUsers
            // 
            this.radioButton_forUsers.AutoSize = true;
            this.radioButton_forUsers.Checked = true;
            this.radioButton_forUsers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton_forUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButton_forUsers.Location = new System.Drawing.Point(20, 20);
            this.radioButton_forUsers.Name = "radioButton_forUsers";
            this.radioButton_forUsers.Size = new System.Drawing.Size(760, 24);
            this.radioButton_forUsers.TabIndex = 8;
            this.radioButton_forUsers.TabStop = true;
            this.radioButton_forUsers.Text = "Для пользователей";
            this.radioButton_forUsers.UseVisualStyleBackColor = true;
            this.radioButton_forUsers.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(20, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 0);
            this.panel2.TabIndex = 0;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_Save.Location = new System.Drawing.Point(20, 395);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(760, 35);
            this.button_Save.TabIndex = 1;
            this.button_Save.Text = "Сохранить";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // CreateExamination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.Root);
            this.Name = "CreateExamination";
            this.Text = "Создать экзамен";
            this.Root.ResumeLayout(false);
            this.Root.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_CountRepetitions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel Root;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.ComboBox comboBox_Exams;
        private System.Windows.Forms.CheckedListBox checkedListBox_users;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_SelectAll;
        private System.Windows.Forms.RadioButton radioButton_forGuests;
        private System.Windows.Forms.RadioButton radioButton_forUsers;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numeric_CountRepetitions;
        private System.Windows.Forms.CheckBox checkBox_CountRepetitions;
    }
}
