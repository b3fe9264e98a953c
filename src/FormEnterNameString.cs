/*
 * Dialog asking for a new test section's name and whether the section is rated by points. On save
 * it raises eventEnterString with those values and closes. It does not override BeginPlay, unlike
 * the handbook and source dialogs, so the parent form stays enabled while it is open.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Раздел теста
    /// </summary>
    public class FormEnterNameString : BaseForm
    {
        public delegate void onEnterString(int id, string name, bool ratebypoints);
        public event onEnterString eventEnterString;

        private System.ComponentModel.IContainer components = null;
        private Label label_Text;
        private TextBox textBox_Text;
        private CheckBox checkBox_RateByPoints;
        private Button button_Save;

        public FormEnterNameString()
        {
            InitializeComponent();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            if (textBox_Text.Text.Trim().Length == 0)
            {
                MessageBox.Show("Не заполнено обязательное поле 'Наименование раздела'", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The id passed is always 0 here, and the name goes out untrimmed; a name made only of
            // spaces was already rejected above.
            if (eventEnterString != null)
                eventEnterString(0, textBox_Text.Text, checkBox_RateByPoints.Checked);
            Close();
        }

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
            this.label_Text = new System.Windows.Forms.Label();
            this.textBox_Text = new System.Windows.Forms.TextBox();
            this.checkBox_RateByPoints = new System.Windows.Forms.CheckBox();
            this.button_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Text
            // 
            this.label_Text.AutoSize = true;
            this.label_Text.Location = new System.Drawing.Point(12, 9);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(200, 17);
            this.label_Text.TabIndex = 0;
            this.label_Text.Text = "*Наименование раздела:";
            // 
            // textBox_Text
            // 
            this.textBox_Text.Location = new System.Drawing.Point(15, 32);
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.Size = new System.Drawing.Size(457, 23);
            this.textBox_Text.TabIndex = 1;
            // 
            // checkBox_RateByPoints
            // 
            this.checkBox_RateByPoints.AutoSize = true;
            this.checkBox_RateByPoints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_RateByPoints.Location = new System.Drawing.Point(15, 71);
            this.checkBox_RateByPoints.Name = "checkBox_RateByPoints";
            this.checkBox_RateByPoints.Size = new System.Drawing.Size(200, 21);
            this.checkBox_RateByPoints.TabIndex = 3;
            this.checkBox_RateByPoints.Text = "Оценивать по баллам";
            this.checkBox_RateByPoints.UseVisualStyleBackColor = true;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Location = new System.Drawing.Point(352, 66);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(120, 30);
            this.button_Save.TabIndex = 2;
            this.button_Save.Text = "Добавить";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // FormEnterNameString
            // 
            this.AcceptButton = this.button_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(484, 108);
            this.Controls.Add(this.label_Text);
            this.Controls.Add(this.textBox_Text);
            this.Controls.Add(this.checkBox_RateByPoints);
            this.Controls.Add(this.button_Save);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEnterNameString";
            this.Text = "Раздел теста";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
