/*
 * A dialog for creating or editing one exam question: its text, at most one source control and a
 * list of answer controls. SetValues fills it from an existing question's JSON and switches it
 * into edit mode. button_Save_Click checks the input, builds a JSON message and passes it to
 * MainForm.SendJSON. The ControlAdded/ControlRemoved handlers keep the answer counter and toolbar
 * buttons in step with the panels' contents. BeginPlay and EndPlay disable the parent form while
 * this dialog is open and enable it again afterwards.
 */
using CadresControlSystem.MSUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CadresControlSystem
{
    public partial class QuestionCreateOrEdit : BaseForm
    {
        /// <summary>
        /// Set only by SetValues. It chooses Func 1 rather than 2 on save and decides whether an Id
        /// is sent.
        /// </summary>
        private bool IsEdit = false;
        /// <summary>
        /// The JSON given to SetValues; on save only its "id" is read back.
        /// </summary>
        private JObject save_data;

        public QuestionCreateOrEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "Answers" and "Source" are themselves JSON strings inside _data, so each is parsed a
        /// second time. Answers are looked up by the keys "0" to Count-1, which is how
        /// button_Save_Click writes them.
        /// </summary>
        public void SetValues(JObject _data)
        {
            IsEdit = true;
            save_data = _data;
            textBox_questiontext.Text = _data["text"].ToString();
            JObject _answers = JObject.Parse(_data["Answers"].ToString());
            JObject _questionsource = JObject.Parse(_data["Source"].ToString());
            // An empty source object, saved as "{}", yields Count 0, so no source control is
            // added.
            if (_questionsource.Count > 0)
            {
                Control_SourceQuestion _sc = new Control_SourceQuestion();
                _sc.SetFromJson(_questionsource);
                AddSource(_sc);
            }

            for (int i = 0; i < _answers.Count; i++)
            {
                // CreateAnswerObject adds the control to the panel first, so the counter updates
                // before the control's values are filled in.
                var _o = CreateAnswerObject();
                _o.SetFromJson(JObject.Parse(_answers[i.ToString()].ToString()));
            }
        }

        /// <summary>
        /// Paired with EndPlay, which re-enables the parent form when this one closes.
        /// </summary>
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
            try
            {
                // The text needs at least 3 characters: "ab" (length 2) is rejected, "abc" passes.
                if (textBox_questiontext.Text.Length > 2)
                {
                    //Под каждый вопрос нужно придумать минимум по 2-3 ответа, иначе многие не будут знать правильный ответ .
                    if (panel_ContentAnswers.Controls.Count < 2)
                    {
                        MessageBox.Show("Вариантов ответа не может быть менее двух!", 
                                        "Ошибка данных",
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    bool _foundGood = false;
                    bool _foundBad = false;
                    // The parent form is cast to MainForm, both to send the message and to reach
                    // the category grid.
                    MainForm _main = (MainForm)ParentForm;
                    dynamic jsonobj = new JObject();
                    // Func is 1 when editing and 2 when creating; in edit mode the stored id goes
                    // along as Id.
                    jsonobj.Type = 6;
                    if (IsEdit)
                    {
                        jsonobj.Func = 1;
                    }
                    else
                    {
                        jsonobj.Func = 2;
                    }
                    //update
                    if (IsEdit)
                    {
                        var _tagID = save_data["id"].ToString();
                        jsonobj.Id = int.Parse(_tagID);
                    }


                    //create ,update
                    jsonobj.Name = textBox_questiontext.Text;
                    // The category comes from the row selected in the question-base frame's
                    // category grid. If the root control is null, nothing is sent, but the form
                    // still closes.
                    frame_globalpanel _globalPanel = (frame_globalpanel)_main.GetRootControl();

                    if (_globalPanel != null)
                    {
                        frame_questionsbase _qBase_root = (frame_questionsbase)_globalPanel.panel_ContainerContentBrowser.Controls[0];

                        if (_qBase_root != null)
                        {
                            var _tagID1 = _qBase_root.dataGrid_QuestionCategoryes.GetSelectedSingleRow().Tag.ToString();
                            jsonobj.CatId = int.Parse(_tagID1);
                            //create ,update
                            if (panel_SourceContent.Controls.Count > 0)
                            {
                                // The panel holds at most one source because AddSource clears it
                                // first, so only the first element is read.
                                var obj = panel_SourceContent.Controls.OfType<Control_SourceQuestion>().ElementAt(0);
                                jsonobj.Source = obj.GetAsJson();
                            }
                            else
                            {
                                // An empty JSON object, which SetValues treats as "no source".
                                jsonobj.Source = "{}";
                            }


                            //create ,update
                            JObject _answers = new JObject();
                            for (int i = 0; i < panel_ContentAnswers.Controls.Count; i++)
                            {
                                // Answers are read in the panel's collection order.
                                var _ans = panel_ContentAnswers.Controls.OfType<ExamAnswerObject>().ElementAt(i);
                                var obj = _ans.GetAsJson();

                                // An answer's "Value" holds its correctness flag as text: "True"
                                // counts as a correct answer, anything parsed as false as a wrong
                                // one.
                                if (bool.Parse((obj["Value"]).ToString()))
                                {
                                    _foundGood = true;
                                }
                                else
                                {
                                    _foundBad = true;
                                }

                                // Each answer text needs at least 2 characters. A single short
                                // answer aborts the whole save and leaves the form open.
                                if (obj["Text"].ToString().Length > 1)
                                {
                                    // The key is the running count, giving "0", "1", "2"… Because
                                    // any invalid answer aborts the save, the keys stay
                                    // contiguous, which SetValues relies on.
                                    _answers.Add(_answers.Count.ToString(), obj);
                                }
                                else
                                {
                                    MessageBox.Show("Заполните все обязательные поля [*].\nСодержимое поля не должно быть меньше 2х символов!",
                                                    "Ошибка данных",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    return;
                                }

                            }

                            // Having no correct answer is only a warning: choosing Yes carries on
                            // with the save.
                            if (!_foundGood)
                            {
                                if (MessageBox.Show("Ни один ответ не является правильным!\nПродолжить?",
                                                    "Внимание",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                                {
                                    return;
                                }

                            }
                            // Having no wrong answer is a hard stop. For example, two answers both
                            // marked correct are rejected.
                            if (!_foundBad)
                            {

                                MessageBox.Show("Хотя бы один из ответов должен быть не правильным.",
                                                      "Ошибка данных",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Warning);
                                return;
                            }

                            jsonobj.Answers = _answers;
                            // The full message now holds Type, Func, optional Id, Name, CatId,
                            // Source and Answers.
                            _main.SendJSON(jsonobj);
                        }
                    }

                }
                else
                {
                    MessageBox.Show("Заполните все обязательные поля [*].\nСодержимое поля не должно быть меньше 3х символов!",
                                    "Ошибка данных",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception _er)
            {
                // After an error is shown, execution falls through to Close below.
                MessageBox.Show(_er.ToString());
            }
            // This runs after a send, after a caught exception, or when the frames were not found.
            // The validation returns above skip it, so the user can correct the input.
            this.Close();
        }

        private void toolStripButton_AddAnswer_Click(object sender, EventArgs e)
        {
            CreateAnswerObject();
        }

        private void toolStripButton_ClearAnswersList_Click(object sender, EventArgs e)
        {
            if (panel_ContentAnswers.Controls.Count > 0)
            {
                if (MessageBox.Show("Вы действительно хотите очистить список ответов?",
                    "Внимание!", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Each Dispose takes the control out of the panel, so the loop always removes
                    // index 0 until the panel is empty. Every removal fires ControlRemoved and
                    // updates the counter.
                    while (panel_ContentAnswers.Controls.Count > 0)
                        panel_ContentAnswers.Controls[0].Dispose();
                }
            }
        }

        /// <summary>
        /// Wired to both ControlAdded and ControlRemoved of the answer panel. The Clear button is
        /// enabled only while at least one answer exists.
        /// </summary>
        private void panel_Content_ControlsChecked(object sender, ControlEventArgs e)
        {
            toolStrip_CountAnswers.Text = panel_ContentAnswers.Controls.Count.ToString();
            toolStripButton_ClearAnswersList.Enabled = panel_ContentAnswers.Controls.Count > 0;
        }

        /// <summary>
        /// Shared by the Add button and SetValues. It returns the new control so the caller can
        /// fill it.
        /// </summary>
        private ExamAnswerObject CreateAnswerObject()
        {
            ExamAnswerObject _answer = new ExamAnswerObject
            {
                Dock = DockStyle.Bottom
            };
            panel_ContentAnswers.Controls.Add(_answer);
            return _answer;
        }

        /// <summary>
        /// Open and Delete are available only while a source exists, and Add only while none does,
        /// which keeps the panel at one source at most.
        /// </summary>
        private void panel_SourceContent_CheckContent(object sender, ControlEventArgs e)
        {
            toolStripButton_SourceDel.Enabled = panel_SourceContent.Controls.Count > 0;
            toolStripButton_SourceOpen.Enabled = panel_SourceContent.Controls.Count > 0;
            toolStripButton_SourceAdd.Enabled = panel_SourceContent.Controls.Count == 0;
        }

        /// <summary>
        /// The source form calls back through eventCreateSource, and AddSource places the new
        /// control in this dialog.
        /// </summary>
        private void toolStripButton_SourceAdd_Click(object sender, EventArgs e)
        {
            Form_CreateOrEditQuestionSource _f = new Form_CreateOrEditQuestionSource();
            _f.SetParentForm(this);
            _f.eventCreateSource += AddSource;
            _f.Show();
        }

        /// <summary>
        /// Any existing source is cleared before the new one is added, so editing a source replaces
        /// it instead of adding a second one.
        /// </summary>
        public void AddSource(Control_SourceQuestion input)
        {
            if (panel_SourceContent.Controls.Count > 0)
            {
                panel_SourceContent.Controls.Clear();
            }
            panel_SourceContent.Controls.Add(input);
        }

        /// <summary>
        /// Only the source panel is cleared. The saved question keeps a source until the next save
        /// writes "{}".
        /// </summary>
        private void toolStripButton_SourceDel_Click(object sender, EventArgs e)
        {
            if (panel_SourceContent.Controls.Count > 0)
            {
                if (MessageBox.Show("Вы действительно хотите очистить источник вопроса?",
                    "Внимание!",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    panel_SourceContent.Controls.Clear();
                }
            }
        }

        /// <summary>
        /// The current source's JSON is loaded into a new source form. On confirmation the result
        /// comes back through AddSource and replaces the shown source.
        /// </summary>
        private void toolStripButton_SourceOpen_Click(object sender, EventArgs e)
        {
            if (panel_SourceContent.Controls.Count > 0)
            {
                var obj = panel_SourceContent.Controls.OfType<Control_SourceQuestion>().ElementAt(0);
                Form_CreateOrEditQuestionSource _f = new Form_CreateOrEditQuestionSource();
                _f.SetParentForm(this);
                _f.eventCreateSource += AddSource;
                _f.SetFromJson(obj.GetAsJson());
                _f.Show();
            }
            else
            {
                MessageBox.Show("Source not valid.",
                                "Ошибка данных",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
            }

        }
    }
}
