/*
 * Collects one search word and builds a question-load request, a JObject with Type, Func, Filter
 * and TagWord. It hands that request to whatever handler is attached to eventSendJson and then
 * closes; it sends nothing to the server itself. BeginPlay disables ParentForm, and EndPlay
 * enables it again.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Поиск вопроса
    /// </summary>
    public class Form_SearchQuestion : BaseForm
    {
        public delegate void onSendJson(dynamic JSON);
        public event onSendJson eventSendJson;

        private System.ComponentModel.IContainer components = null;
        private Label label_Text;
        private TextBox textBox_Text;
        private Button button_Save;

        public Form_SearchQuestion()
        {
            InitializeComponent();
        }

        public override void BeginPlay(object sender, EventArgs e)
        {
            base.BeginPlay(sender, e);
            ParentForm.Enabled = false;
        }

        public override void EndPlay(object sender, FormClosingEventArgs e)
        {
            base.EndPlay(sender, e);
            ParentForm.Enabled = true;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected, but the untrimmed text is what gets sent: "  exam
            // " passes this check and goes out with its spaces.
            if (textBox_Text.Text.Trim().Length == 0)
            {
                MessageBox.Show("Не заполнено обязательное поле 'Слово в тексте вопроса'", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dynamic JSON = new JObject();
            JSON.Type = (int)EQueryType.Question;
            JSON.Func = (int)EQFunc.Load;
            JSON.Filter = (int)EQFilter.ByTagWord;
            JSON.TagWord = textBox_Text.Text;
            // With no handler attached, the request is dropped and the dialog still closes.
            if (eventSendJson != null)
                eventSendJson(JSON);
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
            this.label_Text.Text = "*Слово в тексте вопроса:";
            // 
            // textBox_Text
            // 
            this.textBox_Text.Location = new System.Drawing.Point(15, 32);
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.Size = new System.Drawing.Size(457, 23);
            this.textBox_Text.TabIndex = 1;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Location = new System.Drawing.Point(352, 66);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(120, 30);
            this.button_Save.TabIndex = 2;
            this.button_Save.Text = "Найти";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // Form_SearchQuestion
            // 
            this.AcceptButton = this.button_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(484, 108);
            this.Controls.Add(this.label_Text);
            this.Controls.Add(this.textBox_Text);
            this.Controls.Add(this.button_Save);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SearchQuestion";
            this.Text = "Поиск вопроса";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
