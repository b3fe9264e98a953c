/*
 * Base for the application's dialogs. The Load and FormClosing handlers forward to the virtual
 * BeginPlay and EndPlay hooks, so subclasses override those hooks instead of subscribing to the
 * events. ParentForm hides Form.ParentForm and holds whatever the caller passes to SetParentForm,
 * so subclasses that use it in BeginPlay need it set before the form is shown.
 */
using System;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Базовая форма диалогов
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Форма, из которой открыт диалог
        /// </summary>
        public new Form ParentForm { get; set; }

        public BaseForm()
        {
            InitializeComponent();
        }

        public void SetParentForm(Form _parent)
        {
            ParentForm = _parent;
        }

        public virtual void BeginPlay(object sender, EventArgs e) { }

        public virtual void EndPlay(object sender, FormClosingEventArgs e) { }

        protected static void TraceErrLog(Exception ex)
        {
            MasterControl.TraceErrLog(ex);
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            BeginPlay(sender, e);
        }

        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            EndPlay(sender, e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
