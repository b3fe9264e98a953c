/*
 * Shows the list of test configurations kept on the server and lets the user create, edit or
 * delete them by sending JSON requests through the parent form. BeginPlay sets the window title,
 * puts three action buttons on the global panel, adds a single text column and asks for all
 * configurations. Replies arrive later in JsonLoad, which branches on Type, then Func, then
 * Filter. A full listing fills the grid, a create, edit or delete reply either refreshes the list
 * or shows the error, and a category reply opens ExamConfigCreateOrEdit. Requests and replies are
 * matched only by these fields.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace CadresControlSystem
{
    public class frame_testsconfiguration : MasterControl
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridCustom dataGrid_tests;

        public frame_testsconfiguration()
        {
            InitializeComponent();
        }

        protected override void BeginPlay()
        {
            base.BeginPlay();

            this.GetParentForm().Text = "Конфигуратор тестов";

            // A null root skips the buttons, but a root of another type makes this cast throw
            // before the null check is reached.
            frame_globalpanel globalPanel = (frame_globalpanel)GetParentForm().GetRootControl();

            if (globalPanel != null)
            {
                // The panel is cleared before these three buttons are added, and each handler is a
                // new subscription on a new button.
                globalPanel.ClearSubButtonPanel();
                globalPanel.AddButtonToSubButtonPanel("Создать тест").Click += new EventHandler(buttonClick_CreateExamination);
                globalPanel.AddButtonToSubButtonPanel("Редактировать тест").Click += new EventHandler(buttonClick_EditExamination);
                globalPanel.AddButtonToSubButtonPanel("Удалить тест").Click += new EventHandler(buttonClick_RemoveExamination);
            }

            // The grid gets one declared column, which holds the test name.
            DataGridColumn column = new DataGridColumn();
            column.Type = EColumnType.Text;
            column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Text = "Наименование теста";
            dataGrid_tests.AddColumn(column);

            // This only sends the request; the rows appear when the All reply reaches JsonLoad.
            QueryAllExamConfigs();
        }

        private void QueryAllExamConfigs()
        {
            // Rows are cleared when the request is sent, so the grid stays empty until the reply
            // comes back. Every refresh after a create, edit or delete comes through here.
            dataGrid_tests.ClearRows();

            dynamic JSON = new JObject();
            JSON.Type = (int)SoketTypes.ManagingExaminations;
            JSON.Func = (int)SoketManagingExaminationsFuncs.QueryExaminationConfiguration;
            JSON.Filter = (int)EQueryExaminationConfigurationFilter.All;
            this.GetParentForm().SendJSON(JSON);
        }

        /// <summary>
        /// The base handler runs first. A message whose Type, Func or Filter matches no branch is
        /// left unhandled here.
        /// </summary>
        public override void JsonLoad(JObject JSON)
        {
            base.JsonLoad(JSON);

            if ((int)JSON["Type"] == (int)SoketTypes.ManagingExaminations)
            {
                if ((int)JSON["Func"] == (int)SoketManagingExaminationsFuncs.QueryExaminationConfiguration)
                {
                    if ((int)JSON["Filter"] == (int)EQueryExaminationConfigurationFilter.All)
                    {
                        // Examinations is an object keyed by position strings. The loop looks keys
                        // up by index, so a Count of 3 reads "0", "1" and "2", and the keys must
                        // run from "0" with no gap.
                        JObject examinations = JObject.Parse(JSON["Examinations"].ToString());

                        for (int i = 0; i < examinations.Count; i++)
                        {
                            JObject examination = JObject.Parse(examinations[i.ToString()].ToString());

                            var row = dataGrid_tests.AddRow(examination["name"].ToString());
                            // The row Tag holds the test id as a string; delete and edit read it
                            // from the selected row.
                            row.Tag = examination["id"].ToString();
                        }
                    }
                    else if ((int)JSON["Filter"] == (int)EQueryExaminationConfigurationFilter.CreateNew)
                    {
                        // This path opens the editor with neither QuestionCategories nor TestData
                        // set.
                        ExamConfigCreateOrEdit examConfigCreateOrEdit = new ExamConfigCreateOrEdit();
                        examConfigCreateOrEdit.SetParentForm(ParentForm);
                        examConfigCreateOrEdit.Show();
                    }
                }

                else if ((int)JSON["Func"] == (int)SoketManagingExaminationsFuncs.CreateExamination)
                {
                    // A JSON boolean turns into "True" or "False", which Boolean.Parse accepts. On
                    // success the whole list is requested again rather than one row being updated.
                    if (Boolean.Parse(JSON["Result"].ToString()) == true)
                    {
                        QueryAllExamConfigs();
                    }
                    else
                    {
                        // The server's Message text is shown as it stands.
                        MessageBox.Show(JSON["Message"].ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                else if ((int)JSON["Func"] == (int)SoketManagingExaminationsFuncs.EditExamination)
                {
                    if (Boolean.Parse(JSON["Result"].ToString()) == true)
                    {
                        QueryAllExamConfigs();
                    }
                    else
                    {
                        MessageBox.Show(JSON["Message"].ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                else if ((int)JSON["Func"] == (int)SoketManagingExaminationsFuncs.DeleteExamination)
                {
                    if (Boolean.Parse(JSON["Result"].ToString()) == true)
                    {
                        QueryAllExamConfigs();
                    }
                    else
                    {
                        MessageBox.Show(JSON["Message"].ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if ((int)JSON["Type"] == (int)SoketTypes.CreateExamConfig)
            {
                // The create and edit buttons only ask for data, and the editor is opened here
                // because it needs the categories from this reply.
                if ((int)JSON["Func"] == (int)SoketCreateExamConfigFuncs.QueryQuestionCategoriesAll)
                {
                    try
                    {
                        ExamConfigCreateOrEdit examConfigCreateOrEdit = new ExamConfigCreateOrEdit();
                        examConfigCreateOrEdit.SetParentForm(ParentForm);
                        // A missing or malformed QuestionCategory value goes to the catch, so it
                        // is logged and no editor opens.
                        examConfigCreateOrEdit.QuestionCategories = JObject.Parse(JSON["QuestionCategory"].ToString());
                        examConfigCreateOrEdit.Show();
                    }
                    catch (Exception ex)
                    {
                        TraceErrLog(ex);
                    }
                }

                else if ((int)JSON["Func"] == (int)SoketCreateExamConfigFuncs.QueryQuestionCategoriesByID)
                {
                    try
                    {
                        ExamConfigCreateOrEdit examConfigCreateOrEdit = new ExamConfigCreateOrEdit();
                        examConfigCreateOrEdit.SetParentForm(ParentForm);
                        examConfigCreateOrEdit.QuestionCategories = JObject.Parse(JSON["QuestionCategory"].ToString());
                        // Setting TestData from the reply's Test object is the only difference
                        // from the create path above.
                        examConfigCreateOrEdit.TestData = JObject.Parse(JSON["Test"].ToString());
                        examConfigCreateOrEdit.Show();
                    }
                    catch (Exception ex)
                    {
                        TraceErrLog(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Any exception in these steps, such as a Tag that is not numeric or a name cell that is
        /// null, shows the retry message and is not logged.
        /// </summary>
        private void buttonClick_RemoveExamination(object sender, EventArgs e)
        {
            try
            {
                if (dataGrid_tests.GetSelectedSingleRow() != null)
                {
                    // The name shown for confirmation comes from cell index 1 of the selected row.
                    if (MessageBox.Show("Вы действительно хотите удалить тест '" + dataGrid_tests.GetSelectedSingleRow().Cells[1].Value.ToString() + "'?", "Подтверждение удаления", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        dynamic JSON = new JObject();
                        JSON.Type = (int)SoketTypes.ManagingExaminations;
                        JSON.Func = (int)SoketManagingExaminationsFuncs.DeleteExamination;
                        // The id is read from the same row as the name in the confirmation.
                        JSON.Id = int.Parse(dataGrid_tests.GetSelectedSingleRow().Tag.ToString());
                        SendJson(JSON);
                    }
                }
                else
                {
                    MessageBox.Show("Тест не выбрана");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Повторите выбор теста");
            }
        }

        /// <summary>
        /// Sends only the request for all question categories; the editor opens when the reply is
        /// handled in JsonLoad.
        /// </summary>
        private void buttonClick_CreateExamination(object sender, EventArgs e)
        {
            dynamic JSON = new JObject();
            JSON.Type = (int)SoketTypes.CreateExamConfig;
            JSON.Func = (int)SoketCreateExamConfigFuncs.QueryQuestionCategoriesAll;
            this.GetParentForm().SendJSON(JSON);
        }

        private void buttonClick_EditExamination(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent while no test is selected.
                if (dataGrid_tests.GetSelectedSingleRow() == null)
                    return;
                dynamic JSON = new JObject();
                JSON.Type = (int)SoketTypes.CreateExamConfig;
                JSON.Func = (int)SoketCreateExamConfigFuncs.QueryQuestionCategoriesByID;
                // The edit request carries the id under TestID, while the delete request uses Id.
                JSON.TestID = int.Parse(dataGrid_tests.GetSelectedSingleRow().Tag.ToString());
                this.GetParentForm().SendJSON(JSON);
            }
            catch (Exception ex)
            {
                TraceErrLog(ex);
            }
        }

        /// <summary>
        /// Releases the designer components when disposing, then lets the base control dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, docks it to fill the control, and batches layout between SuspendLayout
        /// and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGrid_tests = new DataGridCustom();
            this.SuspendLayout();
            // 
            // dataGrid_tests
            // 
            this.dataGrid_tests.BackColor = System.Drawing.Color.Transparent;
            this.dataGrid_tests.Dock = DockStyle.Fill;
            this.dataGrid_tests.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataGrid_tests.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_tests.Margin = new Padding(6, 8, 6, 8);
            this.dataGrid_tests.Name = "dataGrid_tests";
            this.dataGrid_tests.Size = new System.Drawing.Size(938, 528);
            this.dataGrid_tests.TabIndex = 0;
            // 
            // frame_testsconfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dataGrid_tests);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "frame_testsconfiguration";
            this.Size = new System.Drawing.Size(938, 528);
            this.ResumeLayout(false);
        }
    }
}
