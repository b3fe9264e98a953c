/*
 * Shows users in a grid and drives create, edit and delete by trading JSON messages through
 * SendJson and the JsonLoad override of MasterControl. BeginPlay sets the window title, adds three
 * buttons to the root panel, builds three grid columns and asks for the user list. JsonLoad routes
 * each reply on its Type and Func numbers: a list reply refills the grid, and a single-user reply
 * or a lists reply opens a UserCreateOrEdit form. A true Result for Func 1, 2 or 3 sends a fresh
 * list request. Each grid row's Tag holds the user's uid as a string, and the edit and delete
 * handlers parse it back to an int for their requests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

using Newtonsoft.Json.Linq;


namespace CadresControlSystem
{
	/// <summary>
	/// Pairs each request it sends with the branch of JsonLoad that handles the matching reply.
	/// </summary>
	public class frame_users : MasterControl
    {
        /// <summary>
        /// Released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent. BeginPlay adds its columns, and JsonLoad fills its rows,
        /// each tagged with a uid string.
        /// </summary>
        private DataGridCustom dataGridCustom;

		public frame_users()
		{
            // Must run first because BeginPlay and every handler use dataGridCustom, which is
            // created here.
            InitializeComponent();
		}

		protected override void BeginPlay()
		{
			base.BeginPlay();
            // Any exception in the setup below, including a failed cast of the root control to
            // frame_globalpanel, shows a message box instead of propagating, so the frame can be
            // left partly set up.
            try
            {
                // Изменить текст
                GetParentForm().Text = "Пользователи";

                // Создать кнопки (интерфейс)
                frame_globalpanel llbl = (frame_globalpanel)GetParentForm().GetRootControl();
                // A null root control passes the cast, so the buttons are skipped but the columns
                // and the list request still happen.
                if (llbl != null)
                {
                    // Clearing first means the panel ends up holding only the three buttons added
                    // here, instead of adding them to existing ones.
                    llbl.ClearSubButtonPanel();

                    llbl.AddButtonToSubButtonPanel("Создать пользователя").Click += new EventHandler(buttonClick_CreateUser);
                    // Кнопка редактирования пользователя
                    llbl.AddButtonToSubButtonPanel("Редактировать").Click += new EventHandler(buttonClick_EditUser);
                    llbl.AddButtonToSubButtonPanel("Удалить пользователя").Click += new EventHandler(buttonClick_RemoveUser);
                }
                // --------
                // Создать столбцы
                DataGridColumn column = new DataGridColumn();
                // One column object is reused for all three columns. Type, alignment and width are
                // set once and are in place at every AddColumn call, while Text and sizeMode are
                // set again before each call.
                column.Type = EColumnType.Text;
                column.TextAlignment = DataGridViewContentAlignment.MiddleLeft;
                // This mode is overwritten before any column is added.
                column.sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                column.width = 50;
                column.Text = "ФИО";
                // Full name and position share the free width. The role column at the end is sized
                // to its displayed cells.
                column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridCustom.AddColumn(column);

                column.Text = "Должность";
                column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridCustom.AddColumn(column);

                column.Text = "Роль";
                column.sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridCustom.AddColumn(column);

                // обращение к серверу, получение списка пользователей
                QueryUsersList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("User frame : Begin error[" + ex.Message + "]");
            }
        }

        private void QueryUsersList()
        {
            // The grid is emptied when the request is sent, not when the reply arrives, so it
            // stays empty until JsonLoad handles the Type 4, Func 0, Filter 0 reply.
            dataGridCustom.ClearRows(); // очистить данные
            // Запрос
            dynamic fullJSON = new JObject();
            // JsonLoad turns the reply to this Type 4, Func 0, Filter 0 request into grid rows.
            fullJSON.Type = 4;
            fullJSON.Func = 0;
            fullJSON.Filter = 0; // (все пользователи)

            SendJson(fullJSON);
		}

		public override void JsonLoad(JObject JSON)
		{
            base.JsonLoad(JSON);

            // A missing or non-numeric Type throws here. A Type other than 4 or 16 passes through
            // the switch and nothing happens.
            int type = (int)JSON["Type"];      // json type
            switch (type)
			{
                // запрос
                // действия с пользователями
                case 4:
				{
                        int flag = (int)JSON["Func"]; // json func
                        switch (flag)
						{
                            // Добавление
                            case 2:
								// The text of Result is parsed, so a JSON boolean (text True or
								// False) or the strings true and false are accepted, and anything
								// else throws FormatException. A successful Func 2 reloads the
								// list.
								if(bool.Parse(JSON["Result"].ToString()))
								{
                                    QueryUsersList();
								}
                                break;

                            // Удаление
                            case 3:
                                // This is the reply to the delete request from
                                // buttonClick_RemoveUser. Success reloads the grid, and nothing
                                // happens on false.
                                if (bool.Parse(JSON["Result"].ToString()))
                                {
                                    QueryUsersList();
                                }
                                break;

                            // Получение
                            case 0:
                                {
                                    // Фильтры (все пользователи, получение конкретного пользователя)
                                    int filter = (int)JSON["Filter"];
                                    // Filter 0 fills the grid. Filter 2 is the reply to
                                    // buttonClick_EditUser: .First gives the first property of
                                    // Users and the second .First gives its value, which becomes
                                    // the user to edit. The four lists come from the keys
                                    // Positions, Cities, Branches and Companies. Any other filter
                                    // does nothing.
                                    switch (filter)
                                    {
                                        // Получение всех пользователей
                                        case 0:
                                            {
                                                // Извлечение json
                                                JObject userList = JObject.Parse(JSON["Users"].ToString());
                                                // Перебор элементов
                                                for (int i = 0; i < userList.Count; ++i)
                                                {
                                                    // Users must be an object with keys "0", "1" and so
                                                    // on up to Count−1, because each one is looked up by
                                                    // its index text, and a missing key throws. Cell 0
                                                    // joins surname, first name and third name with
                                                    // spaces. For the role, isadmin is checked before
                                                    // ismoder, so a user with both flags shows
                                                    // Администратор and a user with only ismoder shows
                                                    // Модератор.
                                                    string[] row = new string[5];
                                                    // user json
                                                    JObject user = JObject.Parse(userList[i.ToString()].ToString());
                                                    // ФИО
                                                    row[0] = user["usname"].ToString() + " " + user["ufname"].ToString() + " " + user["utname"].ToString();
                                                    // Должность
                                                    row[1] = user["uposition"].ToString();
                                                    // Роль
                                                    if (bool.Parse(user["isadmin"].ToString()))
                                                        row[2] = "Администратор";
                                                    else if (bool.Parse(user["ismoder"].ToString()))
                                                        row[2] = "Модератор";
                                                    else
                                                        row[2] = "Пользователь";

                                                    // The uid is kept as a string. The edit and delete
                                                    // handlers parse it with int.Parse, so a non-integer
                                                    // uid makes them show the retry message.
                                                    dataGridCustom.AddRow(row).Tag = user["uid"].ToString();
                                                }
                                                break;
                                            }

                                        // Получение конкретного пользователя
                                        case 2:
                                            // новый объект для создания пользователя
                                            UserCreateOrEdit obj = new UserCreateOrEdit();
                                            // установка родителя (передролки MasterFrame)
                                            obj.SetParentForm(ParentForm);

                                            // Заполнение значений
                                            obj.SetValues(JObject.Parse(JSON["Users"].First.First.ToString()));
                                            // Заполнить positions список
                                            obj.InitPositionsList(JObject.Parse(JSON["Positions"].ToString()));
                                            // Заполнить cities список
                                            obj.InitCitiesList(JObject.Parse(JSON["Cities"].ToString()));
                                            // Заполнить branches список
                                            obj.InitBranchesList(JObject.Parse(JSON["Branches"].ToString()));
                                            // Заполнить companies список
                                            obj.InitCompaniesList(JObject.Parse(JSON["Companies"].ToString()));

                                            // Вывод
                                            obj.Show();
                                            break;
                                    }
                                    break;
                                }
                             
                            // Func 1 with a true Result reloads the list in the same way as Funcs
                            // 2 and 3.
                            case 1:
                                if (bool.Parse(JSON["Result"].ToString()))
                                {
                                    QueryUsersList();
                                }
                                break;
                        }
                        break;
                    }
                // Получение списков (инициализация создания пользователя)
                case 16:
                {
                    // This is the reply to buttonClick_CreateUser, and only Func 0 with Filter 0
                    // is handled. It opens an empty UserCreateOrEdit form whose lists come from
                    // the upper-case keys POSITIONS, CITIES, BRANCHES and COMPANIES, unlike the
                    // mixed-case keys in the edit reply.
                    int func = (int)JSON["Func"]; // json func
                    if (func == 0)
                    {
                        // Фильтры (пользователи, остальное)
                        int filter = (int)JSON["Filter"];
                        switch (filter)
                        {
                            // Получение списков
                            case 0:
                                // новый объект для создания пользователя
                                UserCreateOrEdit obj = new UserCreateOrEdit();
                                // установка родителя (передролки MasterFrame)
                                obj.SetParentForm(ParentForm);

                                // Заполнить positions список
                                obj.InitPositionsList(JObject.Parse(JSON["POSITIONS"].ToString()));
                                // Заполнить cities список
                                obj.InitCitiesList(JObject.Parse(JSON["CITIES"].ToString()));
                                // Заполнить branches список
                                obj.InitBranchesList(JObject.Parse(JSON["BRANCHES"].ToString()));
                                // Заполнить companies список
                                obj.InitCompaniesList(JObject.Parse(JSON["COMPANIES"].ToString()));

                                // Вывод
                                obj.Show();
										
                            	break;
                        }
                    }

                    break;
                }
            }
            // No action
        }

        // Создание пользователя
        private void buttonClick_CreateUser(object sender, EventArgs e)
        {
            // Запрос
            dynamic fullJSON = new JObject();
            // With Category ALL this asks for the lists a new user needs. The form opens only when
            // the reply reaches the Type 16 branch of JsonLoad.
            fullJSON.Type = 16;
            fullJSON.Func = 0;
            fullJSON.Filter = 0;
            fullJSON.Category = "ALL";

            SendJson(fullJSON);
        }

        // Редактирование пользователя
        private void buttonClick_EditUser(object sender, EventArgs e)
        {
            // Выбранный пользователь
            try
            {
                // если выделен
                if (dataGridCustom.GetSelectedSingleRow() != null)
                {
                    // Filter 2 with the selected row's UID asks for that one user. The Type 4,
                    // Func 0, Filter 2 branch of JsonLoad opens the edit form when the reply
                    // arrives.
                    dynamic fullJSON = new JObject();
                    fullJSON.Type = 4;
                    fullJSON.Func = 0;
                    fullJSON.Filter = 2;    // (получить конкретного пользователя)
                    fullJSON.UID = int.Parse(dataGridCustom.GetSelectedSingleRow().Tag.ToString()); // tag - uid пользователя

                    SendJson(fullJSON);
                }
                else
                {
                    MessageBox.Show("Пользователь не выбран");
                }
            }
            catch (Exception) // array index
            {
                // Any exception while building the request, such as a null or non-integer Tag,
                // ends here with a retry prompt.
                MessageBox.Show("Повторите выбор пользователя");
            }
        }

        // Удаление 
        private void buttonClick_RemoveUser(object sender, EventArgs e)
        {
            // Выбранный пользователь
            try
            {
                // если выделен
                if (dataGridCustom.GetSelectedSingleRow() != null)
                {
                    // Cell 0 is the row number; cell 1 holds the full name built from the surname,
                    // first name and third name parts, so the prompt names the user being deleted.
                    if (MessageBox.Show("Вы действительно хотите удалить пользователя '" + dataGridCustom.GetSelectedSingleRow().Cells[1].Value.ToString() + "'?", "Подтверждение удаления", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // The request is sent only after a Yes answer, as Type 4, Func 3 with the
                        // uid. The grid is not changed here and is refreshed only when a true
                        // Result comes back to JsonLoad.
                        dynamic fullJSON = new JObject();
                        fullJSON.Type = 4;
                        fullJSON.Func = 3;
                        fullJSON.UID = int.Parse(dataGridCustom.GetSelectedSingleRow().Tag.ToString()); // tag - uid пользователя

                        SendJson(fullJSON);
                    }
                }
                else
                {
                    MessageBox.Show("Пользователь не выбран");
                }
            }
            catch (Exception) // array index
            {
                // This also catches a null value in the selected row's cell 1, which would
                // otherwise break the confirmation text.
                MessageBox.Show("Повторите выбор пользователя");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing and when it exists. The base call
            // then disposes the rest, including the child grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout only: the grid fills the whole frame at the 800×441 design size. Columns
        /// are added later in BeginPlay.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridCustom = new CadresControlSystem.DataGridCustom();
            this.SuspendLayout();
            // 
            // dataGridCustom
            // 
            this.dataGridCustom.BackColor = System.Drawing.Color.Transparent;
            this.dataGridCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataGridCustom.Location = new System.Drawing.Point(0, 0);
            this.dataGridCustom.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.dataGridCustom.Name = "dataGridCustom";
            this.dataGridCustom.Size = new System.Drawing.Size(800, 441);
            this.dataGridCustom.TabIndex = 0;
            // 
            // frame_users
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dataGridCustom);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "frame_users";
            this.Size = new System.Drawing.Size(800, 441);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
