/*
 * One answer option in the exam window. It holds a radio button and a check box that show the same
 * text, and only one of the two is visible at a time. SetMultiSelect shows the check box for
 * questions with several right answers, and IsChecked reads whichever control is visible. AnswerID
 * is not set in this class.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Вариант ответа в окне экзамена: переключатель, или флажок при нескольких правильных ответах
    /// </summary>
    public class Control_ExamAnswerContainer : MasterControl
    {
        public int AnswerID;

        private System.ComponentModel.IContainer components = null;
        private RadioButton radioButton_Answer;
        private CheckBox checkBox_Answer;

        public Control_ExamAnswerContainer()
        {
            InitializeComponent();
        }

        public void SetAnswerText(string _text)
        {
            radioButton_Answer.Text = _text;
            checkBox_Answer.Text = _text;
        }

        public void SetMultiSelect(bool _multiselect)
        {
            checkBox_Answer.Visible = _multiselect;
            radioButton_Answer.Visible = !_multiselect;
        }

        public bool IsChecked()
        {
            return checkBox_Answer.Visible ? checkBox_Answer.Checked : radioButton_Answer.Checked;
        }

        /// <summary>
        /// Clearing a sibling's radio button fires that sibling's own handler, which stops at once
        /// because its Checked is now false. Check boxes are never touched here, so multi-select
        /// answers stay independent of each other.
        /// </summary>
        private void radioButton_Answer_CheckedChanged(object sender, EventArgs e)
        {
            // Каждый ответ в своем контейнере, поэтому переключатели соседей снимаются здесь
            if (radioButton_Answer.Checked && Parent != null)
            {
                foreach (Control_ExamAnswerContainer other in Parent.Controls.OfType<Control_ExamAnswerContainer>())
                {
                    if (other != this)
                        other.radioButton_Answer.Checked = false;
                }
            }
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
            this.radioButton_Answer = new System.Windows.Forms.RadioButton();
            this.checkBox_Answer = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // radioButton_Answer
            // 
            this.radioButton_Answer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton_Answer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButton_Answer.Location = new System.Drawing.Point(5, 0);
            this.radioButton_Answer.Name = "radioButton_Answer";
            this.radioButton_Answer.Size = new System.Drawing.Size(595, 36);
            this.radioButton_Answer.TabIndex = 0;
            this.radioButton_Answer.UseVisualStyleBackColor = true;
            this.radioButton_Answer.CheckedChanged += new System.EventHandler(this.radioButton_Answer_CheckedChanged);
            // 
            // checkBox_Answer
            // 
            this.checkBox_Answer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_Answer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_Answer.Location = new System.Drawing.Point(5, 0);
            this.checkBox_Answer.Name = "checkBox_Answer";
            this.checkBox_Answer.Size = new System.Drawing.Size(595, 36);
            this.checkBox_Answer.TabIndex = 1;
            this.checkBox_Answer.UseVisualStyleBackColor = true;
            this.checkBox_Answer.Visible = false;
            // 
            // Control_ExamAnswerContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Controls.Add(this.radioButton_Answer);
            this.Controls.Add(this.checkBox_Answer);
            this.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Name = "Control_ExamAnswerContainer";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Size = new System.Drawing.Size(600, 36);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
