/*
 * Shows a question bank as two linked grids: categories on the left and the questions of the
 * picked category on the right. Both grids are driven by JSON requests sent through the parent
 * form. BeginPlay wires row selection, adds toolbar buttons and asks for all categories. Replies
 * come back through JsonLoad, which switches on Type, Func and Filter to fill the grids, open
 * editor dialogs or reload after a change. A query whose Filter is 4 is remembered, so that after
 * a question is saved or deleted that query is resent instead of reloading the category.
 */
namespace CadresControlSystem
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Newtonsoft.Json.Linq;
	
	public class frame_questionsbase : MasterControl
	{
		/// <summary>
		/// Id of the last category row picked with a positive id; question reloads after an update,
		/// delete or save go back to it.
		/// </summary>
		int selected_cat_id;
		/// <summary>
		/// Id of the last question row picked with a positive id; the question delete and edit
		/// buttons send this value rather than reading the row Tag.
		/// </summary>
		int selected_quest_id;
		/// <summary>
		/// Category reply parsed by the last full category load; the loop reads it by the keys "0"
		/// to Count-1.
		/// </summary>
		JObject save_categories;
		/// <summary>
		/// Last request sent through SendJson with Filter 4. It stays until a by-category question
		/// load arrives. While set, it replaces the category reload after a question is saved or
		/// deleted.
		/// </summary>
		JObject last_jquery;

		private System.ComponentModel.IContainer components;
		private DataGridCustom dataGrid_QuestionsTable;
		public DataGridCustom dataGrid_QuestionCategoryes;

		public frame_questionsbase()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Every request is forwarded first, so remembering it can never block sending. A message
		/// with no Filter, such as a delete, makes the cast throw, and the empty catch leaves
		/// last_jquery unchanged.
		/// </summary>
		protected override void SendJson(dynamic JSON)
		{
			GetParentForm().SendJSON(JSON);
			try
			{
				if (((int)JSON["Filter"]) == 4)
				{
					last_jquery = JSON;
				}
			}
			catch (Exception)
			{ }
		}
		/// <summary>
		/// The grid handlers must be set before the first load so that row picks already trigger
		/// queries. The category load goes last, once both grids have their columns.
		/// </summary>
		protected override void BeginPlay()
		{
			base.BeginPlay();
			// Picking a category row loads its questions; picking a question row only records its
			// id.
			dataGrid_QuestionCategoryes.SelectedRowHandle = QueryQuestions;
			dataGrid_QuestionsTable.SelectedRowHandle = QuerySingleQuestion;
			GetParentForm().Text = "База вопросов";
			frame_globalpanel global_panel = (frame_globalpanel) GetParentForm().GetRootControl();
			// Toolbar buttons are added only when the parent form has a root panel.
			if (global_panel != null)
			{
				global_panel.ClearSubButtonPanel();

				Button btn_create_vopr = global_panel.AddButtonToSubButtonPanel("Созадть вопрос");
				btn_create_vopr.Dock = DockStyle.Right;
				btn_create_vopr.Click += buttonClick_CreateQuestion;

				Button btn_edit_vopr = global_panel.AddButtonToSubButtonPanel("Редактировать вопрос");
				btn_edit_vopr.Dock = DockStyle.Right;
				btn_edit_vopr.Click += buttonClick_EditQuestion;

				Button btn_delete_vopr = global_panel.AddButtonToSubButtonPanel("Удалить вопрос");
				btn_delete_vopr.Dock = DockStyle.Right;
				btn_delete_vopr.Click += buttonClick_RemoveQuestion;

				Button btn_search_vopr = global_panel.AddButtonToSubButtonPanel("Найти вопрос");
				btn_search_vopr.Dock = DockStyle.Right;
				btn_search_vopr.Click += buttonClick_SearchQuestion;

				Button btn_del = global_panel.AddButtonToSubButtonPanel("Удалить категорию");
				btn_del.Click += buttonClick_RemoveCategory;
				Button btn_edit = global_panel.AddButtonToSubButtonPanel("Редактировать категорию");
				btn_edit.Click += buttonClick_EditCategory;
				Button btn_add = global_panel.AddButtonToSubButtonPanel("Созадть категорию");
				btn_add.Click += buttonClick_CreateCategory;
			}

			// One column setting serves both grids; only the header text changes between the two
			// AddColumn calls.
			DataGridColumn column = default(DataGridColumn);
			column.Type = EColumnType.Text;
			column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
			column.Text = "Наименование категории";
			dataGrid_QuestionCategoryes.AddColumn(column);
			column.Text = "Текст вопроса";
			dataGrid_QuestionsTable.AddColumn(column);
		
			QueryQuestionCategories();
		}

		/// <summary>
		/// Both grids are emptied so that no questions stay on screen from a category that may no
		/// longer exist. The request goes straight to the parent form, so it is never remembered as
		/// last_jquery.
		/// </summary>
		void QueryQuestionCategories()
		{
			dataGrid_QuestionCategoryes.ClearRows();
			dataGrid_QuestionsTable.ClearRows();

			dynamic JSON = new JObject();
			JSON.Type = (int) EQueryType.QuestionCategory;
			JSON.Func = (int) EQFunc.Load;
			JSON.Filter = (int) EQFilter.None;
			GetParentForm().SendJSON(JSON);
		}
		/// <summary>
		/// The question grid is cleared even for an id of zero or less. In that case no request is
		/// sent and selected_cat_id keeps its previous value.
		/// </summary>
		void QueryQuestions(int _id)
		{
			dataGrid_QuestionsTable.ClearRows();
			if (_id > 0)
			{
				selected_cat_id = _id;
				dynamic JSON = new JObject();
				JSON.Type = (int) EQueryType.Question;
				JSON.Func = (int) EQFunc.Load;
				JSON.Filter = (int) EQFilter.ByGroupId;
				JSON.GroupId = selected_cat_id;
				GetParentForm().SendJSON(JSON);
			}
		}
		void QuerySingleQuestion(int _id)
		{
			if (_id > 0)
			{
				selected_quest_id = _id;
			}
		}

		/// <summary>
		/// Keeps the category grid at a quarter of the control width; at the designed width of 1160
		/// it becomes 290.
		/// </summary>
		private void frame_questionsbase_Resize(object sender, EventArgs e)
		{
			dataGrid_QuestionCategoryes.Width = Width/4;
		}

		/// <summary>
		/// Handles a server reply: Type chooses categories or questions, and Func, then Filter,
		/// chooses the action. A Result field is read with bool.Parse, so it must hold "True" or
		/// "False".
		/// </summary>
		public override void JsonLoad(JObject JSON)
		{
			base.JsonLoad(JSON);

			EQueryType qt = (EQueryType)((int) JSON["Type"]);
			switch (qt)
			{
				case EQueryType.QuestionCategory:
				{
					EQFunc _func = (EQFunc) ((int) JSON["Func"]);
					switch (_func)
					{
						case EQFunc.Update:
						{
							// A successful category update reloads all categories, which also
							// empties the question grid; a failure shows the server Message.
							if (bool.Parse(JSON["Result"].ToString()))
							{
								QueryQuestionCategories();
							}
							else
							{
								System.Windows.Forms.MessageBox.Show(JSON["Message"].ToString(), "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
						} break;
						case EQFunc.Delete:
						{
							// A failed category delete is ignored without a message.
							if (bool.Parse(JSON["Result"].ToString()))
							{
								QueryQuestionCategories();
							}
						} break;
						case EQFunc.Load:
						{
							int _filter = (int)JSON["Filter"];
							switch (_filter)
							{
								case (int)EQFilter.None:
								{
									// Categories arrive as an object keyed "0", "1" and so on;
									// each row shows the name and keeps the id as a string in its
									// Tag.
									save_categories = JObject.Parse(JSON["QuestionCategory"].ToString());
									for (int i = 0; i < save_categories.Count; i++)
									{
										string[] values = new string[1];
										JObject category = JObject.Parse(save_categories[i.ToString()].ToString());
										values[0] = category["name"].ToString();
										var new_row = dataGrid_QuestionCategoryes.AddRow(values);
										new_row.Tag = category["id"].ToString();
									}
								} break;
								case (int) EQFilter.ById:
								{
									QuestionCategoryCreateOrEdit params_frame = new QuestionCategoryCreateOrEdit();
									params_frame.SetParentForm(ParentForm);
									params_frame.Show();
									// First.First takes the value of the first property, so a
									// reply of {"QuestionCategory":{"0":{...}}} fills the editor
									// with the object under "0".
									JObject _category = JObject.Parse(JSON["QuestionCategory"].First.First.ToString());
									params_frame.SetValues(_category);
								} break;
							}
						} break;
						case EQFunc.InsertOrUpdate:
						{
							if (bool.Parse(JSON["Result"].ToString()))
							{
								QueryQuestionCategories();
							}
							else
							{
								System.Windows.Forms.MessageBox.Show(JSON["Message"].ToString(), "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
						} break;
					}
				} break;
				case EQueryType.Question:
				{
					EQFunc _func = (EQFunc)((int) JSON["Func"]);
					switch (_func)
					{
						case EQFunc.Update:
						{
							if (bool.Parse(JSON["Result"].ToString()))
							{
								QueryQuestions(selected_cat_id);
							}
							else
							{
								System.Windows.Forms.MessageBox.Show(JSON["Message"].ToString(), "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
						} break;
						case EQFunc.Delete:
						{
							if (bool.Parse(JSON["Result"].ToString()))
							{
								// After a question is deleted, a remembered Filter 4 query is
								// resent to refresh its results; otherwise the selected category
								// is reloaded. The resend passes through SendJson again, which
								// keeps it remembered.
								if (last_jquery != null)
								{
									SendJson(last_jquery);
								}
								else
								{
									QueryQuestions(selected_cat_id);
								}
							}
						} break;
						case EQFunc.InsertOrUpdate:
						{
							if (bool.Parse(JSON["Result"].ToString()))
							{
								if (last_jquery != null)
								{
									SendJson(last_jquery);
								}
								else
								{
									QueryQuestions(selected_cat_id);
								}
							}
							else
							{
								System.Windows.Forms.MessageBox.Show(JSON["Message"].ToString(), "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
						} break;
						case EQFunc.Load:
						{
							int _filter = (int)JSON["Filter"];
							switch (_filter)
							{
								case (int) EQFilter.ByGroupId:
								{
									// A category's questions replace the list, however many replies come for one pick.
									dataGrid_QuestionsTable.ClearRows();
									JObject questions = JObject.Parse(JSON["Questions"].ToString());
									for (int i = 0; i < questions.Count; i++)
									{
										string[] values = new string[1];
										JObject question = JObject.Parse(questions[i.ToString()].ToString());
										values[0] = question["text"].ToString();
										var new_row = dataGrid_QuestionsTable.AddRow(values);
										new_row.Tag = question["id"].ToString();
									}
									// Clearing the remembered query means later saves and deletes
									// refresh this category instead of resending an older search.
									last_jquery = null;
								} break;
								case (int) EQFilter.ById:
								{
									QuestionCreateOrEdit params_frame = new QuestionCreateOrEdit();
									params_frame.SetParentForm(ParentForm);
									params_frame.Show();
									JObject _question = JObject.Parse(JSON["Question"].ToString());
									params_frame.SetValues(_question);
								} break;
								// Same fill as the by-category case, but last_jquery is left as it
								// is, so saves and deletes keep resending the remembered query.
								case (int) EQFilter.ByTagWord:
								{
									dataGrid_QuestionsTable.ClearRows();
									JObject questions = JObject.Parse(JSON["Questions"].ToString());
									for (int i = 0; i < questions.Count; i++)
									{
										string[] values = new string[1];
										JObject question = JObject.Parse(questions[i.ToString()].ToString());
										values[0] = question["text"].ToString();
										var new_row = dataGrid_QuestionsTable.AddRow(values);
										new_row.Tag = question["id"].ToString();
									}
								} break;
							}
						} break;
					}
				} break;
			}
		}
		
		private void buttonClick_CreateCategory(object sender, EventArgs e)
		{
			QuestionCategoryCreateOrEdit params_frame = new QuestionCategoryCreateOrEdit();
			params_frame.SetParentForm(ParentForm);
			params_frame.Show();
		}

		private void buttonClick_EditCategory(object sender, EventArgs e)
		{
			try
			{
				// The selected row Tag holds the category id set when the categories were loaded.
				// The editor opens only when the by-id reply comes back to JsonLoad.
				if (dataGrid_QuestionCategoryes.GetSelectedSingleRow() != null)
				{
					dynamic JSON = new JObject();
					JSON.Type = (int)EQueryType.QuestionCategory;
					JSON.Func = (int)EQFunc.Load;
					JSON.Filter = (int)EQFilter.ById;
					JSON.Id = int.Parse(dataGrid_QuestionCategoryes.GetSelectedSingleRow().Tag.ToString());
					SendJson(JSON);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Категория не выбрана");
				}
			}
			catch (Exception ex)
			{
				MasterControl.TraceErrLog(ex);
			}
		}

		private void buttonClick_RemoveCategory(object sender, EventArgs e)
		{
			try
			{
				if (dataGrid_QuestionCategoryes.GetSelectedSingleRow() != null)
				{
					// Nothing is sent unless the user confirms; the label comes from cell 1 of the
					// selected row.
					if (System.Windows.Forms.MessageBox.Show("Вы действительно хотите удалить категорию '" + dataGrid_QuestionCategoryes.GetSelectedSingleRow().Cells[1].Value.ToString() + "'?", "Подтверждение удаления", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						dynamic JSON = new JObject();
						JSON.Type = (int)EQueryType.QuestionCategory;
						JSON.Func = (int)EQFunc.Delete;
						JSON.Id = int.Parse(dataGrid_QuestionCategoryes.GetSelectedSingleRow().Tag.ToString());
						SendJson(JSON);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Категория не выбрана");
				}
			}
			catch (Exception ex)
			{
				MasterControl.TraceErrLog(ex);
			}
		}

		private void buttonClick_CreateQuestion(object sender, EventArgs e)
		{
			// A selected category is only checked here; the question editor opens empty and
			// receives just the parent form.
			if (dataGrid_QuestionCategoryes.GetSelectedSingleRow() != null)
			{
				QuestionCreateOrEdit params_frame = new QuestionCreateOrEdit();
				params_frame.SetParentForm(ParentForm);
				params_frame.Show();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Категория не выбрана");
			}
		}

		private void buttonClick_RemoveQuestion(object sender, EventArgs e)
		{
			try
			{
				if (dataGrid_QuestionsTable.GetSelectedSingleRow() != null)
				{
					if (System.Windows.Forms.MessageBox.Show("Вы действительно хотите удалить вопрос '" + dataGrid_QuestionsTable.GetSelectedSingleRow().Cells[1].Value.ToString() + "'?", "Подтверждение удаления", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						dynamic JSON = new JObject();
						JSON.Type = (int)EQueryType.Question;
						JSON.Func = (int)EQFunc.Delete;
						// Sends the id recorded by QuerySingleQuestion when a row was picked, not
						// the Tag of the selected row.
						JSON.Id = selected_quest_id;
						SendJson(JSON);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Вопрос не выбрана");
				}
			}
			catch (Exception ex)
			{
				MasterControl.TraceErrLog(ex);
			}
		}

		private void buttonClick_EditQuestion(object sender, EventArgs e)
		{
			try
			{
				if (dataGrid_QuestionsTable.GetSelectedSingleRow() != null)
				{
					dynamic JSON = new JObject();
					JSON.Type = (int)EQueryType.Question;
					JSON.Func = (int)EQFunc.Load;
					JSON.Filter = (int)EQFilter.ById;
					// As with delete, the id comes from selected_quest_id. The editor opens from
					// JsonLoad once the by-id reply arrives.
					JSON.Id = selected_quest_id;
					SendJson(JSON);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Вопрос не выбрана");
				}
			}
			catch (Exception ex)
			{
				MasterControl.TraceErrLog(ex);
			}
		}

		private void buttonClick_SearchQuestion(object sender, EventArgs e)
		{
			Form_SearchQuestion params_frame = new Form_SearchQuestion();
			params_frame.SetParentForm(ParentForm);
			// The search dialog's requests go through SendJson, so one with Filter 4 becomes
			// last_jquery and is resent after later question saves and deletes.
			params_frame.eventSendJson += SendJson;
			params_frame.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Fill grid is added before the Left grid, so WinForms docks the category grid first
		/// and the question grid takes the remaining width. Resize is hooked here to keep the
		/// quarter-width rule.
		/// </summary>
		private void InitializeComponent()
		{
			dataGrid_QuestionCategoryes = new DataGridCustom();
			dataGrid_QuestionsTable = new DataGridCustom();
			SuspendLayout();

			dataGrid_QuestionCategoryes.BackColor = Color.Transparent;
			dataGrid_QuestionCategoryes.Dock = DockStyle.Left;
			dataGrid_QuestionCategoryes.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			dataGrid_QuestionCategoryes.Location = new Point(0, 0);
			dataGrid_QuestionCategoryes.Margin = new Padding(6, 8, 6, 8);
			dataGrid_QuestionCategoryes.Name = "dataGrid_QuestionCategoryes";
			dataGrid_QuestionCategoryes.Size = new Size(349, 664);
			dataGrid_QuestionCategoryes.TabIndex = 0;

			dataGrid_QuestionsTable.BackColor = Color.Transparent;
			dataGrid_QuestionsTable.Dock = DockStyle.Fill;
			dataGrid_QuestionsTable.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			dataGrid_QuestionsTable.Location = new Point(349, 0);
			dataGrid_QuestionsTable.Margin = new Padding(6, 8, 6, 8);
			dataGrid_QuestionsTable.Name = "dataGrid_QuestionsTable";
			dataGrid_QuestionsTable.Size = new Size(811, 664);
			dataGrid_QuestionsTable.TabIndex = 1;

			AutoScaleDimensions = new SizeF(9F, 20F);
			BackColor = Color.Transparent;
			Controls.Add(dataGrid_QuestionsTable);
			Controls.Add(dataGrid_QuestionCategoryes);
			Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			Margin = new Padding(4, 5, 4, 5);
			Name = "frame_questionsbase";
			Size = new Size(1160, 664);
			Resize += frame_questionsbase_Resize;
			ResumeLayout(false);
		}
	}
}
