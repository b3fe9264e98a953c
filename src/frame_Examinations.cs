/*
 * Lists examinations in a grid and drives the exam workflow by sending JSON requests through the
 * main form. Replies come back into JsonLoad and are routed by their Type. BeginPlay builds the
 * sub-panel buttons and grid columns, then requests the list. JsonLoad fills the grid, opens the
 * creation and exam-process windows, and re-queries after results. JSON_DATA_EXAM keeps the last
 * list reply so SelectedRow can decide whether to enable the start button. Each row's Tag carries
 * the exam id that the remove and start requests send back.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace CadresControlSystem
{  	
	public partial class frame_Examinations : MasterControl
	{
		/// <summary>
		/// Holds the last exam list, keyed by index strings; it stays null until the first list
		/// reply arrives.
		/// </summary>
		private JObject JSON_DATA_EXAM = null;

		private Button BTN_STARTEXAM;
		/// <summary>
		/// Holds the running exam window. It is set on the start reply, fed by update messages, and
		/// closed and cleared on stop.
		/// </summary>
		private ExaminationProcess FORM_EXAM_PROCESS = null;

		public frame_Examinations()
		{
			InitializeComponent();
		}

		private void QueryExamsList()
		{
			// The grid is cleared before asking, so the reply's rows replace the old set instead
			// of being appended to it.
			dataGridCustom.ClearRows();

			dynamic JSON = new JObject();
			JSON.Type = (int)ENetChatCommands.ComSQLQueryManage;
			JSON.Func = (int)EDataBase.EQueryExams;
			JSON.Filter = (int)EDataBaseFilters.NONE;
			((MainForm)ParentForm).SendJSON(JSON);
		}

		protected override void BeginPlay()
		{
			base.BeginPlay();

			try
			{
				GetParentForm().Text = "Экзамены";

				frame_globalpanel GlobalPanel = (frame_globalpanel)GetParentForm().GetRootControl();
				if (GlobalPanel != null)
				{
					GlobalPanel.ClearSubButtonPanel();
					MainForm frameMainForm = (MainForm)ParentForm;
					BTN_STARTEXAM = GlobalPanel.AddButtonToSubButtonPanel("Пройти тест");
					BTN_STARTEXAM.Click += buttonClick_StartExam;
					// Start stays disabled until SelectedRow finds that the chosen exam belongs to
					// this user, or the user is a guest.
					BTN_STARTEXAM.Enabled = false;
					if (frameMainForm.IsAdmin() || frameMainForm.IsModer())
					{
						GlobalPanel.AddButtonToSubButtonPanel("Отменить экзамен").Click += buttonClick_RemoveExam;
						GlobalPanel.AddButtonToSubButtonPanel("Создать экзамен").Click += buttonClick_CreateExam;
					}
				}

				// The same Column object is edited and passed again for the name column. sizeMode
				// is assigned twice, and the later Fill is the value in effect.
				DataGridColumn Column = new DataGridColumn();
				Column.Type = EColumnType.Text;
				Column.TextAlignment = DataGridViewContentAlignment.MiddleLeft;
				Column.sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				Column.width = 50;
				Column.Text = "Название теста";
				Column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dataGridCustom.AddColumn(Column);
				// Guests get only the test-name column, which matches the one-cell rows built in
				// JsonLoad.
				if (!GetParentForm().bIsGuest)
				{
					Column.Text = "ФИО";
					Column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
					dataGridCustom.AddColumn(Column);
				}
				dataGridCustom.SelectedRowHandle = SelectedRow;

				QueryExamsList();
			}
			catch (Exception ex)
			{
				MessageBox.Show("User frame : Begin error[" + ex.Message + "]");
			}
		}

		public override void JsonLoad(JObject JSON)
		{
			base.JsonLoad(JSON);

			// Dispatches on Type, and each case further checks Func and Filter before acting.
			int Type = (int)JSON["Type"];
			switch (Type)
			{
				case (int)ENetChatCommands.ComNewExamination:
					{
						if ((int)JSON["Func"] == (int)EDataBase.EQuerySelectTestsByName &&
							(int)JSON["Filter"] == (int)EDataBaseFilters.NONE)
						{
							CreateExamination FORM = new CreateExamination();
							FORM.SetParentForm(ParentForm);
							FORM.TestData = JObject.Parse(JSON["data"]["tests"].ToString());
							FORM.UserData = JObject.Parse(JSON["data"]["users"].ToString());
							FORM.Show();
						}
						break;
					}
				case (int)ENetChatCommands.ComFunctionResult:
					{
						if (bool.Parse(JSON["Result"].ToString()))
						{
							QueryExamsList();
						}
						break;
					}
				case (int)ENetChatCommands.ComSQLQueryManage:
					{
						switch ((int)JSON["Func"])
						{
							case (int)EDataBase.EQueryExams:
								{
									if ((int)JSON["Filter"] == (int)EDataBaseFilters.NONE)
									{
										// Exams is an object keyed "0" to "Count-1", so a Count of
										// 3 reads the keys "0", "1" and "2".
										JSON_DATA_EXAM = JObject.Parse(JSON["Exams"].ToString());
										for (int i = 0; i < JSON_DATA_EXAM.Count; ++i)
										{
											JObject SINGLE_DATA_EXAM = JObject.Parse(JSON_DATA_EXAM[i.ToString()].ToString());
											string[] _text;
											// The row size follows the column count: one cell for
											// guests, two for others, with sname, fname and tname
											// joined by spaces.
											if (GetParentForm().bIsGuest)
											{
												_text = new string[1];
											}
											else
											{
												_text = new string[2];
											}
											_text[0] = SINGLE_DATA_EXAM["exam_name"].ToString();
											if (!GetParentForm().bIsGuest)
											{
												_text[1] = SINGLE_DATA_EXAM["sname"].ToString() + " " + SINGLE_DATA_EXAM["fname"].ToString() + " " + SINGLE_DATA_EXAM["tname"].ToString();
											}
											var Row = dataGridCustom.AddRow(_text);
											// The id is kept as a string and parsed back to int by
											// the remove and start handlers.
											Row.Tag = SINGLE_DATA_EXAM["id"].ToString();
										}
										dataGridCustom.dataGrid.ClearSelection();
									}
									break;
								}
							case (int)EDataBase.EExamRemove:
								{
									QueryExamsList();
									break;
								}
						}
						break;
					}
				case (int)ENetChatCommands.ComExaminationProcess:
					{
						if ((int)JSON["Func"] == (int)EDataBase.EExamStart)
						{
							FORM_EXAM_PROCESS = new ExaminationProcess();
							FORM_EXAM_PROCESS.SetParentForm(ParentForm);
							FORM_EXAM_PROCESS.PrintAmountQuestions(int.Parse(JSON["AmountQuestions"].ToString()));

							JObject JSON_USE_TIMER = JObject.Parse(JSON["Timer"].ToString());
							string strTime = JSON_USE_TIMER["Time"].ToString();
							bool bUsetimer = bool.Parse(JSON_USE_TIMER["Used"].ToString());
							DateTime examTime = DateTime.Parse(strTime);
							// Only the time-of-day parts are counted, so "00:01:30" gives 0*3600 +
							// 1*60 + 30 = 90 seconds.
							int _seconds = examTime.Hour * 3600 + examTime.Minute * 60 + examTime.Second;
							FORM_EXAM_PROCESS.SetTimeOnQuestion(bUsetimer, _seconds);

							FORM_EXAM_PROCESS.Show();
						}
						break;
					}
				case (int)ENetChatCommands.ComExaminationUpdate:
					{
						// Updates that arrive while no exam window is open are dropped.
						if (FORM_EXAM_PROCESS != null)
						{
							FORM_EXAM_PROCESS.JsonLoad(JSON);
						}
						break;
					}
				case (int)ENetChatCommands.ComStopExaminationProcess:
					{
						// The server message is shown, the exam window is closed and released, and
						// the list is refreshed.
						MessageBox.Show(JSON["Message"].ToString());
						FORM_EXAM_PROCESS.Close();
						FORM_EXAM_PROCESS = null;
						QueryExamsList();
						break;
					}
			}
		}

		private void buttonClick_CreateExam(object sender, EventArgs e)
		{
			try
			{
				dynamic JSON = new JObject();
				JSON.Type = (int)ENetChatCommands.ComNewExamination;
				JSON.Func = (int)EDataBase.EQuerySelectTestsByName;
				JSON.Filter = (int)EDataBaseFilters.NONE;
				((MainForm)ParentForm).SendJSON(JSON);
			}
			catch (Exception ex)
			{
				MasterControl.TraceErrLog(ex);
			}
		}

		private void buttonClick_RemoveExam(object sender, EventArgs e)
		{
			try
			{
				if (dataGridCustom.GetSelectedSingleRow() != null)
				{
					if (MessageBox.Show("Вы действительно хотите отменить экзамен пользователя '" +
						dataGridCustom.GetSelectedSingleRow().Cells[2].Value.ToString() +
						"'?",
						"Подтверждение отмены",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						// After the user confirms, the removal request is sent; the EExamRemove
						// reply in JsonLoad refreshes the list.
						dynamic JSON = new JObject();
						JSON.Type = (int)ENetChatCommands.ComSQLQueryManage;
						JSON.Func = (int)EDataBase.EExamRemove;
						JSON.ID = int.Parse(dataGridCustom.GetSelectedSingleRow().Tag.ToString());
						((MainForm)ParentForm).SendJSON(JSON);
					}
				}
			}
			catch (Exception ex)
			{
				MasterControl.TraceErrLog(ex);
			}
		}

		private void buttonClick_StartExam(object sender, EventArgs e)
		{
			try
			{
				if (dataGridCustom.GetSelectedSingleRow() != null)
				{
					dynamic JSON = new JObject();
					JSON.Type = (int)ENetChatCommands.ComExaminationProcess;
					JSON.Func = (int)EDataBase.EExamStart;
					JSON.Filter = (int)EDataBaseFilters.SID;
					// The exam id comes from the row Tag, and the EExamStart reply opens the
					// process window.
					JSON.WorkExamID = int.Parse(dataGridCustom.GetSelectedSingleRow().Tag.ToString());
					SendJson(JSON);
				}
			}
			catch (Exception ex)
			{
				MasterControl.TraceErrLog(ex);
			}
		}

		void SelectedRow(int _id)
		{
			// Guests may start any selected exam. Other users may start only an exam whose user_id
			// equals their own id, and an id of 0 leaves the button disabled. For example, user 7
			// selecting exam 12 with user_id 7 enables it, while user_id 9 leaves it disabled.
			BTN_STARTEXAM.Enabled = false;
			if (GetParentForm().bIsGuest)
			{
				BTN_STARTEXAM.Enabled = true;
			}
			else
			{
				int _userID = ((MainForm)ParentForm).GetUserID();
				if (_userID == 0)
				{
					return;
				}

				// Searches the stored list for the selected id and stops at the first match owned
				// by this user.
				for (int i = 0; i < JSON_DATA_EXAM.Count; ++i)
				{
					JObject SINGLE_DATA_EXAM = JObject.Parse(JSON_DATA_EXAM[i.ToString()].ToString());
					int _cmpID = int.Parse(SINGLE_DATA_EXAM["id"].ToString());
					int _cmUserID = int.Parse(SINGLE_DATA_EXAM["user_id"].ToString());
					if (_id == _cmpID)
					{
						if (_userID == _cmUserID)
						{
							BTN_STARTEXAM.Enabled = true;
							break;
						}
					}
				}
			}
		}
	}
}
