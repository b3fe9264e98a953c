/*
 * A WinForms row control for choosing one question category, whether to take all of its questions
 * or a random subset, and how many to take. QuestionCategories must be set before BeginPlay or
 * InitFromJson. It is read as an object keyed "0", "1", … whose entries carry id, name and
 * questions_count, and the category combo's SelectedIndex doubles as that key. GetAsJson exports
 * the choice and InitFromJson restores it. The event handlers keep the count between 1 and
 * questions_count, and enable the +/- buttons only in random mode.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CadresControlSystem
{
	public class ExamCategoryObject : MasterControl
	{
		private System.ComponentModel.IContainer components;

		private Panel panel_category_question1;

		private ComboBox combobox_Category;

		private Label label1;

		private ComboBox comboBox_mode;

		private Label label2;

		/// <summary>
		/// Entries are looked up by the string form of a list position, so keys must run from "0"
		/// to Count-1 with no gaps.
		/// </summary>
		public JObject QuestionCategories;

		private Label label3;

		private Button button_Remove;

		private Button button_decreasecount;

		private Button button_addcount;

		private TextBox textBox_QuestionsCount;

		public ExamCategoryObject()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Writes lowercase keys, while InitFromJson reads capitalised Id, IsRand and Limit.
		/// </summary>
		public JObject GetAsJson()
		{
			dynamic obj = new JObject();
			obj.id = this.GetCategoryID();
			obj.isRand = !this.IsAllSelectedMode();
			obj.limit = this.GetCountQuestions();
			return obj;
		}

		/// <summary>
		/// Ids are compared as strings, and the selection is left unchanged when none matches. The
		/// mode and limit are set after the category because changing the category resets both.
		/// Choosing random mode also fires its handler, which writes "5" before Limit overwrites
		/// it.
		/// </summary>
		public bool InitFromJson(JObject jinput)
		{
			this.WriteQuestionCategories(this.combobox_Category);
			for (int i = 0; i < this.QuestionCategories.Count; i++)
			{
				if (this.QuestionCategories[i.ToString()].ToObject<JObject>()["id"].ToString() == jinput["Id"].ToString())
				{
					this.combobox_Category.SelectedIndex = i;
					break;
				}
			}
			this.comboBox_mode.SelectedIndex = ((!bool.Parse(jinput["IsRand"].ToString())) ? 0 : 1);
			this.textBox_QuestionsCount.Text = jinput["Limit"].ToString();
			this.textBox_QuestionsCount.Enabled = (this.comboBox_mode.SelectedIndex > 0);
			return true;
		}

		protected override void BeginPlay()
		{
			base.BeginPlay();
			this.WriteQuestionCategories(this.combobox_Category);
		}

		/// <summary>
		/// With nothing selected the "-1" key is missing, the lookup throws, and 0 is returned
		/// after logging.
		/// </summary>
		public int GetCategoryID()
		{
			int result;
			try
			{
				result = int.Parse(JObject.Parse(this.QuestionCategories[this.combobox_Category.SelectedIndex.ToString()].ToString())["id"].ToString());
				return result;
			}
			catch (Exception exception)
			{
				MasterControl.TraceErrLog(exception);
			}
			result = 0;
			return result;
		}

		public bool IsAllSelectedMode()
		{
			bool result;
			try
			{
				result = (this.comboBox_mode.SelectedIndex == 0);
				return result;
			}
			catch (Exception exception)
			{
				MasterControl.TraceErrLog(exception);
			}
			result = false;
			return result;
		}

		/// <summary>
		/// Falls back to 1 when the text is not a number, e.g. when it is empty.
		/// </summary>
		public int GetCountQuestions()
		{
			int result;
			try
			{
				result = int.Parse(this.textBox_QuestionsCount.Text);
				return result;
			}
			catch (Exception exception)
			{
				MasterControl.TraceErrLog(exception);
			}
			result = 1;
			return result;
		}

		/// <summary>
		/// Fills the list only when it is empty, so calling it from both BeginPlay and InitFromJson
		/// adds no duplicates.
		/// </summary>
		private void WriteQuestionCategories(ComboBox cb)
		{
			if (cb.Items.Count > 0)
			{
				return;
			}
			for (int i = 0; i < this.QuestionCategories.Count; i++)
			{
				JObject jObject = JObject.Parse(this.QuestionCategories[i.ToString()].ToString());
				cb.Items.Add(jObject["name"].ToString());
			}
		}

		/// <summary>
		/// Accepts only digits and backspace, and moves the caret to the end so typed digits
		/// append. MaxLength 3 caps input at 999.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (this.textBox_QuestionsCount.Text.Length > 0)
				{
					this.textBox_QuestionsCount.SelectionStart = this.textBox_QuestionsCount.Text.Length;
				}
				char keyChar = e.KeyChar;
				if (!char.IsDigit(keyChar) && keyChar != '\b')
				{
					e.Handled = true;
				}
			}
			catch (Exception exception)
			{
				MasterControl.TraceErrLog(exception);
			}
		}

		/// <summary>
		/// Clamps the value: with questions_count 12, typing "15" becomes "12", which raises this
		/// handler again and then passes. Empty text throws in int.Parse, is logged, and leaves the
		/// buttons as they were.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.textBox_QuestionsCount.Text == "0")
				{
					this.textBox_QuestionsCount.Text = "1";
				}
				else if (int.Parse(this.textBox_QuestionsCount.Text) > int.Parse(JObject.Parse(this.QuestionCategories[this.combobox_Category.SelectedIndex.ToString()].ToString())["questions_count"].ToString()))
				{
					this.textBox_QuestionsCount.Text = JObject.Parse(this.QuestionCategories[this.combobox_Category.SelectedIndex.ToString()].ToString())["questions_count"].ToString();
				}
				this.button_addcount.Enabled = (int.Parse(this.textBox_QuestionsCount.Text) < int.Parse(JObject.Parse(this.QuestionCategories[this.combobox_Category.SelectedIndex.ToString()].ToString())["questions_count"].ToString()) && this.comboBox_mode.SelectedIndex > 0);
				this.button_decreasecount.Enabled = (int.Parse(this.textBox_QuestionsCount.Text) > 1 && this.comboBox_mode.SelectedIndex > 0);
			}
			catch (Exception exception)
			{
				MasterControl.TraceErrLog(exception);
			}
		}

		private void button_decreasecount_Click(object sender, EventArgs e)
		{
			// Unparsable text yields 0, which is written back and then raised to "1" by the
			// TextChanged handler.
			int.TryParse(this.textBox_QuestionsCount.Text, out int num);
			if (num > 1)
			{
				num--;
			}
			this.textBox_QuestionsCount.Text = num.ToString();
		}

		private void button_addcount_Click(object sender, EventArgs e)
		{
			int.TryParse(this.textBox_QuestionsCount.Text, out int num);
			// Stops at the category's questions_count.
			if (num < int.Parse(JObject.Parse(this.QuestionCategories[this.combobox_Category.SelectedIndex.ToString()].ToString())["questions_count"].ToString()))
			{
				num++;
			}
			this.textBox_QuestionsCount.Text = num.ToString();
		}

		private void button_Remove_Click(object sender, EventArgs e)
		{
			// Disposing removes the row from its parent.
			if (MessageBox.Show("Вы действительно хотите удалить категорию?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				this.Dispose();
			}
		}

		private void combobox_Category_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// When the mode is already 0 its handler does not fire, so the count is reset here
				// as well. The mode combo starts disabled until a category is picked.
				this.comboBox_mode.SelectedIndex = 0;
				this.textBox_QuestionsCount.Text = JObject.Parse(this.QuestionCategories[this.combobox_Category.SelectedIndex.ToString()].ToString())["questions_count"].ToString();
				this.comboBox_mode.Enabled = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void comboBox_mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Random mode proposes 5, which TextChanged lowers to questions_count for smaller
			// categories. All mode fills in the full count and locks the box.
			if (this.comboBox_mode.SelectedIndex > 0)
			{
				this.textBox_QuestionsCount.Text = "5";
			}
			else
			{
				this.textBox_QuestionsCount.Text = JObject.Parse(this.QuestionCategories[this.combobox_Category.SelectedIndex.ToString()].ToString())["questions_count"].ToString();
			}
			this.textBox_QuestionsCount.Enabled = (this.comboBox_mode.SelectedIndex > 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel_category_question1 = new Panel();
			this.combobox_Category = new ComboBox();
			this.label1 = new Label();
			this.comboBox_mode = new ComboBox();
			this.label2 = new Label();
			this.button_decreasecount = new Button();
			this.textBox_QuestionsCount = new TextBox();
			this.button_addcount = new Button();
			this.label3 = new Label();
			this.button_Remove = new Button();
			this.panel_category_question1.SuspendLayout();
			base.SuspendLayout();
			this.panel_category_question1.Controls.Add(this.combobox_Category);
			this.panel_category_question1.Controls.Add(this.label1);
			this.panel_category_question1.Controls.Add(this.comboBox_mode);
			this.panel_category_question1.Controls.Add(this.label2);
			this.panel_category_question1.Controls.Add(this.button_decreasecount);
			this.panel_category_question1.Controls.Add(this.textBox_QuestionsCount);
			this.panel_category_question1.Controls.Add(this.button_addcount);
			this.panel_category_question1.Controls.Add(this.label3);
			this.panel_category_question1.Controls.Add(this.button_Remove);
			this.panel_category_question1.Dock = DockStyle.Fill;
			this.panel_category_question1.Location = new System.Drawing.Point(0, 0);
			this.panel_category_question1.Name = "panel_category_question1";
			this.panel_category_question1.Padding = new Padding(0, 5, 5, 5);
			this.panel_category_question1.Size = new System.Drawing.Size(810, 33);
			this.panel_category_question1.TabIndex = 3;
			this.combobox_Category.Cursor = Cursors.Hand;
			this.combobox_Category.Dock = DockStyle.Fill;
			this.combobox_Category.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combobox_Category.FormattingEnabled = true;
			this.combobox_Category.ItemHeight = 16;
			this.combobox_Category.Location = new System.Drawing.Point(0, 5);
			this.combobox_Category.Name = "combobox_Category";
			this.combobox_Category.Size = new System.Drawing.Size(538, 24);
			this.combobox_Category.TabIndex = 0;
			this.combobox_Category.TabStop = false;
			this.combobox_Category.SelectedIndexChanged += new EventHandler(this.combobox_Category_SelectedIndexChanged);
			this.label1.AutoSize = true;
			this.label1.Dock = DockStyle.Right;
			this.label1.FlatStyle = FlatStyle.Flat;
			this.label1.Location = new System.Drawing.Point(538, 5);
			this.label1.Name = "label1";
			this.label1.Padding = new Padding(0, 2, 0, 0);
			this.label1.Size = new System.Drawing.Size(11, 18);
			this.label1.TabIndex = 9;
			this.label1.Text = "|";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.comboBox_mode.Cursor = Cursors.Hand;
			this.comboBox_mode.Dock = DockStyle.Right;
			this.comboBox_mode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_mode.Enabled = false;
			this.comboBox_mode.FormattingEnabled = true;
			this.comboBox_mode.ItemHeight = 16;
			this.comboBox_mode.Items.AddRange(new object[]
			{
				"Все",
				"Случайные"
			});
			this.comboBox_mode.Location = new System.Drawing.Point(549, 5);
			this.comboBox_mode.Name = "comboBox_mode";
			this.comboBox_mode.Size = new System.Drawing.Size(115, 24);
			this.comboBox_mode.TabIndex = 10;
			this.comboBox_mode.TabStop = false;
			this.comboBox_mode.SelectedIndexChanged += new EventHandler(this.comboBox_mode_SelectedIndexChanged);
			this.label2.AutoSize = true;
			this.label2.Dock = DockStyle.Right;
			this.label2.FlatStyle = FlatStyle.Flat;
			this.label2.Location = new System.Drawing.Point(664, 5);
			this.label2.Name = "label2";
			this.label2.Padding = new Padding(0, 2, 0, 0);
			this.label2.Size = new System.Drawing.Size(11, 18);
			this.label2.TabIndex = 11;
			this.label2.Text = " ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.button_decreasecount.BackColor = System.Drawing.Color.DimGray;
			this.button_decreasecount.Cursor = Cursors.Hand;
			this.button_decreasecount.Dock = DockStyle.Right;
			this.button_decreasecount.Enabled = false;
			this.button_decreasecount.FlatAppearance.BorderSize = 0;
			this.button_decreasecount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
			this.button_decreasecount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.button_decreasecount.FlatStyle = FlatStyle.Flat;
			this.button_decreasecount.Font = new System.Drawing.Font("Consolas", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.button_decreasecount.ForeColor = System.Drawing.SystemColors.Window;
			this.button_decreasecount.Location = new System.Drawing.Point(675, 5);
			this.button_decreasecount.Margin = new Padding(0);
			this.button_decreasecount.Name = "button_decreasecount";
			this.button_decreasecount.Size = new System.Drawing.Size(23, 23);
			this.button_decreasecount.TabIndex = 16;
			this.button_decreasecount.Text = "-";
			this.button_decreasecount.UseVisualStyleBackColor = false;
			this.button_decreasecount.Click += new EventHandler(this.button_decreasecount_Click);
			this.textBox_QuestionsCount.BorderStyle = BorderStyle.FixedSingle;
			this.textBox_QuestionsCount.Dock = DockStyle.Right;
			this.textBox_QuestionsCount.Enabled = false;
			this.textBox_QuestionsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.textBox_QuestionsCount.Location = new System.Drawing.Point(698, 5);
			this.textBox_QuestionsCount.MaximumSize = new System.Drawing.Size(50, 23);
			this.textBox_QuestionsCount.MaxLength = 3;
			this.textBox_QuestionsCount.MinimumSize = new System.Drawing.Size(50, 23);
			this.textBox_QuestionsCount.Name = "textBox_QuestionsCount";
			this.textBox_QuestionsCount.Size = new System.Drawing.Size(50, 23);
			this.textBox_QuestionsCount.TabIndex = 17;
			this.textBox_QuestionsCount.TextAlign = HorizontalAlignment.Center;
			this.textBox_QuestionsCount.TextChanged += new EventHandler(this.textBox1_TextChanged);
			this.textBox_QuestionsCount.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
			this.button_addcount.BackColor = System.Drawing.Color.DimGray;
			this.button_addcount.Cursor = Cursors.Hand;
			this.button_addcount.Dock = DockStyle.Right;
			this.button_addcount.Enabled = false;
			this.button_addcount.FlatAppearance.BorderSize = 0;
			this.button_addcount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
			this.button_addcount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.button_addcount.FlatStyle = FlatStyle.Flat;
			this.button_addcount.Font = new System.Drawing.Font("Consolas", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.button_addcount.ForeColor = System.Drawing.SystemColors.Window;
			this.button_addcount.Location = new System.Drawing.Point(748, 5);
			this.button_addcount.Margin = new Padding(0);
			this.button_addcount.Name = "button_addcount";
			this.button_addcount.Size = new System.Drawing.Size(23, 23);
			this.button_addcount.TabIndex = 15;
			this.button_addcount.Text = "+";
			this.button_addcount.UseVisualStyleBackColor = false;
			this.button_addcount.Click += new EventHandler(this.button_addcount_Click);
			this.label3.AutoSize = true;
			this.label3.Dock = DockStyle.Right;
			this.label3.FlatStyle = FlatStyle.Flat;
			this.label3.Location = new System.Drawing.Point(771, 5);
			this.label3.Name = "label3";
			this.label3.Padding = new Padding(0, 2, 0, 0);
			this.label3.Size = new System.Drawing.Size(11, 18);
			this.label3.TabIndex = 14;
			this.label3.Text = " ";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.button_Remove.BackColor = System.Drawing.Color.DimGray;
			this.button_Remove.Cursor = Cursors.Hand;
			this.button_Remove.Dock = DockStyle.Right;
			this.button_Remove.FlatAppearance.BorderSize = 0;
			this.button_Remove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
			this.button_Remove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkRed;
			this.button_Remove.FlatStyle = FlatStyle.Flat;
			this.button_Remove.Font = new System.Drawing.Font("Consolas", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.button_Remove.ForeColor = System.Drawing.SystemColors.Window;
			this.button_Remove.Location = new System.Drawing.Point(782, 5);
			this.button_Remove.Margin = new Padding(0);
			this.button_Remove.Name = "button_Remove";
			this.button_Remove.Size = new System.Drawing.Size(23, 23);
			this.button_Remove.TabIndex = 13;
			this.button_Remove.Text = "x";
			this.button_Remove.UseVisualStyleBackColor = false;
			this.button_Remove.Click += new EventHandler(this.button_Remove_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.Controls.Add(this.panel_category_question1);
			base.MinimumSize = new System.Drawing.Size(33, 0);
			base.Name = "ExamCategoryObject";
			base.Size = new System.Drawing.Size(810, 33);
			this.panel_category_question1.ResumeLayout(false);
			this.panel_category_question1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
