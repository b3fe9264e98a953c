/*
 * Provides a dialog that creates a new user account or edits an existing one, then sends the
 * result to the parent MainForm as a JSON message. The caller fills four reference lists
 * (positions, cities, branches, companies) through the Init methods. For editing, the caller also
 * passes the stored user through SetValues. Every one of these calls ends in SetValuesComboBoxes,
 * so the combo selections are restored whatever order the calls arrive in. The parent form is
 * disabled while the dialog is open and re-enabled when it closes. Saving validates the fields,
 * closes without sending if an edited user is unchanged, and otherwise builds a Type 4 message
 * with the user data.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using System.Linq;

namespace CadresControlSystem
{
    public class UserCreateOrEdit : BaseForm
    {
        /// <summary>
        /// Set only by SetValues. It switches Save to the edit message (Func 1), adds UserId, and
        /// makes the "******" password mean "keep the current password".
        /// </summary>
        private bool IsEdit = false;
        /// <summary>
        /// The user record given to SetValues, kept so Save can detect an unchanged form and read
        /// uid. It is null in create mode, which makes SetValuesComboBoxes return at once.
        /// </summary>
        private JObject save_user_data;

        /// <summary>
        /// Each reference list is a JObject keyed "0", "1", and so on, whose values are JSON
        /// strings holding at least "id" and "name". Key i corresponds to combo item i, which is
        /// how a selected index is turned back into an id.
        /// </summary>
        private JObject MemoryPositionsList;
        private JObject MemoryCitiesList;
        private JObject MemoryBranchesList;
        private JObject MemoryCompaniesList;

        private System.ComponentModel.IContainer components;
        private Panel Root;
        private Panel panel2;
        private Label label_login;
        private CheckBox checkBox_ismoder;
        private CheckBox checkBox_isadmin;
        private Label label_roles;
        private Label label_BindOnPositionDate;
        private TextBox textBox_tname;
        private Label label_tname;
        private TextBox textBox_fname;
        private Label label_fname;
        private TextBox textBox_sname;
        private Label label_sname;
        private TextBox textBox_password;
        private Label label_password;
        private TextBox textBox_login;
        private Button button_Save;
        private ComboBox comboBox_PositionName;
        private DateTimePicker dateTimePicker_BindOnPositionDate;
        private Label label_PositionName;
        private ComboBox cb_branch;
        private Label label1;
        private ComboBox cb_city;
        private Label label2;
        private ComboBox cb_company;
        private Label label3;
        private DateTimePicker dateTimePicker_BeginWork;
        private Label label4;

        public UserCreateOrEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the form into edit mode. The password box gets the placeholder instead of a value.
        /// bool.Parse and DateTime.Parse throw if the stored flags or dates are missing or
        /// unparsable; for example, bool.Parse accepts "True" but not "1".
        /// </summary>
        public void SetValues(JObject _data)
        {
            IsEdit = true;
            save_user_data = _data;
            textBox_login.Text = _data["ulogin"] + "";
            textBox_password.Text = "******";
            textBox_fname.Text = _data["ufname"] + "";
            textBox_sname.Text = _data["usname"] + "";
            textBox_tname.Text = _data["utname"] + "";
            checkBox_isadmin.Checked = bool.Parse(_data["isadmin"] + "");
            checkBox_ismoder.Checked = bool.Parse(_data["ismoder"] + "");
            dateTimePicker_BindOnPositionDate.Value = DateTime.Parse(_data["ubindonpositiondate"] + "");
            dateTimePicker_BeginWork.Value = DateTime.Parse(_data["ubeginworkdate"] + "");
            SetValuesComboBoxes();
            this.Text = "Редактирование карточки пользователя";
        }

        /// <summary>
        /// Selects, in each loaded list, the item whose id equals the matching id of the saved
        /// user. For example, upositionid 7 with positions {"0": id 3, "1": id 7} selects index 1.
        /// A list not yet loaded is skipped and handled when its Init method calls back here. An id
        /// that is not found leaves that combo unselected, which then fails the Save check.
        /// </summary>
        private void SetValuesComboBoxes()
        {
            if (save_user_data == null) return;
            if (MemoryPositionsList != null)
                for (int i = 0; i < MemoryPositionsList.Count; ++i)
                    if (int.Parse(JObject.Parse(MemoryPositionsList[i + ""] + "")["id"] + "") == int.Parse(save_user_data["upositionid"] + ""))
                    {
                        comboBox_PositionName.SelectedIndex = i;
                        break;
                    }
            if (MemoryCitiesList != null)
                for (int i = 0; i < MemoryCitiesList.Count; ++i)
                    if (int.Parse(JObject.Parse(MemoryCitiesList[i + ""] + "")["id"] + "") == int.Parse(save_user_data["ucityid"] + ""))
                    {
                        cb_city.SelectedIndex = i;
                        break;
                    }
            if (MemoryBranchesList != null)
                for (int i = 0; i < MemoryBranchesList.Count; ++i)
                    if (int.Parse(JObject.Parse(MemoryBranchesList[i + ""] + "")["id"] + "") == int.Parse(save_user_data["ubranchid"] + ""))
                    {
                        cb_branch.SelectedIndex = i;
                        break;
                    }
            if (MemoryCompaniesList != null)
                for (int i = 0; i < MemoryCompaniesList.Count; ++i)
                    if (int.Parse(JObject.Parse(MemoryCompaniesList[i + ""] + "")["id"] + "") == int.Parse(save_user_data["ucompanyid"] + ""))
                    {
                        cb_company.SelectedIndex = i;
                        break;
                    }

        }

        /// <summary>
        /// Blocks the parent form while this dialog is open and shows the role section only to
        /// admins. For non-admins the role flags are still sent on Save, with the values loaded by
        /// SetValues or unchecked for a new user.
        /// </summary>
        public override void BeginPlay(object sender, EventArgs e)
        {
            base.BeginPlay(sender, e);
            ParentForm.Enabled = false;
            bool is_admin = ((MainForm)ParentForm).IsAdmin();
            label_roles.Visible = is_admin;
            checkBox_isadmin.Visible = is_admin;
            checkBox_ismoder.Visible = is_admin;
        }

        /// <summary>
        /// Replaces the combo items with the "name" of each entry in key order 0 to Count-1, then
        /// reapplies the saved selection. Clearing Items drops the selection, so the reapply step
        /// is what keeps an edited user's choice. The other three Init methods follow the same
        /// pattern.
        /// </summary>
        public void InitPositionsList(JObject _Positions)
        {
            MemoryPositionsList = _Positions;
            comboBox_PositionName.Items.Clear();
            for (int i = 0; i < MemoryPositionsList.Count; ++i)
                comboBox_PositionName.Items.Add(JObject.Parse(MemoryPositionsList[i + ""] + "")["name"] + "");
            SetValuesComboBoxes();
        }

        public void InitCitiesList(JObject _Cities)
        {
            MemoryCitiesList = _Cities;
            cb_city.Items.Clear();
            for (int i = 0; i < MemoryCitiesList.Count; ++i)
                cb_city.Items.Add(JObject.Parse(MemoryCitiesList[i + ""] + "")["name"] + "");
            SetValuesComboBoxes();
        }

        public void InitBranchesList(JObject _Branches)
        {
            MemoryBranchesList = _Branches;
            cb_branch.Items.Clear();
            for (int i = 0; i < MemoryBranchesList.Count; ++i)
                cb_branch.Items.Add(JObject.Parse(MemoryBranchesList[i + ""] + "")["name"] + "");
            SetValuesComboBoxes();
        }

        public void InitCompaniesList(JObject _Companies)
        {
            MemoryCompaniesList = _Companies;
            cb_company.Items.Clear();
            for (int i = 0; i < MemoryCompaniesList.Count; ++i)
                cb_company.Items.Add(JObject.Parse(MemoryCompaniesList[i + ""] + "")["name"] + "");
            SetValuesComboBoxes();
        }

        /// <summary>
        /// Re-enables the parent form that BeginPlay disabled.
        /// </summary>
        public override void EndPlay(object sender, FormClosingEventArgs e)
        {
            base.EndPlay(sender, e);
            ParentForm.Enabled = true;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // Login, password, surname and first name need at least 3 characters; textBox_tname is
            // not length-checked. Every combo must have a selection, which also ensures the list
            // lookups below find key SelectedIndex.
            if (textBox_login.Text.Length > 2 && textBox_password.Text.Length > 2 && textBox_fname.Text.Length > 2 && textBox_sname.Text.Length > 2 &&
                comboBox_PositionName.SelectedIndex >= 0 && cb_branch.SelectedIndex >= 0 && cb_city.SelectedIndex >= 0 && cb_company.SelectedIndex >= 0)
            {
                if (IsEdit)
                {
                    // In edit mode, compares every field with the saved record: ids looked up by
                    // selected index, dates formatted as yyyy-MM-dd, and both role flags. Only
                    // when all of them match does the dialog close without sending. A stored date
                    // held in any other text format never matches, so that user is re-sent.
                    if (textBox_login.Text == save_user_data["ulogin"] + "" &&
                        textBox_password.Text == "******" &&
                        textBox_fname.Text == save_user_data["ufname"] + "" &&
                        textBox_sname.Text == save_user_data["usname"] + "" &&
                        textBox_tname.Text == save_user_data["utname"] + "")
                        if (int.Parse(JObject.Parse(MemoryPositionsList[comboBox_PositionName.SelectedIndex + ""] + "")["id"] + "") == int.Parse(save_user_data["upositionid"] + ""))
                            if (int.Parse(JObject.Parse(MemoryCitiesList[cb_city.SelectedIndex + ""] + "")["id"] + "") == int.Parse(save_user_data["ucityid"] + ""))
                                if (int.Parse(JObject.Parse(MemoryBranchesList[cb_branch.SelectedIndex + ""] + "")["id"] + "") == int.Parse(save_user_data["ubranchid"] + ""))
                                    if (int.Parse(JObject.Parse(MemoryCompaniesList[cb_company.SelectedIndex + ""] + "")["id"] + "") == int.Parse(save_user_data["ucompanyid"] + ""))
                                        if (dateTimePicker_BindOnPositionDate.Value.ToString("yyyy-MM-dd") == save_user_data["ubindonpositiondate"] + "")
                                            if (dateTimePicker_BeginWork.Value.ToString("yyyy-MM-dd") == save_user_data["ubeginworkdate"] + "" && checkBox_isadmin.Checked == bool.Parse(save_user_data["isadmin"] + "") && checkBox_ismoder.Checked == bool.Parse(save_user_data["ismoder"] + ""))
                            {
                                Close();
                                return;
                            }
                }
                // Type 4 with Func 1 for an update or Func 2 for a new user, delivered through
                // MainForm.SendJSON.
                dynamic sendMessage = new JObject();
                sendMessage.Type = 4;
                if (IsEdit) sendMessage.Func = 1;
                else sendMessage.Func = 2;
                dynamic UserData = new JObject();
                // Only edits carry the server-side id, read from the saved uid.
                if (IsEdit) UserData.UserId = int.Parse(save_user_data["uid"] + "");
                UserData.Login = textBox_login.Text;
                // The placeholder "******" means the password is left as it is: no Password is sent.
                if (!IsEdit || textBox_password.Text != "******")
                    using (SHA1 sha1 = new SHA1Managed())
                    {
                        // The password is sent as the lowercase hex of its SHA-1 over UTF-8 bytes:
                        // 20 bytes, giving 40 characters.
                        byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(textBox_password.Text));
                        UserData.Password = string.Concat(hash.Select(b => b.ToString("x2")));
                    }
                UserData.UserFName = textBox_fname.Text;
                UserData.UserSName = textBox_sname.Text;
                UserData.UserTName = textBox_tname.Text;
                // Ids are recovered from the selected index through the same key scheme used to
                // fill the combos.
                UserData.PositionID = int.Parse(JObject.Parse(MemoryPositionsList[comboBox_PositionName.SelectedIndex + ""] + "")["id"] + "");
                UserData.CityID = int.Parse(JObject.Parse(MemoryCitiesList[cb_city.SelectedIndex + ""] + "")["id"] + "");
                UserData.BranchID = int.Parse(JObject.Parse(MemoryBranchesList[cb_branch.SelectedIndex + ""] + "")["id"] + "");
                UserData.CompanyID = int.Parse(JObject.Parse(MemoryCompaniesList[cb_company.SelectedIndex + ""] + "")["id"] + "");
                // Dates are sent as yyyy-MM-dd, the same text the unchanged-form check compares
                // against.
                UserData.BindOnPositionDate = dateTimePicker_BindOnPositionDate.Value.ToString("yyyy-MM-dd");
                UserData.BeginWorkDate = dateTimePicker_BeginWork.Value.ToString("yyyy-MM-dd");
                UserData.IsAdmin = checkBox_isadmin.Checked;
                UserData.IsModer = checkBox_ismoder.Checked;
                sendMessage.UserData = UserData;
                ((MainForm)ParentForm).SendJSON(sendMessage);
                Close();
            }
            else
                MessageBox.Show("Заполните все обязательные поля [*].\nСодержимое поля не должно быть меньше 3х символов!", "Ошибка данных", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Releases the designer components container when present, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each field control is docked Top inside panel2, and docked controls
        /// stack with the last one added at the top. So label3 and cb_company, added last, appear
        /// first (Location y 0 and 20), and the role checkboxes appear at the bottom. Keyboard
        /// order follows TabIndex, not this visual order.
        /// </summary>
        private void InitializeComponent()
        {
            this.Root = new Panel();
            this.button_Save = new Button();
            this.panel2 = new Panel();
            this.checkBox_ismoder = new CheckBox();
            this.checkBox_isadmin = new CheckBox();
            this.label_roles = new Label();
            this.textBox_tname = new TextBox();
            this.label_tname = new Label();
            this.textBox_fname = new TextBox();
            this.label_fname = new Label();
            this.textBox_sname = new TextBox();
            this.label_sname = new Label();
            this.textBox_password = new TextBox();
            this.label_password = new Label();
            this.textBox_login = new TextBox();
            this.label_login = new Label();
            this.dateTimePicker_BindOnPositionDate = new DateTimePicker();
            this.label_BindOnPositionDate = new Label();
            this.comboBox_PositionName = new ComboBox();
            this.label_PositionName = new Label();
            this.cb_branch = new ComboBox();
            this.label1 = new Label();
            this.cb_city = new ComboBox();
            this.label2 = new Label();
            this.dateTimePicker_BeginWork = new DateTimePicker();
            this.label4 = new Label();
            this.cb_company = new ComboBox();
            this.label3 = new Label();
            this.Root.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Root
            // 
            this.Root.Controls.Add(this.button_Save);
            this.Root.Controls.Add(this.panel2);
            this.Root.Dock = DockStyle.Fill;
            this.Root.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Root.Location = new Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new Padding(20);
            this.Root.Size = new Size(800, 665);
            this.Root.TabIndex = 0;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = Cursors.Hand;
            this.button_Save.Dock = DockStyle.Bottom;
            this.button_Save.Location = new Point(20, 610);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(760, 35);
            this.button_Save.TabIndex = 1;
            this.button_Save.Text = "Сохранить";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.checkBox_ismoder);
            this.panel2.Controls.Add(this.checkBox_isadmin);
            this.panel2.Controls.Add(this.label_roles);
            this.panel2.Controls.Add(this.textBox_tname);
            this.panel2.Controls.Add(this.label_tname);
            this.panel2.Controls.Add(this.textBox_fname);
            this.panel2.Controls.Add(this.label_fname);
            this.panel2.Controls.Add(this.textBox_sname);
            this.panel2.Controls.Add(this.label_sname);
            this.panel2.Controls.Add(this.textBox_password);
            this.panel2.Controls.Add(this.label_password);
            this.panel2.Controls.Add(this.textBox_login);
            this.panel2.Controls.Add(this.label_login);
            this.panel2.Controls.Add(this.dateTimePicker_BindOnPositionDate);
            this.panel2.Controls.Add(this.label_BindOnPositionDate);
            this.panel2.Controls.Add(this.comboBox_PositionName);
            this.panel2.Controls.Add(this.label_PositionName);
            this.panel2.Controls.Add(this.cb_branch);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cb_city);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.dateTimePicker_BeginWork);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cb_company);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(20, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(760, 582);
            this.panel2.TabIndex = 0;
            // 
            // checkBox_ismoder
            // 
            this.checkBox_ismoder.AutoSize = true;
            this.checkBox_ismoder.Cursor = Cursors.Hand;
            this.checkBox_ismoder.Dock = DockStyle.Top;
            this.checkBox_ismoder.Location = new Point(0, 558);
            this.checkBox_ismoder.Name = "checkBox_ismoder";
            this.checkBox_ismoder.Size = new Size(760, 24);
            this.checkBox_ismoder.TabIndex = 13;
            this.checkBox_ismoder.Text = "Модератор";
            this.checkBox_ismoder.UseVisualStyleBackColor = true;
            // 
            // checkBox_isadmin
            // 
            this.checkBox_isadmin.AutoSize = true;
            this.checkBox_isadmin.Cursor = Cursors.Hand;
            this.checkBox_isadmin.Dock = DockStyle.Top;
            this.checkBox_isadmin.Location = new Point(0, 534);
            this.checkBox_isadmin.Name = "checkBox_isadmin";
            this.checkBox_isadmin.Size = new Size(760, 24);
            this.checkBox_isadmin.TabIndex = 1;
            this.checkBox_isadmin.Text = "Администратор";
            this.checkBox_isadmin.UseVisualStyleBackColor = true;
            // 
            // label_roles
            // 
            this.label_roles.AutoSize = true;
            this.label_roles.Dock = DockStyle.Top;
            this.label_roles.Location = new Point(0, 514);
            this.label_roles.Name = "label_roles";
            this.label_roles.Size = new Size(51, 20);
            this.label_roles.TabIndex = 12;
            this.label_roles.Text = "Роль:";
            // 
            // textBox_tname
            // 
            this.textBox_tname.Dock = DockStyle.Top;
            this.textBox_tname.Location = new Point(0, 488);
            this.textBox_tname.Name = "textBox_tname";
            this.textBox_tname.Size = new Size(760, 26);
            this.textBox_tname.TabIndex = 9;
            // 
            // label_tname
            // 
            this.label_tname.AutoSize = true;
            this.label_tname.Dock = DockStyle.Top;
            this.label_tname.Location = new Point(0, 468);
            this.label_tname.Name = "label_tname";
            this.label_tname.Size = new Size(93, 20);
            this.label_tname.TabIndex = 8;
            this.label_tname.Text = "*Отчество:";
            // 
            // textBox_fname
            // 
            this.textBox_fname.Dock = DockStyle.Top;
            this.textBox_fname.Location = new Point(0, 442);
            this.textBox_fname.Name = "textBox_fname";
            this.textBox_fname.Size = new Size(760, 26);
            this.textBox_fname.TabIndex = 7;
            // 
            // label_fname
            // 
            this.label_fname.AutoSize = true;
            this.label_fname.Dock = DockStyle.Top;
            this.label_fname.Location = new Point(0, 422);
            this.label_fname.Name = "label_fname";
            this.label_fname.Size = new Size(50, 20);
            this.label_fname.TabIndex = 6;
            this.label_fname.Text = "*Имя:";
            // 
            // textBox_sname
            // 
            this.textBox_sname.Dock = DockStyle.Top;
            this.textBox_sname.Location = new Point(0, 396);
            this.textBox_sname.Name = "textBox_sname";
            this.textBox_sname.Size = new Size(760, 26);
            this.textBox_sname.TabIndex = 5;
            // 
            // label_sname
            // 
            this.label_sname.AutoSize = true;
            this.label_sname.Dock = DockStyle.Top;
            this.label_sname.Location = new Point(0, 376);
            this.label_sname.Name = "label_sname";
            this.label_sname.Size = new Size(91, 20);
            this.label_sname.TabIndex = 4;
            this.label_sname.Text = "*Фамилия:";
            // 
            // textBox_password
            // 
            this.textBox_password.Dock = DockStyle.Top;
            this.textBox_password.Location = new Point(0, 350);
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.Size = new Size(760, 26);
            this.textBox_password.TabIndex = 3;
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Dock = DockStyle.Top;
            this.label_password.Location = new Point(0, 330);
            this.label_password.Name = "label_password";
            this.label_password.Size = new Size(77, 20);
            this.label_password.TabIndex = 2;
            this.label_password.Text = "*Пароль:";
            // 
            // textBox_login
            // 
            this.textBox_login.Dock = DockStyle.Top;
            this.textBox_login.Location = new Point(0, 304);
            this.textBox_login.Name = "textBox_login";
            this.textBox_login.Size = new Size(760, 26);
            this.textBox_login.TabIndex = 1;
            // 
            // label_login
            // 
            this.label_login.AutoSize = true;
            this.label_login.Dock = DockStyle.Top;
            this.label_login.Location = new Point(0, 284);
            this.label_login.Name = "label_login";
            this.label_login.Size = new Size(65, 20);
            this.label_login.TabIndex = 0;
            this.label_login.Text = "*Логин:";
            // 
            // dateTimePicker_BindOnPositionDate
            // 
            this.dateTimePicker_BindOnPositionDate.Dock = DockStyle.Top;
            this.dateTimePicker_BindOnPositionDate.Location = new Point(0, 258);
            this.dateTimePicker_BindOnPositionDate.Name = "dateTimePicker_BindOnPositionDate";
            this.dateTimePicker_BindOnPositionDate.Size = new Size(760, 26);
            this.dateTimePicker_BindOnPositionDate.TabIndex = 15;
            // 
            // label_BindOnPositionDate
            // 
            this.label_BindOnPositionDate.AutoSize = true;
            this.label_BindOnPositionDate.Dock = DockStyle.Top;
            this.label_BindOnPositionDate.Location = new Point(0, 238);
            this.label_BindOnPositionDate.Name = "label_BindOnPositionDate";
            this.label_BindOnPositionDate.Size = new Size(262, 20);
            this.label_BindOnPositionDate.TabIndex = 10;
            this.label_BindOnPositionDate.Text = "*Дата назначения на должность:";
            // 
            // comboBox_PositionName
            // 
            this.comboBox_PositionName.Cursor = Cursors.Hand;
            this.comboBox_PositionName.Dock = DockStyle.Top;
            this.comboBox_PositionName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_PositionName.FormattingEnabled = true;
            this.comboBox_PositionName.Location = new Point(0, 210);
            this.comboBox_PositionName.Name = "comboBox_PositionName";
            this.comboBox_PositionName.Size = new Size(760, 28);
            this.comboBox_PositionName.TabIndex = 14;
            // 
            // label_PositionName
            // 
            this.label_PositionName.AutoSize = true;
            this.label_PositionName.Dock = DockStyle.Top;
            this.label_PositionName.Location = new Point(0, 190);
            this.label_PositionName.Name = "label_PositionName";
            this.label_PositionName.Size = new Size(105, 20);
            this.label_PositionName.TabIndex = 16;
            this.label_PositionName.Text = "*Должность:";
            // 
            // cb_branch
            // 
            this.cb_branch.Cursor = Cursors.Hand;
            this.cb_branch.Dock = DockStyle.Top;
            this.cb_branch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_branch.FormattingEnabled = true;
            this.cb_branch.Location = new Point(0, 162);
            this.cb_branch.Name = "cb_branch";
            this.cb_branch.Size = new Size(760, 28);
            this.cb_branch.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 142);
            this.label1.Name = "label1";
            this.label1.Size = new Size(240, 20);
            this.label1.TabIndex = 20;
            this.label1.Text = "*Структурное подразделение:";
            // 
            // cb_city
            // 
            this.cb_city.Cursor = Cursors.Hand;
            this.cb_city.Dock = DockStyle.Top;
            this.cb_city.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_city.FormattingEnabled = true;
            this.cb_city.Location = new Point(0, 114);
            this.cb_city.Name = "cb_city";
            this.cb_city.Size = new Size(760, 28);
            this.cb_city.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(0, 94);
            this.label2.Name = "label2";
            this.label2.Size = new Size(66, 20);
            this.label2.TabIndex = 18;
            this.label2.Text = "*Город:";
            // 
            // dateTimePicker_BeginWork
            // 
            this.dateTimePicker_BeginWork.Dock = DockStyle.Top;
            this.dateTimePicker_BeginWork.Location = new Point(0, 68);
            this.dateTimePicker_BeginWork.Name = "dateTimePicker_BeginWork";
            this.dateTimePicker_BeginWork.Size = new Size(760, 26);
            this.dateTimePicker_BeginWork.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Top;
            this.label4.Location = new Point(0, 48);
            this.label4.Name = "label4";
            this.label4.Size = new Size(312, 20);
            this.label4.TabIndex = 24;
            this.label4.Text = "*Дата подписания трудового договора:";
            // 
            // cb_company
            // 
            this.cb_company.Cursor = Cursors.Hand;
            this.cb_company.Dock = DockStyle.Top;
            this.cb_company.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_company.FormattingEnabled = true;
            this.cb_company.Location = new Point(0, 20);
            this.cb_company.Name = "cb_company";
            this.cb_company.Size = new Size(760, 28);
            this.cb_company.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Top;
            this.label3.Location = new Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(118, 20);
            this.label3.TabIndex = 22;
            this.label3.Text = "*Организация:";
            // 
            // UserCreateOrEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(800, 665);
            this.Controls.Add(this.Root);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserCreateOrEdit";
            this.Text = "Создать нового пользователя";
            this.Root.ResumeLayout(false);
            this.Root.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
