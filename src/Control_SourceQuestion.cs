/*
 * Shows a question source as a single label and converts it to and from a JObject with one "Text"
 * property, so GetAsJson output can be fed straight back into SetFromJson.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace CadresControlSystem.MSUtil
{
    /// <summary>
    /// Источник вопроса, показанный в форме вопроса
    /// </summary>
    public class Control_SourceQuestion : MasterControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_SourceText;

        public Control_SourceQuestion()
        {
            InitializeComponent();
        }

        public JObject GetAsJson()
        {
            dynamic obj = new JObject();
            obj.Text = label_SourceText.Text;
            return obj;
        }

        /// <summary>
        /// Input without a "Text" key throws here, because the JObject indexer returns null before
        /// ToString is called.
        /// </summary>
        public void SetFromJson(JObject _data)
        {
            label_SourceText.Text = _data["Text"].ToString();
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
            this.label_SourceText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_SourceText
            // 
            this.label_SourceText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SourceText.Location = new System.Drawing.Point(0, 0);
            this.label_SourceText.Name = "label_SourceText";
            this.label_SourceText.Size = new System.Drawing.Size(767, 22);
            this.label_SourceText.TabIndex = 0;
            this.label_SourceText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Control_SourceQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Controls.Add(this.label_SourceText);
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Name = "Control_SourceQuestion";
            this.Size = new System.Drawing.Size(767, 22);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
