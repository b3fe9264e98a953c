/*
 * Shows four fixed reference categories in the left grid and, when one is selected, asks the
 * server for that category's entries and lists them in the right grid. Requests go out through
 * SendJson as JSON objects carrying Type, Func, Filter or Id and a category code. Replies come
 * back through JsonLoad, which fills the content grid or, after an add or delete, requests the
 * selected category again so the list shows the change. The category row Tag (1 to 4) is the
 * shared key that SelectedCategoryRow and AppendCategoryToJson both map to the same codes.
 * BeginPlay wires the selection handlers and builds the rows, so it must run first.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace CadresControlSystem
{
    public partial class frame_handbook : MasterControl
    {
        public frame_handbook()
        {
            InitializeComponent();
        }
        /// <summary>
        /// An empty code sends nothing. The content grid is cleared before the request, so the rows
        /// from the reply replace the old list instead of being added to it.
        /// </summary>
        private void GetContengHandbooks(string cat)
        {
            if (cat.Length > 0)
            {
                dataGridCustom_Content.ClearRows();
                dynamic JSON = new JObject();
                JSON.Type = (int)RequestInfo.SERVER_REQUEST.HANDBOOK_REQUEST;
                JSON.Func = (int)RequestInfo.SERVER_FUNCTIONS.GET_FROM_TABLE;
                JSON.Filter = (int)RequestInfo.SORT_TYPE.BY_ID;
                JSON.Category = cat;
                SendJson(JSON);
            }
        }
        public override void JsonLoad(JObject JSON)
        {
            base.JsonLoad(JSON);
            // Replies of any other Type are left to the base class alone.
            if ((int)JSON["Type"] == (int)RequestInfo.SERVER_REQUEST.HANDBOOK_REQUEST)
            {
                switch ((int)JSON["Func"])
                {
                    case (int)RequestInfo.SERVER_FUNCTIONS.GET_FROM_TABLE:
                        switch ((int)JSON["Filter"])
                        {
                            case (int)RequestInfo.SORT_TYPE.BY_ID:
                                // The Table value arrives as a nested object keyed "0", "1" and so
                                // on; WriteToDataGrid walks those keys.
                                WriteToDataGrid(JObject.Parse(JSON["Table"].ToString()));
                                break;
                        }
                        break;
                    case (int)RequestInfo.SERVER_FUNCTIONS.APPEND_TO_TABLE:
                        // On success the current category is reloaded by its Tag. For example, Tag
                        // 2 sends a POSITIONS request, which clears and refills the content grid.
                        // On failure the server's Message is shown.
                        if (bool.Parse(JSON["Result"].ToString()))
                        {
                            SelectedCategoryRow(int.Parse(dataGridCustom_Categories.GetSelectedSingleRow().Tag.ToString()));
                        }
                        else
                        {
                            MessageBox.Show(JSON["Message"].ToString());
                        }
                        break;
                    case (int)RequestInfo.SERVER_FUNCTIONS.REM_FROM_TABLE:
                        // A delete reply is handled the same way as an add reply: reload on
                        // success, otherwise show the server's message.
                        if (bool.Parse(JSON["Result"].ToString()))
                        {
                            SelectedCategoryRow(int.Parse(dataGridCustom_Categories.GetSelectedSingleRow().Tag.ToString()));
                        }
                        else
                        {
                            MessageBox.Show(JSON["Message"].ToString());
                        }
                        break;
                }
            }
        }
        protected override void BeginPlay()
        {
            base.BeginPlay();
            GetParentForm().Text = "Справочники";
            // Selecting a category row now triggers SelectedCategoryRow with that row's Tag.
            dataGridCustom_Categories.SelectedRowHandle = new DataGridCustom.SelectRowEvent(SelectedCategoryRow);
            dataGridCustom_Content.SelectedRowHandle = new DataGridCustom.SelectRowEvent(SelectedContentRow);
            frame_globalpanel framePanel = (frame_globalpanel)GetParentForm().GetRootControl();
            if (framePanel != null)
            {
                framePanel.ClearSubButtonPanel();

                // The Add and Delete buttons exist only for admin or moderator users. If the root
                // control is null, no buttons are added at all.
                if (GetParentForm().IsAdmin()|| GetParentForm().IsModer())
                {
                    framePanel.AddButtonToSubButtonPanel("Добавить").Click += new System.EventHandler(button_Append_Click);
                    framePanel.AddButtonToSubButtonPanel("Удалить").Click += new System.EventHandler(button_Delete_Click);
                }
            }
            // One column description is passed to both grids, so each gets a single fill-width
            // "name" column.
            DataGridColumn column = new DataGridColumn();
            column.Type = EColumnType.Text;
            column.TextAlignment = DataGridViewContentAlignment.MiddleLeft;
            column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Text = "Наименование";
            column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridCustom_Content.AddColumn(column);
            dataGridCustom_Categories.AddColumn(column);
            // These Tags 1–4 are the keys that SelectedCategoryRow and AppendCategoryToJson switch
            // on. Any change here has to be matched in both places.
            dataGridCustom_Categories.AddRow(new string[] { "Города" }).Tag = 1;
            dataGridCustom_Categories.AddRow(new string[] { "Должности" }).Tag = 2;
            dataGridCustom_Categories.AddRow(new string[] { "Структурные подразделения" }).Tag = 3;
            dataGridCustom_Categories.AddRow(new string[] { "Организации" }).Tag = 4;
        }

        /// <summary>
        /// The dialog receives AppendCategoryToJson as its send callback, so whatever JSON it
        /// builds gets the selected category attached and is then sent. A category must be selected
        /// first.
        /// </summary>
        private void button_Append_Click(object sender, EventArgs e)
        {
            if (dataGridCustom_Categories.GetSelectedSingleRow() != null)
            {
                try
                {
                    CreateOrEditHandbookRow eventrow = new CreateOrEditHandbookRow();
                    eventrow.eventSendJson = new CreateOrEditHandbookRow.onSendJson(AppendCategoryToJson);
                    eventrow.SetParentForm(GetParentForm());
                    eventrow.Show();
                }
                catch (Exception ex)
                {
                    TraceErrLog(ex);
                }

            }
            else
            {
                MessageBox.Show("Выберите категорию", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// This is shared by the add dialog and by delete. It maps the selected category Tag to its
        /// code before sending, and a Tag outside 1–4 returns without sending anything.
        /// </summary>
        private void AppendCategoryToJson(dynamic JSON)
        {
            switch (int.Parse(dataGridCustom_Categories.GetSelectedSingleRow().Tag.ToString()))
            {
                case 1:
                    JSON.Category = "CITIES";
                    break;
                case 2:
                    JSON.Category = "POSITIONS";
                    break;
                case 3:
                    JSON.Category = "BRANCHES";
                    break;
                case 4:
                    JSON.Category = "COMPANIES";
                    break;
                default:
                    return;
            }
            SendJson(JSON);
        }
        private void button_Edit_Click(object sender, EventArgs e)
        {
            if (dataGridCustom_Content.GetSelectedSingleRow() != null)
            {
                return;
            }
            MessageBox.Show("Выберите строку", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridCustom_Content.GetSelectedSingleRow() != null)
            {
                if (MessageBox.Show("Подтвердить удаление?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    dynamic JSON = new JObject();
                    JSON.Type = (int)RequestInfo.SERVER_REQUEST.HANDBOOK_REQUEST;
                    JSON.Func = (int)RequestInfo.SERVER_FUNCTIONS.REM_FROM_TABLE;
                    // The Id is the server id that WriteToDataGrid stored as a string in the row
                    // Tag. The reply arrives in JsonLoad under REM_FROM_TABLE.
                    JSON.Id = int.Parse(dataGridCustom_Content.GetSelectedSingleRow().Tag.ToString());
                    AppendCategoryToJson(JSON);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Выберите строку", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The keys must run contiguously from "0" to Count-1, and each must hold an object with
        /// "name" and "id". For example, {"0":{"id":5,"name":"X"}} adds one row "X" with Tag "5".
        /// </summary>
        private void WriteToDataGrid(JObject JSON)
        {
            if (JSON.Count > 0)
            {
                for (int i = 0; i < JSON.Count; i++)
                {
                    JObject rowTable = JObject.Parse(JSON[i.ToString()].ToString());
                    DataGridViewRow row = dataGridCustom_Content.AddRow(new string[] { rowTable["name"].ToString() });
                    row.Tag = rowTable["id"].ToString();
                }
            }
        }
        /// <summary>
        /// Tag values other than 1–4 issue no request.
        /// </summary>
        private void SelectedCategoryRow(int _id)
        {
            switch (_id)
            {
                case 1:
                    GetContengHandbooks("CITIES");
                    break;
                case 2:
                    GetContengHandbooks("POSITIONS");
                    break;
                case 3:
                    GetContengHandbooks("BRANCHES");
                    break;
                case 4:
                    GetContengHandbooks("COMPANIES");
                    break;
            }
        }
        private void SelectedContentRow(int _id)
        {

        }

        private void frame_Root_Resize(object sender, EventArgs e)
        {
            // Keeps the category grid at a quarter of the control's width, using integer division.
            // For example, a width of 958 gives 239.
            dataGridCustom_Categories.Width = Width / 4;
        }
    }
}
