/*
 * Lists exam results in a grid and exchanges JSON packets with the server to read, search, view
 * and delete them. BeginPlay adds the buttons, builds the columns and sends the first list
 * request. Replies come back through JsonLoad: a list reply replaces the grid rows, a
 * single-document reply goes to the most recently opened PrintExamResult, and a successful delete
 * reply triggers a fresh list request. Each row's Tag holds the record id, which the view and
 * delete buttons send back to the server.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Timers;
using System.Diagnostics;
using System.Globalization;



namespace CadresControlSystem
{
    /// <summary>
    /// UserControl with the list of exam results and JSON requests to Server
    /// </summary>
    public partial class frame_ExamResult : MasterControl
    {
        /// <summary>
        /// Set on each view click and replaced by the next one, so a document reply always goes to
        /// the latest opened form; it stays null until the first view.
        /// </summary>
        PrintExamResult DocumentResultForm;//форма результата экзамена

        /// <summary>
        /// Конструктор, инициализирующий компоненты формы
        /// </summary>
        public frame_ExamResult()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Метод запроса списка результатов экзаменов, работающих с сервером
        /// </summary>
        private void QueryExamResultsList()
        {
            // The grid is emptied before the request goes out, so a reload after a delete never
            // shows the removed row.
            dataGridCustom.ClearRows();
            dynamic QueryExamResults = new JObject();
            // Type 15 and Func 0 match the read branch of JsonLoad; Filter 1 sends the reply to
            // the list path there rather than the document path.
            QueryExamResults.Type = 15;
            QueryExamResults.Func = 0;
            QueryExamResults.Filter = 1;                       // Обычный фильтр
            QueryExamResults.LimitCount = 40;                  // Максимальное количество записей в списке выдачи
            SendJson(QueryExamResults);
        }

        /// <summary>
        /// Обработка пришедших с сервера JSON пакетов
        /// </summary>
        /// <param name="JSON"></param>
        public override void JsonLoad(JObject JSON)//ответ от сервера
        {
            base.JsonLoad(JSON);//выполнение действий из базового класса
            if ((int)JSON["Type"] == 15)//ExamResult
            {
                switch ((int)JSON["Func"])//Choice Func
                {
                    case 0:                         //Read ExamResult
                        // Filter 2 is the value buttonClick_ShowExamResult sends. Any other
                        // Filter, including replies to requests from the search form, is treated
                        // as a result list.
                        if ((int)JSON["Filter"] == 2)// для просмотра документа
                        {
                            // A document reply that arrives before any view click is dropped.
                            if (DocumentResultForm != null)
                                DocumentResultForm.DrowResultDocument(JObject.Parse(JSON["ExamResult"].ToString()));
                        }
                        else//поиск результатов
                        {
                            // Old rows are removed first, so a new list replaces the grid rather
                            // than adding to it.
                            if (dataGridCustom.Controls.Count > 0)//если файл не превый, а т.о. есть строки
                                dataGridCustom.ClearRows();

                            WriteToDataGrid(JObject.Parse(JSON["ExamResults"].ToString()));
                        }
                        break;
                    case 3:                         //Delete Exam
                        // The list is only reloaded when the server reports success; on failure
                        // the grid keeps its rows.
                        if (bool.Parse(JSON["Result"].ToString()))
                            QueryExamResultsList();
                        break;
                }
            }
        }

        /// <summary>
        /// Initializing Top Window and add Buttons
        /// </summary>
        protected override void BeginPlay()
        {
            base.BeginPlay();
            GetParentForm().Text = @"Результаты экзаменов";

            //_frame_globalpanel
            frame_globalpanel global_panel = (frame_globalpanel)GetParentForm().GetRootControl();
            if (global_panel != null)
            {
                global_panel.ClearSubButtonPanel();
                global_panel.AddButtonToSubButtonPanel("Просмотреть").Click += buttonClick_ShowExamResult;
                // Search and delete are offered only to admins and moderators; everyone else can
                // only view.
                if (GetParentForm().IsAdmin() || GetParentForm().IsModer())//для админов и модераторов
                {
                    global_panel.AddButtonToSubButtonPanel("Найти").Click += buttonClick_SearchExamResult;
                    global_panel.AddButtonToSubButtonPanel("Удалить").Click += buttonClick_DeleteExamResult;
                }
            }
            //_dataGridCustom
            DataGridColumn Column = new DataGridColumn();
            // One DataGridColumn object is reused for all five columns: type, alignment and width
            // are set once, and only Text and sizeMode change before each AddColumn.
            Column.Type = EColumnType.Text;
            Column.TextAlignment = DataGridViewContentAlignment.MiddleLeft;
            Column.sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            Column.width = 50;
            Column.Text = "Название теста";
            // Name columns stretch to fill the width; date, time and duration size to their
            // displayed cells.
            Column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridCustom.AddColumn(Column);
            Column.Text = "ФИО";
            Column.sizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridCustom.AddColumn(Column);
            Column.Text = "Дата";
            Column.sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridCustom.AddColumn(Column);
            Column.Text = "Время";
            Column.sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridCustom.AddColumn(Column);
            Column.Text = "Продолжительность";
            Column.sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridCustom.AddColumn(Column);
            //QueryExamResults
            QueryExamResultsList();
        }

        /// <summary>
        /// Заполнение таблицы результатами экзаменов, полученными с сервера
        /// </summary>
        /// <param name="ExamResults"></param>
        private void WriteToDataGrid(JObject ExamResults)
        {
            if (ExamResults.Count > 0)
            {
                for (var i = 0; i < ExamResults.Count; i++)
                {
                    // Records are read by the keys "0" up to Count-1, so the reply object must use
                    // consecutive numeric keys.
                    JObject ExamRes = JObject.Parse(ExamResults[i.ToString()].ToString());
                    // Both timestamps must match this exact format, or ParseExact throws
                    // FormatException. Example: begin "2020-03-01 10:00:00" and end "2020-03-01
                    // 10:45:30" give a Duration of 00:45:30.
                    DateTime Begin = DateTime.ParseExact(ExamRes["begin"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    TimeSpan Duration = DateTime.ParseExact(ExamRes["end"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) - Begin;
                    // The date and time cells are formatted in the current culture. The Tag stores
                    // the id as text for later int.Parse calls.
                    dataGridCustom.AddRow(new string[] { ExamRes["exam_name"].ToString(), ExamRes["worker_name"].ToString(), Begin.Date.ToLongDateString(), Begin.ToLongTimeString(), Duration.ToString() }).Tag = ExamRes["id"].ToString();
                }
            }
        }

        /// <summary>
        /// Метод открывающий страницу просмотра выбранного готового результата экзамена
        /// </summary>
        private void buttonClick_ShowExamResult(object sender, EventArgs e)
        {
            try
            {
                if (dataGridCustom.GetSelectedSingleRow() != null)
                {
                    dynamic ReadExResult = new JObject();
                    ReadExResult.Type = 15;
                    ReadExResult.Func = 0;
                    ReadExResult.Filter = 2;
                    // The id comes from the Tag set in WriteToDataGrid. A non-numeric Tag throws,
                    // and the catch below logs it.
                    ReadExResult.ExamResID = int.Parse(dataGridCustom.GetSelectedSingleRow().Tag.ToString());
                    SendJson(ReadExResult);

                    // The form opens empty and is filled when the Filter 2 reply reaches JsonLoad.
                    DocumentResultForm = new PrintExamResult(ParentForm);
                    DocumentResultForm.Show();

                }
            }
            catch (Exception ex)
            {
                TraceErrLog(ex);//Trace Error
            }
        }

        /// <summary>
        /// Загружение формы поиска результатов тестов
        /// </summary>
        private void buttonClick_SearchExamResult(object sender, EventArgs e)
        {
            try
            {
                // The search form sends through this control's SendJson, so its replies come back
                // to JsonLoad and replace the grid.
                SearchExamResult SearchForm = new SearchExamResult() { eventSendJson = SendJson };
                SearchForm.SetParentForm(GetParentForm());
                SearchForm.Show();
            }
            catch (Exception ex)
            {
                TraceErrLog(ex);//Trace Error
            }
        }

        /// <summary>
        /// Метод удаления выбранного результата экзамена
        /// </summary>
        private void buttonClick_DeleteExamResult(object sender, EventArgs e)
        {
            try
            {
                if (dataGridCustom.GetSelectedSingleRow() != null)
                {
                    // Cell 0 is the row number; cell 1 holds the test name.
                    if (MessageBox.Show("Вы действительно хотите удалить результаты теста '" + dataGridCustom.GetSelectedSingleRow().Cells[1].Value.ToString() + "'?", "Подтверждение удаления", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        dynamic ExamRes = new JObject();
                        ExamRes.Type = 15;
                        ExamRes.Func = 3;
                        // Func 3 matches the delete branch of JsonLoad, which reloads the list
                        // when the Result is true.
                        ExamRes.ExamResID = int.Parse(dataGridCustom.GetSelectedSingleRow().Tag.ToString());
                        SendJson(ExamRes);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceErrLog(ex);//Trace Error
            }
        }
    }
}
