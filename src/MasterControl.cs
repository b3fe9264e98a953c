/*
 * Base user control for screens hosted in MainForm. On its first Load it calls the overridable
 * BeginPlay once, and it lets subclasses receive JSON through JsonLoad and send it through the
 * parent form's SendJSON. It also offers helpers for placeholder text in text boxes and for
 * showing exception details.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;
using System.Text;
using System.Windows.Forms;

namespace CadresControlSystem
{
    public partial class MasterControl : UserControl
    {
        #region [ VARIABLES ]

        //DLL Imports
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msgm, uint wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        //Variables
        bool IsLoaded = false;

        /// <summary>
        /// EM_SETCUEBANNER works out to 0x1501, the edit-control message that sets a text box's
        /// placeholder text.
        /// </summary>
        const uint ECM_FIRST = 0x1500;
        const uint EM_SETCUEBANNER = ECM_FIRST + 1;

        #endregion

        #region [ CONSTRUCTOR ]

        public MasterControl()
        {
            InitializeComponent();
        }

        public void ToRemove()
        {
            this.Parent.Controls.Remove(this);
        }

        protected MainForm GetParentForm()
        {
            // The cast requires the hosting form to be a MainForm.
            return (MainForm)this.ParentForm;
        }

        protected virtual void BeginPlay() { }

        public virtual void JsonLoad(JObject JSON) { }

        protected virtual void SendJson(dynamic JSON)
        {
            GetParentForm().SendJSON(JSON);
        }

        private void MasterControl_Load(object sender, EventArgs e)
        {
            // The guard keeps BeginPlay to a single run even if Load is raised again.
            if (IsLoaded == false)
            {
                IsLoaded = true;
                BeginPlay();
            }
        }

        #endregion

        #region [ FUNCTIONS ]

        protected static void SetWatermark(TextBox _tb, string _watermarkText)
        {
            // A wParam of 0 hides the placeholder while the box has focus.
            SendMessage(_tb.Handle, EM_SETCUEBANNER, 0, _watermarkText);
        }

        protected internal static void TraceErrLog(Exception ex)
        {
            StackTrace trace = new StackTrace(ex, true);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Message: \"" + ex.Message + "\"\n");

            foreach (var frame in trace.GetFrames())
            {
                // Frames without line information report 0 and are skipped. Shown file names keep
                // only the part after the last backslash.
                if (frame.GetFileLineNumber() != 0x0)
                {
                    sb.AppendLine(string.Format("File: {0} [line: {1}]",
                        frame.GetFileName().Remove(0, frame.GetFileName().LastIndexOf("\\") + 1),
                        frame.GetFileLineNumber()));
                }
            }

            MessageBox.Show(
                sb.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion
    }
}
