/*
 * Editable answer option in the question form: the answer text plus a "right answer" check box,
 * converted to and from a JObject with "Text" and "Value" properties.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Вариант ответа в форме вопроса
    /// </summary>
    public class ExamAnswerObject : MasterControl
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox textBox_AnswerText;
        private CheckBox checkBox_IsRight;

        public ExamAnswerObject()
        {
            InitializeComponent();
        }

        public JObject GetAsJson()
        {
            dynamic obj = new JObject();
            obj.Text = textBox_AnswerText.Text;
            obj.Value = checkBox_IsRight.Checked;
            return obj;
        }

        public void SetFromJson(JObject _data)
        {
            textBox_AnswerText.Text = _data["Text"].ToString();
            // Value is read through its string form. A JSON true prints as "True", which
            // bool.Parse accepts, while a value that is not a boolean word throws FormatException.
            checkBox_IsRight.Checked = bool.Parse(_data["Value"].ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.textBox_AnswerText = new System.Windows.Forms.TextBox();
            this.checkBox_IsRight = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBox_AnswerText
            // 
            this.textBox_AnswerText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_AnswerText.Location = new System.Drawing.Point(3, 3);
            this.textBox_AnswerText.Name = "textBox_AnswerText";
            this.textBox_AnswerText.Size = new System.Drawing.Size(634, 22);
            this.textBox_AnswerText.TabIndex = 0;
            // 
            // checkBox_IsRight
            // 
            this.checkBox_IsRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_IsRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkBox_IsRight.Location = new System.Drawing.Point(637, 3);
            this.checkBox_IsRight.Name = "checkBox_IsRight";
            this.checkBox_IsRight.Size = new System.Drawing.Size(130, 24);
            this.checkBox_IsRight.TabIndex = 1;
            this.checkBox_IsRight.Text = "Правильный";
            this.checkBox_IsRight.UseVisualStyleBackColor = true;
            // 
            // ExamAnswerObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Controls.Add(this.textBox_AnswerText);
            this.Controls.Add(this.checkBox_IsRight);
            this.Name = "ExamAnswerObject";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(770, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
