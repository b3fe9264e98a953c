/*
 * Lets the user pick one test and a set of users, then sends a request to the main form and
 * closes. TestData and UserData are keyed "0", "1", … in list order, so a list position maps
 * straight back to its entry's "id". BeginPlay fills the combo box and checked list from them and
 * disables the parent form; EndPlay enables it again. Both objects must be set before BeginPlay
 * runs, or the lists stay empty.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CadresControlSystem {
    public partial class CreateExamination : BaseForm {

        /// <summary>
        /// Entries are read by string keys "0" up to Count-1, each with "name" and "id".
        /// </summary>
        public JObject TestData;
        /// <summary>
        /// Same key layout as TestData, with "fio" and "id" per entry.
        /// </summary>
        public JObject UserData;

        public CreateExamination() {
            InitializeComponent();
        }

        public override void BeginPlay(object sender, System.EventArgs e) {
            base.BeginPlay(sender, e);

            try {
                // The parent stays disabled until EndPlay, so the form behaves as modal.
                ParentForm.Enabled = false;

                if(TestData != null) {
                    for(int i = 0; i < TestData.Count; i++) {
                        comboBox_Exams.Items.Add(TestData[i.ToString()]["name"].ToString());
                    }
                }

                if(UserData != null) {
                    for(int i = 0; i < UserData.Count; i++) {
                        checkedListBox_users.Items.Add(UserData[i.ToString()]["fio"].ToString());
                    }
                }

            } catch(Exception err) {
                MessageBox.Show(err.Message);
            }
        }

        public override void EndPlay(object sender, FormClosingEventArgs e) {
            base.EndPlay(sender, e);
            ParentForm.Enabled = true;
        }

        private void button_Save_Click(object sender, EventArgs e) {
            // SelectedIndex is -1 when no test is chosen.
            if(comboBox_Exams.SelectedIndex < 0) {
                MessageBox.Show("Выберете тест из списка", "Ошибка данных", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dynamic requestData = new JObject();

            requestData.Type = 9;
            requestData.Func = 2;
            // Combo position equals the data key; for example, index 2 reads TestData["2"]["id"].
            requestData.TestID = int.Parse(TestData[comboBox_Exams.SelectedIndex.ToString()]["id"].ToString());
            requestData.ForGuests = radioButton_forGuests.Checked;
            // The value is at least 1, or at least 2 while the repetitions box is checked.
            requestData.CountRepetitions = (int)numeric_CountRepetitions.Value;

            if (radioButton_forUsers.Checked) {
                if(checkedListBox_users.CheckedItems.Count == 0) {
                    MessageBox.Show("Не выбран ни один пользователь для теста", "Ошибка данных", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var selectedUsers = new System.Collections.Generic.List<int>();

                for(int i = 0; i < checkedListBox_users.Items.Count; i++) {
                    if(checkedListBox_users.GetItemChecked(i)) {
                        // Position i matches key i because BeginPlay added the users in key order.
                        selectedUsers.Add(int.Parse(UserData[i.ToString()]["id"].ToString()));
                    }
                }

                // The id list becomes a JSON array, for example [3,7].
                requestData.UsersID = JToken.Parse(JsonConvert.SerializeObject(selectedUsers));
            }

            ((MainForm)ParentForm).SendJSON(requestData);
            this.Close();
        }

        private void button_SelectAll_Click(object sender, EventArgs e) {
            for(int i = 0; i < checkedListBox_users.Items.Count; i++) {
                checkedListBox_users.SetItemChecked(i, true);
            }
        }

        private void radioButton_forGuests_CheckedChanged(object sender, EventArgs e) {
            button_SelectAll.Enabled = radioButton_forUsers.Checked;
            checkedListBox_users.Enabled = radioButton_forUsers.Checked;
        }

        private void checkBox_CountRepetitions_CheckedChanged(object sender, EventArgs e) {
            if(checkBox_CountRepetitions.Checked) {
                // Value is raised before Minimum, so Value is never below the new minimum.
                numeric_CountRepetitions.Value = 2;
                numeric_CountRepetitions.Minimum = 2;
                numeric_CountRepetitions.Enabled = true;
            } else {
                // Minimum is lowered first, because setting Value to 1 while Minimum is still 2
                // would throw ArgumentOutOfRangeException.
                numeric_CountRepetitions.Minimum = 1;
                numeric_CountRepetitions.Value = 1;
                numeric_CountRepetitions.Enabled = false;
            }
        }
    }
}
