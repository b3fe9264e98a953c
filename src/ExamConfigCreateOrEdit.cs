/*
 * Edits the configuration of one test: its type, name, optional per-question time limit and an
 * ordered set of paragraph controls. A caller may fill TestData and QuestionCategories before the
 * form starts; BeginPlay then disables the parent form and loads the data, so the form works in
 * edit mode. The Save button stays disabled until a test type is chosen. Saving checks the inputs,
 * gathers each paragraph's JSON into one request, sends it through the parent MainForm and closes
 * the form. Closing re-enables the parent form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace CadresControlSystem
{
    public partial class ExamConfigCreateOrEdit : BaseForm
    {
        /// <summary>
        /// Set by SetValues; it chooses between Func 1 with the stored Id and Func 2 with id 0 when
        /// saving.
        /// </summary>
        private bool IsEdit = false;
        /// <summary>
        /// Expected keys: Id, DocType, Name, Timer.Used, Timer.Time and Paragraphs, where
        /// Paragraphs is keyed "0", "1", and so on.
        /// </summary>
        public JObject TestData;
        /// <summary>
        /// Handed to every paragraph control, both loaded and newly added.
        /// </summary>
        public JObject QuestionCategories;

        public ExamConfigCreateOrEdit()
        {
            InitializeComponent();
        }

        public void SetValues(JObject _data)
        {
            // When the TestData field is null, nothing is loaded and the form stays in create
            // mode.
            if (TestData == null) return;
            IsEdit = true;
            TestData = _data;
            // DocType is used directly as a combo index, so 0..4 match the five designer items;
            // setting it also enables Save through SelectedIndexChanged.
            comboBox_ExamResultType.SelectedIndex = int.Parse(TestData["DocType"].ToString());
            textBox_name.Text = TestData["Name"].ToString();
            cb_UsedTimer.Checked = bool.Parse(TestData["Timer"]["Used"].ToString());
            dtp_TimeOnQuestion.Value = DateTime.Parse(TestData["Timer"]["Time"].ToString());

            JObject TestItems = JObject.Parse(_data["Paragraphs"].ToString());
            // Paragraph keys are read as the strings "0" to Count-1, so a gap in the numbering
            // throws and is caught in BeginPlay.
            for (int i = 0; i < TestItems.Count; i++)
            {
                ExamParagraphObject item = new ExamParagraphObject(0, "", false);
                item.Dock = DockStyle.Bottom;
                item.mainForm = (MainForm)ParentForm;
                item.QuestionCategories = QuestionCategories;
                item.InitFromJson(TestItems[i.ToString()].ToObject<JObject>());
                panel_Content.Controls.Add(item);
            }
        }

        public override void BeginPlay(object sender, System.EventArgs e)
        {
            base.BeginPlay(sender, e);

            try
            {
                // Keeps the parent form disabled while this form is open; EndPlay turns it back
                // on.
                ParentForm.Enabled = false;
                SetValues(TestData);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public override void EndPlay(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            base.EndPlay(sender, e);
            ParentForm.Enabled = true;
        }

        private void button_Save_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (textBox_name.Text.Length == 0)
                {
                    MessageBox.Show("Не заполнено обязательное поле 'Название теста'", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only the time of day counts, so a picker showing 00:01:30 gives 90 seconds.
                int seconds = dtp_TimeOnQuestion.Value.Hour * 3600 + dtp_TimeOnQuestion.Value.Minute * 60 + dtp_TimeOnQuestion.Value.Second;
                if (cb_UsedTimer.Checked && seconds <= 0)
                {
                    MessageBox.Show("Время для теста должо быть больше нуля", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                dynamic Data = new JObject();
                dynamic test = new JObject();

                dynamic Timer = new JObject();

                // Func 1 updates an existing test and Func 2 creates one, which is why id is 0 in
                // the create case.
                Data.Type = 7;

                if (IsEdit)
                {
                    Data.Func = 1;
                    test.id = int.Parse(TestData["Id"].ToString());
                }
                else
                {
                    Data.Func = 2;
                    test.id = 0;
                }

                // Stored as the strings "True" or "False", and the time as a long time string;
                // SetValues reads them back with bool.Parse and DateTime.Parse.
                Timer.Used = cb_UsedTimer.Checked.ToString();
                Timer.Time = dtp_TimeOnQuestion.Value.ToLongTimeString();

                test.Timer = Timer;

                var myBuffer = new JObject(); //Контейнер для разделов

                //Перебор формочек разделов
                for (int i = 0; i < panel_Content.Controls.OfType<ExamParagraphObject>().Count(); i++)
                {
                    // Paragraphs are taken in the order of the Controls collection, and each is
                    // stored under its index, so the saved keys are "0".."n-1", the same scheme
                    // SetValues reads.
                    ExamParagraphObject item = panel_Content.Controls.OfType<ExamParagraphObject>().ElementAt(i); //Находим очередную формочку раздела
                    JObject itemData = item.GetAsJson();

                    if (itemData["categories"].ToObject<JObject>().Count == 0)
                    {
                        MessageBox.Show("Раздел не может быть пустым! Добавьте категорию.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A category with id "0" means nothing was picked from the list; one such
                    // category rejects the whole save before anything is sent.
                    for (int j = 0; j < itemData["categories"].ToObject<JObject>().Count; j++)
                    {
                        string filler = itemData["categories"].ToObject<JObject>()[j.ToString()]["id"].ToString();
                        if (filler == "0")
                        {
                            MessageBox.Show("Категория не может быть пустой! Выбирете категорию из списка", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    myBuffer.Add(i.ToString(), itemData); //Добавляем его в контейнер
                }

                //Добавляем все в json
                if (myBuffer.Count > 0)
                {
                    test.DocType = comboBox_ExamResultType.SelectedIndex;
                    test.Name = textBox_name.Text;
                    test.Paragraphs = myBuffer; //Добавляем информацию о разделах
                    
                    Data.Test = test;

                    MainForm parentForm = (MainForm)ParentForm;
                    parentForm.SendJSON(Data);

                    Close();
                }
                else
                {
                    // A test with no paragraphs is never sent.
                    MessageBox.Show("Добавьте раздел", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void toolStripButton_addParagraph_Click(object sender, EventArgs e)
        {
            FormEnterNameString form1 = new FormEnterNameString();
            // Once a name has been entered, the dialog's event calls PushParagraphObject, which
            // adds the new paragraph.
            form1.eventEnterString += new FormEnterNameString.onEnterString(PushParagraphObject);
            form1.SetParentForm(ParentForm);
            form1.Show();
        }

        private void PushParagraphObject(int id, string name, bool ratebypoints)
        {
            ExamParagraphObject item = new ExamParagraphObject(id, name, ratebypoints);
            item.Dock = DockStyle.Bottom;
            item.QuestionCategories = QuestionCategories;
            panel_Content.Controls.Add(item);
        }

        private void toolStripButton_clearAll_Click(object sender, EventArgs e)
        {
            // Disposing a control also removes it from its parent, so taking index 0 each time
            // empties the panel.
            if (panel_Content.Controls.Count > 0)
                if (MessageBox.Show("Вы действительно хотите очистить содержимое конфигурации?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    while (panel_Content.Controls.Count > 0)
                        panel_Content.Controls[0].Dispose();
        }

        private void cb_UsedTimer_CheckedChanged(object sender, EventArgs e)
        {
            dtp_TimeOnQuestion.Enabled = cb_UsedTimer.Checked;
        }

        private void comboBox_ExamResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 until a type is chosen, and Save starts disabled, so a test
            // can't be saved without a type.
            if (comboBox_ExamResultType.SelectedIndex >= 0)
            {
                button_Save.Enabled = true;
                label_warning.Visible = false;
            }
        }
    }
}
