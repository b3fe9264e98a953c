/*
 * Dialog for entering a question source. On save it builds a new Control_SourceQuestion by passing
 * its own GetAsJson result to that control's SetFromJson, hands the control to eventCreateSource
 * subscribers, and closes. SetFromJson pre-fills the text box for editing. While the dialog is
 * open the form stored as ParentForm is disabled, and it is re-enabled on close, so ParentForm
 * must be set before showing.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace CadresControlSystem.MSUtil
{
    /// <summary>
    /// Редактор источника вопроса
    /// </summary>
    public class Form_CreateOrEditQuestionSource : BaseForm
    {
        public delegate void onCreateSource(Control_SourceQuestion source);
        public event onCreateSource eventCreateSource;

        private System.ComponentModel.IContainer components = null;
        private Label label_SourceText;
        private TextBox textBox_SourceText;
        private Button button_Save;

        public Form_CreateOrEditQuestionSource()
        {
            InitializeComponent();
        }

        public JObject GetAsJson()
        {
            dynamic obj = new JObject();
            obj.Text = textBox_SourceText.Text;
            return obj;
        }

        public void SetFromJson(JObject _data)
        {
            textBox_SourceText.Text = _data["Text"].ToString();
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
            // Only an empty string is rejected, so text made only of spaces passes, unlike the
            // trimmed checks in the other dialogs.
            if (textBox_SourceText.Text.Length == 0)
            {
                MessageBox.Show("Не заполнено обязательное поле 'Источник'", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Control_SourceQuestion source = new Control_SourceQuestion();
            source.SetFromJson(GetAsJson());
            // The new control is not added to any container here; that is left to the subscriber.
            if (eventCreateSource != null)
                eventCreateSource(source);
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
            this.label_SourceText = new System.Windows.Forms.Label();
            this.textBox_SourceText = new System.Windows.Forms.TextBox();
            this.button_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_SourceText
            // 
            this.label_SourceText.AutoSize = true;
            this.label_SourceText.Location = new System.Drawing.Point(12, 9);
            this.label_SourceText.Name = "label_SourceText";
            this.label_SourceText.Size = new System.Drawing.Size(280, 17);
            this.label_SourceText.TabIndex = 0;
            this.label_SourceText.Text = "*Источник (документ, пункт, страница):";
            // 
            // textBox_SourceText
            // 
            this.textBox_SourceText.Location = new System.Drawing.Point(15, 32);
            this.textBox_SourceText.Name = "textBox_SourceText";
            this.textBox_SourceText.Size = new System.Drawing.Size(457, 23);
            this.textBox_SourceText.TabIndex = 1;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Location = new System.Drawing.Point(352, 66);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(120, 30);
            this.button_Save.TabIndex = 2;
            this.button_Save.Text = "Сохранить";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // Form_CreateOrEditQuestionSource
            // 
            this.AcceptButton = this.button_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(484, 108);
            this.Controls.Add(this.label_SourceText);
            this.Controls.Add(this.textBox_SourceText);
            this.Controls.Add(this.button_Save);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CreateOrEditQuestionSource";
            this.Text = "Источник вопроса";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
