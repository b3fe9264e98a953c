/*
 * Builds an exam-result PDF from a JSON object with iTextSharp, writes it to a timestamped file
 * under the working directory's temp folder, and shows it inside the form in a WebBrowser control.
 * The caller creates the form with its parent, which SaveToPdf casts to MainForm, and then calls
 * DrowResultDocument; that method stores the JSON, runs SaveToPdf and hides the loading panel, or
 * logs the exception instead. SaveToPdf reads the document type, dates, personal fields and
 * per-section questions from the JSON. For administrators and moderators it lays out a full
 * attestation sheet: a header, wrong-answer tables, fixed evaluation tables chosen by document
 * type, and signature blocks; other users get only the per-section results. A nested page-event
 * class stamps each page with the SHA-1 of the JSON and the page number, and the parent form stays
 * disabled from Load until FormClosing.
 */
namespace CadresControlSystem
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Form that turns one exam-result JSON into a PDF and displays it. It keeps the JSON and the
    /// generated file path as fields between the call that builds the file and the browser that
    /// shows it.
    /// </summary>
    public class PrintExamResult : BaseForm
    {
        /// <summary>
        /// Содержание документа
        /// </summary>
        private JObject DocumentContent;
        /// <summary>
        /// Путь к временному документу
        /// </summary>
        private string tmpdocpath;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked container for the loading panel. SaveToPdf later adds the PDF browser to it as
        /// well, so both fill the same padded area.
        /// </summary>
        private System.Windows.Forms.Panel RootPanel;
        /// <summary>
        /// Loading picture from the form resources, centred inside panel_loader.
        /// </summary>
        private System.Windows.Forms.PictureBox img_loader;
        /// <summary>
        /// Covers RootPanel while the PDF is built. DrowResultDocument hides it only after
        /// SaveToPdf returns without an exception.
        /// </summary>
        private System.Windows.Forms.Panel panel_loader;

        #region Методы управления формой

        /// <summary>
        /// Creates the form without setting ParentForm. The constructor below supplies the parent
        /// that SaveToPdf and the Load and FormClosing handlers work with.
        /// </summary>
        public PrintExamResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the parent before the designer code runs. SaveToPdf later casts it to MainForm to
        /// check the admin or moderator role, and the Load and FormClosing handlers disable and
        /// re-enable it.
        /// </summary>
        public PrintExamResult(Form parent)
        {
            ParentForm = parent;
            InitializeComponent();
        }

        #endregion Методы управления формой

        #region Формирование PDF документа

        /// <summary>
        /// Отображаем документ созданный по результатам теста.
        /// </summary>
        /// <param name="_result"></param>
        public void DrowResultDocument(JObject _result)
        {
            // An exception from JSON access, date parsing, font loading, file creation or layout
            // lands in the catch. The loader panel then stays visible and the error goes to
            // TraceErrLog instead of reaching the caller.
            try
            {
                // The JSON is kept in the field first, and the same object is then handed to
                // SaveToPdf.
                this.DocumentContent = _result;
                this.SaveToPdf(this.DocumentContent);
                // Runs only when SaveToPdf has finished, removing the loader so the user sees the
                // WebBrowser that was added to RootPanel.
                this.panel_loader.Visible = false;
            }
            catch (Exception ex)
            {
                // Logs the exception and rethrows nothing. If the failure came after the
                // FileStream was opened, a partly written file may remain at tmpdocpath.
                TraceErrLog(ex);
            }
        }

        /// <summary>
        /// Сформировать PDF документ по результатам теста и вывести его в WebBrowser
        /// </summary>
        /// <param name="_DocumentContent"></param>
        private void SaveToPdf(JObject _DocumentContent)
        {
            // Paragraphs is an object keyed by section index as text: '0', '1' and so on. It is
            // reparsed from text into a standalone JObject. The loops below look up each section
            // by i.ToString(), so the keys must run from '0' without gaps; otherwise the lookup
            // returns null and the following ToString throws.
            var docpars = JObject.Parse(_DocumentContent["Paragraphs"].ToString());
            // doctype is stored as an integer or numeric text and cast to EExamResultType;
            // int.Parse throws on anything else. The value chooses the subtitle, the personal-data
            // lines, the evaluation tables and the signers.
            var doctype = (EExamResultType)int.Parse(_DocumentContent["doctype"].ToString());

            // The file name carries the local time as yyyy.MM.dd_HH.mm.ss. The temp folder is not
            // created here, so if it is missing FileStream throws DirectoryNotFoundException
            // before any content is written.
            this.tmpdocpath = Environment.CurrentDirectory + "\\temp\\result_" + DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss") + ".pdf";
            // A4 page with margins of 40 points left, 20 right, 20 top and 40 bottom. The 40-point
            // bottom margin leaves room for the footer that ColontitulDocEvent draws at y = 30.
            Document pdfDoc = new Document(PageSize.A4, 40f, 20f, 20f, 40f);

            // The writer streams into the newly created file. pdfDoc.Close at the end of this
            // method completes the file before the browser navigates to the path.
            PdfWriter pdfWriter = PdfWriter.GetInstance(pdfDoc, new FileStream(tmpdocpath, FileMode.Create));

            // SHA-1 of the UTF-8 bytes of the JSON text, written as lowercase hex with two
            // characters per byte, which gives 40 characters. Any change to the JSON text changes
            // the value printed in the footer, including key order or formatting.
            var hashstring = string.Concat(new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(_DocumentContent.ToString())).Select(b => b.ToString("x2")));
            // Registered before pdfDoc.Open, so the footer handler runs at the end of each page
            // from the first one on.
            pdfWriter.PageEvent = new ColontitulDocEvent(hashstring);

            // Arial is loaded from the Windows fonts folder with IDENTITY_H encoding and embedding
            // turned on, which lets the Cyrillic text render. If the file is missing, CreateFont
            // throws and no document is produced.
            BaseFont bf = BaseFont.CreateFont(Environment.GetEnvironmentVariable("windir") + "\\fonts\\arial.ttf", BaseFont.IDENTITY_H, true);
            // f0 is the body font for labels, table cells and answers, and f0_bold is used for
            // field captions. The numbered fonts grow by one point each from 11 to 16: f2 heads
            // the signature groups, f3 the headings and section lines, and f6 the title.
            Font f0 = new Font(bf, 10, iTextSharp.text.Font.NORMAL);
            Font f0_bold = new Font(bf, 10, iTextSharp.text.Font.BOLD);
            Font f1 = new Font(bf, 11, iTextSharp.text.Font.NORMAL);
            Font f2 = new Font(bf, 12, iTextSharp.text.Font.NORMAL);
            Font f3 = new Font(bf, 13, iTextSharp.text.Font.NORMAL);
            Font f4 = new Font(bf, 14, iTextSharp.text.Font.NORMAL);
            Font f5 = new Font(bf, 15, iTextSharp.text.Font.NORMAL);
            Font f6 = new Font(bf, 16, iTextSharp.text.Font.NORMAL);
            // The document must be open before any Add or NewPage call below.
            pdfDoc.Open();

            // ParentForm is cast to MainForm, so a parent of another type throws
            // InvalidCastException. Administrators and moderators get the full attestation sheet.
            // Everyone else goes to the else branch, which prints only the per-section results.
            if (((MainForm)ParentForm).IsAdmin() || ((MainForm)ParentForm).IsModer())
            {
                // begin and end must match 'yyyy-MM-dd HH:mm:ss' exactly, or ParseExact with the
                // invariant culture throws. They are parsed only in this branch, so the short view
                // for other users never reads them.
                var datebegin = DateTime.ParseExact(_DocumentContent["begin"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                var dateend = DateTime.ParseExact(_DocumentContent["end"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

                // Centred title in the 16-point font, followed by 20 points of space.
                Paragraph par_head = new Paragraph("АТТЕСТАЦИОННЫЙ ЛИСТ", f6);            
                par_head.Alignment = Element.ALIGN_CENTER;
                par_head.SpacingAfter = 20;
                pdfDoc.Add(par_head);

                // Only the three named types get a subtitle line. Any other value, including the
                // enum's zero value, goes straight on to the city and date row.
                switch(doctype)
                {
                    case EExamResultType.Probation:
                        {
                            // Each subtitle is a centred 13-point line with 20 points of space
                            // after it; only the wording differs between the cases.
                            Paragraph par_type_document = new Paragraph("(прохождение испытательного срока)", f3);
                            par_type_document.Alignment = Element.ALIGN_CENTER;
                            par_type_document.SpacingAfter = 20;
                            pdfDoc.Add(par_type_document);
                            break;
                        }
                    case EExamResultType.Recruitment:
                        {
                            Paragraph par_type_document = new Paragraph("(собеседование при приеме на работу)", f3);
                            par_type_document.Alignment = Element.ALIGN_CENTER;
                            par_type_document.SpacingAfter = 20;
                            pdfDoc.Add(par_type_document);
                            break;
                        }
                    case EExamResultType.Leader:
                        {
                            Paragraph par_type_document = new Paragraph("(руководителя подразделения)", f3);
                            par_type_document.Alignment = Element.ALIGN_CENTER;
                            par_type_document.SpacingAfter = 20;
                            pdfDoc.Add(par_type_document);
                            break;
                        }
                }

                // Borderless two-column row with the city on the left and the begin date on the
                // right. MinimumHeight 22 keeps the row height steady even for short text.
                PdfPTable doctable = new PdfPTable(2) { WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 3 };

                string strcity = _DocumentContent["city"].ToString();
                // The city text is prefixed with 'г. '. A missing city key makes the indexer
                // return null and the ToString call throw.
                PdfPCell _cell = new PdfPCell(new Phrase("г. " + strcity, f0)) { HorizontalAlignment = Element.ALIGN_LEFT, Border = 0 };
                doctable.AddCell(_cell);
                // ToLongDateString follows the current culture of the running thread, so the
                // wording of the date depends on the machine's settings.
                _cell = new PdfPCell(new Phrase(datebegin.ToLongDateString(), f0)) { HorizontalAlignment = Element.ALIGN_RIGHT, Border = 0 };
                doctable.AddCell(_cell);

                pdfDoc.Add(doctable);

                // The examinee's name comes straight from username; a missing key throws, and
                // DrowResultDocument catches it.
                Paragraph par_username = new Paragraph("Ф.И.О. аттестуемого " + _DocumentContent["username"].ToString(), f0);
                par_username.Alignment = Element.ALIGN_LEFT;
                par_username.SpacingAfter = 3;
                pdfDoc.Add(par_username);

                // Branch, position and length-of-service lines appear for Leader and for any type
                // outside the three named ones, but not for Recruitment or Probation. JSON of
                // those two types therefore does not need branch, position, beginworkdate,
                // beginpositiondate or company here.
                if (doctype != EExamResultType.Recruitment && doctype != EExamResultType.Probation)
                {
                    Paragraph par_branch = new Paragraph("Структурное подразделение: " + _DocumentContent["branch"].ToString(), f0) { Alignment = Element.ALIGN_LEFT, SpacingAfter = 3 };
                    pdfDoc.Add(par_branch);

                    Paragraph par_position = new Paragraph("Должность: " + _DocumentContent["position"].ToString(), f0) { Alignment = Element.ALIGN_LEFT, SpacingAfter = 3 };
                    pdfDoc.Add(par_position);

                    // Both dates must be plain 'yyyy-MM-dd'. Each becomes midnight of its day, so
                    // the length of service below is measured from the start of that day.
                    DateTime _d_workdate = DateTime.ParseExact(_DocumentContent["beginworkdate"].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    DateTime _d_positiondate = DateTime.ParseExact(_DocumentContent["beginpositiondate"].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    
                    // Each date is turned into an approximate years, months and days text measured
                    // up to now. DatePeriodToLongString holds the arithmetic, and for a span under
                    // one day it returns an empty string.
                    var strWDate = DatePeriodToLongString(_d_workdate);
                    var strPDate = DatePeriodToLongString(_d_positiondate);
                    // Joins the company name and the two period texts into one sentence. The
                    // period text starts with a space whenever the year count is zero.
                    Paragraph par_seniority = new Paragraph("Стаж работы в " + _DocumentContent["company"].ToString() + " " + strWDate + ", в т.ч. в занимаемой должности " + strPDate, f0) { Alignment = Element.ALIGN_LEFT, SpacingAfter = 3 };
                    pdfDoc.Add(par_seniority);
                }

                // Start and end times are printed for every type except Recruitment, in the long
                // time format of the current culture.
                if (doctype != EExamResultType.Recruitment)
                {
                    Paragraph par_testbegintime = new Paragraph("Время начала аттестации " + datebegin.ToLongTimeString(), f0);
                    par_testbegintime.Alignment = Element.ALIGN_LEFT;
                    par_testbegintime.SpacingAfter = 3;
                    pdfDoc.Add(par_testbegintime);

                    Paragraph par_testendtime = new Paragraph("Время окончания аттестации " + dateend.ToLongTimeString(), f0);
                    par_testendtime.Alignment = Element.ALIGN_LEFT;
                    // Ten points of space after the end time separate the personal data from the
                    // results heading.
                    par_testendtime.SpacingAfter = 10;
                    pdfDoc.Add(par_testendtime);
                }

                // Heading for the results part. Each section below is numbered 1.1, 1.2 and so on
                // under it.
                Paragraph par_result = new Paragraph("1. Количество вопросов к аттестуемому по разделам:", f3);
                par_result.Alignment = Element.ALIGN_LEFT;
                pdfDoc.Add(par_result);

                // One pass per section. docpars.Count counts the properties of the Paragraphs
                // object, which is why the keys must be '0' to Count-1.
                for (int i = 0; i < docpars.Count; i++)
                {
                    // Each section object supplies title, questions (itself keyed '0', '1' and so
                    // on) and amounterrors, the stored number of wrong answers.
                    var docpar = JObject.Parse(docpars[i.ToString()].ToString());
                    var docquestions = JObject.Parse(docpar["questions"].ToString());

                    // The line reads like '1.2.Title  кол-во 7', where the count is the number of
                    // question keys. No separator is inserted between the number and the title.
                    Paragraph par_section = new Paragraph("1." + (i+1) + "." + docpar["title"].ToString() + "  кол-во " + docquestions.Count, f3);
                    par_section.Alignment = Element.ALIGN_LEFT;
                    pdfDoc.Add(par_section);

                    // The error count is taken from amounterrors as stored, not counted from the
                    // answer comparisons below. The percentage and the list of wrong questions are
                    // therefore worked out separately.
                    var errors_count = int.Parse(docpar["amounterrors"].ToString());
                    var secquest_count = docquestions.Count;
                    // Correct answers are the questions minus the stored errors, and the
                    // percentage uses integer division, which truncates. With 7 questions and 2
                    // errors this gives 5 and 5*100/7 = 71, printed as 'Количество правильных
                    // ответов 5 %71'. A section with no questions divides by zero and throws.
                    Paragraph par_count_info = new Paragraph("Количество правильных ответов " + (secquest_count - errors_count) + " %" + ((secquest_count - errors_count) * 100 / secquest_count), f3);
                    par_count_info.Alignment = Element.ALIGN_LEFT;
                    par_count_info.SpacingAfter = 7;
                    pdfDoc.Add(par_count_info);

                    // The caption for the wrong-answer table appears only when the stored error
                    // count is positive. The table itself is built and added in every case.
                    if (int.Parse(docpar["amounterrors"].ToString()) > 0)
                    {
                        Paragraph par_exam_table = new Paragraph("Вопрос, на который дан неправильный ответ", f3);                    
                        par_exam_table.Alignment = Element.ALIGN_LEFT;
                        par_exam_table.SpacingAfter = 5;
                        pdfDoc.Add(par_exam_table);
                    }

                    // Two-column table: a narrow 5% column holds the running number of each wrong
                    // question, and a 95% column holds the question, the answers and their
                    // captions, one per row.
                    PdfPTable table = new PdfPTable(2) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                    table.SetWidths(new int[] { 5, 95 });

                    // Counts only the listed questions, so the numbers run 1, 2, 3 without gaps
                    // even when correctly answered questions lie between them.
                    int reindex = 0;
                    // Questions are read by keys '0' to Count-1, the same gap-free rule as for
                    // sections.
                    for (int j = 0; j < docquestions.Count; j++)
                    {
                        var docquestion = JObject.Parse(docquestions[j.ToString()].ToString());
                        // Stays empty when nothing was selected, so a question whose normalized
                        // correct answer is also empty counts as answered correctly.
                        String _selusrans = "";
                        // answers.correct must be an array that converts to a list of strings. If
                        // the question is listed, each entry becomes its own row.
                        var _correct = docquestion["answers"]["correct"].ToObject<List<string>>();
                        List<string> _seluser;
                        // An empty string token has length 0 and takes the else branch. An empty
                        // array prints as '[]', so it goes through ToObject and yields an empty
                        // list, with the same outcome.
                        if (docquestion["answers"]["selected"].ToString().Length > 0)
                        {
                            _seluser = docquestion["answers"]["selected"].ToObject<List<string>>();
                            // The selected entries are joined with no separator before comparing.
                            // The order therefore matters, and ['ab', 'c'] matches ['a', 'bc'].
                            _selusrans = String.Join("", _seluser);
                            // Lowering first means a capital Ё or Й is also caught by the
                            // replacements that follow. For example, ' Йод ' becomes 'иод' after
                            // lowering, folding й to и and dropping the spaces.
                            _selusrans = _selusrans.ToLower();

                            _selusrans = _selusrans.Replace("ё", "е");
                            _selusrans = _selusrans.Replace("й", "и");
                            // Plain spaces go first; the regex then strips any remaining spaces,
                            // carriage returns, line feeds and tabs.
                            _selusrans = _selusrans.Replace(" ", "");
                            _selusrans = Regex.Replace(_selusrans, @"[ \r\n\t]", "");

                        }
                        else
                        {
                            // An empty list lets the row-span formula and the 'Нет ответа' branch
                            // below work without a null check.
                            _seluser = new List<string>();
                        }

                        // _userStr holds the correct answers after the same steps as the user's
                        // choice: joined, lowered, ё and й folded, whitespace removed. Only when
                        // both strings go through identical steps does equal content compare
                        // equal.
                        var _userStr = Regex.Replace(String.Join("", _correct).ToLower().Replace("ё", "е").Replace("й", "и"), @"[ \r\n\t]", "");

                        //Если ответы различны
                        if (String.Compare(_userStr, _selusrans) != 0)
                        {
                            // Reached only when the two normalized strings differ under the
                            // culture-aware String.Compare. A matching question adds nothing to
                            // the table.
                            reindex++;
                            PdfPCell rw = new PdfPCell(new Phrase(reindex.ToString(), f0));
                            // The number cell must span every row the right column gets for this
                            // question: 'Вопрос:', the text, 'Правильный ответ:', one row per
                            // correct answer, 'Ответ пользователя:', then one row per selected
                            // answer or a single 'Нет ответа'. With 1 correct and 2 selected that
                            // is 1+2+4 = 7 rows; with 2 correct and none selected it is 2+0+4+1 =
                            // 7. When both lists are empty the formula gives 1.
                            rw.Rowspan = _correct.Count + _seluser.Count != 0 ? (_correct.Count + _seluser.Count + 4 + (_seluser.Count != 0 ? 0 : 1)) : 1;
                            // ALIGN_MIDDLE centres the number vertically across the spanned rows.
                            rw.VerticalAlignment = Element.ALIGN_MIDDLE;
                            rw.HorizontalAlignment = Element.ALIGN_CENTER;
                            table.AddCell(rw);

                            // While the spanning number cell occupies the first column, each cell
                            // added here fills the second column as a row of its own.
                            PdfPCell cellq = new PdfPCell(new Phrase("Вопрос:", f0_bold));
                            table.AddCell(cellq);
                            // The question text is printed as stored, not in its normalized form.
                            cellq = new PdfPCell(new Phrase(docquestion["text"].ToString(), f0));
                            table.AddCell(cellq);

                            PdfPCell cella = new PdfPCell(new Phrase("Правильный ответ:", f0_bold));
                            table.AddCell(cella);
                            // Each correct answer is printed in its original form, one per row, in
                            // list order.
                            for (int k = 0; k < _correct.Count; k++)
                            {
                                cella = new PdfPCell(new Phrase(_correct[k], f0));
                                table.AddCell(cella);
                            }

                            // Bold caption for the user's answers, one of the four fixed rows
                            // counted in the span.
                            PdfPCell userca = new PdfPCell(new Phrase("Ответ пользователя:", f0_bold));
                            table.AddCell(userca);

                            // Selected answers are listed as given. With none selected, a single
                            // 'Нет ответа' row takes their place, which is the extra 1 in the
                            // row-span formula.
                            if (_seluser.Count > 0)
                            {
                                for (int k = 0; k < _seluser.Count; k++)
                                {
                                    cella = new PdfPCell(new Phrase(_seluser[k], f0));
                                    table.AddCell(cella);
                                }
                            }
                            else
                            {
                                cella = new PdfPCell(new Phrase("Нет ответа", f0));
                                table.AddCell(cella);
                            }

                        }
                    }

                    // The table is added even when no question was listed for this section.
                    pdfDoc.Add(table);
                    
                }

                // The evaluation tables are skipped entirely when doctype is the enum's zero
                // value. For any other value they start on a new page.
                if (doctype != default(EExamResultType))
                {
                    pdfDoc.NewPage();

                    // currow numbers the evaluation blocks. For types other than Recruitment a
                    // '2.' heading is printed and the blocks read 2.1, 2.2 and so on. For
                    // Recruitment no heading is printed, and its only block, objective data, is
                    // numbered '2.' directly.
                    int currow = 0;
                    var is_questionnaires = false;

                    if (doctype != EExamResultType.Recruitment)
                    {
                        Paragraph par_five_section = new Paragraph("2. Оценочная таблица профессионально значимых качеств специалиста:", f3);
                        par_five_section.Alignment = Element.ALIGN_LEFT;
                        pdfDoc.Add(par_five_section);

                        currow = 1;
                        is_questionnaires = true;
                    }
                    else currow = 2;

                    // Objective-data block for every type with evaluation tables except Probation.
                    // Numbering for Leader: 2.1 here, then 2.2 socio-psychological, 2.3
                    // interpersonal, 2.4 knowledge and 2.5 leader rating. Probation skips this
                    // block, starts at 2.1 socio-psychological and ends with 2.4 effectiveness.
                    if (doctype != EExamResultType.Probation)
                    {
                        // currow++ prints the current number and then advances it, so each block
                        // that actually appears takes the next number.
                        Paragraph par_five_1 = new Paragraph((is_questionnaires ? "2." : "") + (currow++) + ". Объективные данные", f3);
                        par_five_1.Alignment = Element.ALIGN_LEFT;
                        par_five_1.SpacingAfter = 5;
                        pdfDoc.Add(par_five_1);

                        // Four columns: 13% for the row number or the 'Бальный вес' caption, and
                        // 29% each for optimal, acceptable and critical values. Each criterion
                        // uses two rows, the descriptions and then the point weights. All content
                        // is fixed text, not taken from the JSON.
                        PdfPTable five_1 = new PdfPTable(4) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                        five_1.SetWidths(new int[] { 13, 29, 29, 29 });

                        // The '#' header cell is given no font, so it uses the iTextSharp default
                        // font instead of Arial.
                        PdfPCell five_cell = new PdfPCell(new Phrase("#"));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Оптимальные значения", f0_bold));
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Допустимые значения", f0_bold));
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Критические значения", f0_bold));
                        five_1.AddCell(five_cell);

                        // Criterion 1, age bands, followed by its weight row of 7, 5 and 1 points.
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Возраст 25-45 лет", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Возраст 45-55 лет", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Возраст до 25 лет, старше 55 лет", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        // The weight row repeats the four-cell layout: the caption in the narrow
                        // column and one score under each value column.
                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("7", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        // Criterion 2, marital status, weighted 7, 5 and 1 like age.
                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Семейное положение: Женат/Замужем", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Не замужем(женщина)/Не женат(мужчина до 30 лет)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Разведен/Разведена/Не женат(мужчина старше 30 лет)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("7", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        // Criterion 3, education, weighted 7, 5 and 2.
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Образование Высшее по специальности", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Высшее не по специальности, среднее профессиональное по специальности", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Среднее профессиональное не по специальности, практик", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("7", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        // Criterion 4, years of specialist experience, weighted 10, 7 and 3.
                        five_cell = new PdfPCell(new Phrase("4", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Профессиональный опыт работы в качестве специалиста: 3-10 лет", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Профессиональный опыт работы в качестве специалиста 1-3 года", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Профессиональный опыт работы в качестве специалиста менее года, более 10 лет.", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("10", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("7", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        // Criterion 5, management experience, weighted 10, 7 and 3.
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Управленческий опыт: Три и более года", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Управленческий опыт: Полтора-три года", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Управленческий опыт: Менее полутора лет", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("10", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("7", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        // Criterion 6, health, weighted 10, 6 and 0. Its three description cells
                        // are added without alignment settings, so they keep the cell defaults.
                        five_cell = new PdfPCell(new Phrase("6", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_1.AddCell(new PdfPCell(new Phrase("Состояние здоровья за последние три года: Практически здоров, на больничном бывает не более 1 раза в год по поводу простудного или эпидемического заболевания, не более 1 недели", f0)));
                        five_1.AddCell(new PdfPCell(new Phrase("Практически здоров, на больничном бывает 2 раза не более одной недели.", f0)));
                        five_1.AddCell(new PdfPCell(new Phrase("Имеет хронические заболевания, больничные листы (независимо от количества) более одной недели.", f0)));

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("10", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("0", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_1.AddCell(five_cell);

                        // Full-width total row, left blank for a hand-written sum. With the
                        // weights above, the optimal column adds up to 7+7+7+10+10+10 = 51 and the
                        // critical column to 1+1+2+3+3+0 = 10.
                        PdfPCell five1_fill = new PdfPCell(new Phrase("Итоговое значение(Сумма баллов):", f0_bold));
                        five1_fill.Colspan = 4;
                        five_1.AddCell(five1_fill);

                        pdfDoc.Add(five_1);
                    }
          
                    // Socio-psychological block for every type except Recruitment. Criteria 2 to 6
                    // use a number cell that spans two rows: one row with the criterion name
                    // across three columns, then one with the three descriptions. Criterion 1 has
                    // only the name row.
                    if (doctype != EExamResultType.Recruitment)
                    {
                        Paragraph par_five_2 = new Paragraph((is_questionnaires ? "2." : "") + (currow++) + ". Социально-психологические характеристики", f3);
                        par_five_2.Alignment = Element.ALIGN_LEFT;
                        par_five_2.SpacingAfter = 5;
                        pdfDoc.Add(par_five_2);

                        PdfPTable five_2 = new PdfPTable(4) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                        five_2.SetWidths(new int[] { 13, 29, 29, 29 });

                        PdfPCell five_cell = new PdfPCell(new Phrase("#"));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Оптимальные значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Допустимые значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Критические значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);

                        // Criterion 1 takes one row: the number, then the name spanning the three
                        // value columns.
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Эмоциональная стабильность и нестабильность", f0));
                        five_cell.Colspan = 3;
                        five_2.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        // Weights for emotional stability are 6, 3 and 1.
                        five_cell = new PdfPCell(new Phrase("6", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);

                        // Rowspan 2 keeps the number beside both the name row and the description
                        // row after it. Without it the three description cells would shift one
                        // column to the left.
                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Развитость лидерских качеств", f0));
                        five_cell.Colspan = 3;
                        five_2.AddCell(five_cell);

                        // These three cells fill columns two to four, because the spanning number
                        // still occupies column one.
                        five_2.AddCell(new PdfPCell(new Phrase("Тенденция к лидерству", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Уверенность в себе", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Властность", f0)));

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        // Leadership, self-confidence and demandingness are each weighted 8, 5 and
                        // 2.
                        five_cell = new PdfPCell(new Phrase("8", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Уверенность в себе, склонность к соперничеству", f0));
                        five_cell.Colspan = 3;
                        five_2.AddCell(five_cell);

                        five_2.AddCell(new PdfPCell(new Phrase("Уверенность в себе", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Самоуверенность", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Самовлюбленность", f0)));

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("8", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("4", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Требовательность ", f0));
                        five_cell.Colspan = 3;
                        five_2.AddCell(five_cell);

                        five_2.AddCell(new PdfPCell(new Phrase("Требовательность", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Непримиримость", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Жестокость", f0)));

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("8", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);

                        // Criterion 5, kindness, is weighted 6, 3 and 1.
                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Добросердечие и отзывчивость", f0));
                        five_cell.Colspan = 3;
                        five_2.AddCell(five_cell);

                        five_2.AddCell(new PdfPCell(new Phrase("Добросердечие и отзывчивость", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Недостаточная самостоятельность", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Чрезмерный конформизм", f0)));

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);

                        // Criterion 6, social desirability, is weighted 6, 3 and 1.
                        five_cell = new PdfPCell(new Phrase("6", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Социальная желательность", f0));
                        five_cell.Colspan = 3;
                        five_2.AddCell(five_cell);

                        five_2.AddCell(new PdfPCell(new Phrase("Отвечает искренне", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Искренность в допустимых пределах", f0)));
                        five_2.AddCell(new PdfPCell(new Phrase("Отвечает неискренне", f0)));

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_2.AddCell(five_cell);

                        // Blank total row. Here the optimal column sums to 6+8+8+8+6+6 = 42 and
                        // the critical column to 1+2+2+2+1+1 = 9.
                        PdfPCell five_fill = new PdfPCell(new Phrase("Итоговое значение(Сумма баллов):", f0_bold));
                        five_fill.Colspan = 4;
                        five_2.AddCell(five_fill);
                        
                        pdfDoc.Add(five_2);
                    }
                             
                    // The interpersonal block starts on a new page whatever the type.
                    pdfDoc.NewPage();

                    // Interpersonal block for every type except Recruitment, with columns of 10,
                    // 30, 30 and 30 percent.
                    if (doctype != EExamResultType.Recruitment)
                    {
                        Paragraph par_five_3 = new Paragraph((is_questionnaires ? "2." : "") + (currow++) + ". Поведение в структуре межличностных отношений ", f3);
                        par_five_3.Alignment = Element.ALIGN_LEFT;
                        par_five_3.SpacingAfter = 5;
                        pdfDoc.Add(par_five_3);

                        PdfPTable five_3 = new PdfPTable(4) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                        five_3.SetWidths(new int[] { 10, 30, 30, 30 });

                        PdfPCell five_cell = new PdfPCell(new Phrase("#"));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Оптимальные значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Допустимые значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Критические значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);

                        // Management-style criterion: the number spans the name row and the three
                        // style descriptions, and the weights are 6, 4 and 2.
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Стиль управления(тест)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.Colspan = 3;
                        five_3.AddCell(five_cell);

                        five_3.AddCell(new PdfPCell(new Phrase("Преобладание демократического стиля общения", f0)));
                        five_3.AddCell(new PdfPCell(new Phrase("Преобладание авторитарного стиля общения", f0)));
                        five_3.AddCell(new PdfPCell(new Phrase("Преобладание либерального стиля общения", f0)));

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("4", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_3.AddCell(five_cell);

                        // The conflict-behaviour criterion is left out for Probation, so that
                        // table holds only the management-style criterion and the total row.
                        if (doctype != EExamResultType.Probation)
                        {
                            five_cell = new PdfPCell(new Phrase("2", f0));
                            five_cell.Rowspan = 2;
                            five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                            five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            five_3.AddCell(five_cell);
                            five_cell = new PdfPCell(new Phrase("Стиль поведения в конфликтной ситуации", f0));
                            five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                            five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            five_cell.Colspan = 3;
                            five_3.AddCell(five_cell);

                            five_3.AddCell(new PdfPCell(new Phrase("Только конструктивные конфликты по принципиальным вопросам", f0)));
                            five_3.AddCell(new PdfPCell(new Phrase("Полное отсутствие конфликтов с руководителями и коллегами", f0)));
                            five_3.AddCell(new PdfPCell(new Phrase("Постоянная деструктивная конфликтность по большинству вопросов", f0)));

                            five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                            five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                            five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            five_3.AddCell(five_cell);
                            // Conflict-behaviour weights are 6, 4 and 1.
                            five_cell = new PdfPCell(new Phrase("6", f0));
                            five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                            five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            five_3.AddCell(five_cell);
                            five_cell = new PdfPCell(new Phrase("4", f0));
                            five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                            five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            five_3.AddCell(five_cell);
                            five_cell = new PdfPCell(new Phrase("1", f0));
                            five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                            five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            five_3.AddCell(five_cell);
                        }

                        // Blank total row spanning the four columns.
                        PdfPCell five3_fill = new PdfPCell(new Phrase("Итоговое значение(Сумма баллов):", f0_bold));
                        five3_fill.Colspan = 4;
                        five_3.AddCell(five3_fill);

                        pdfDoc.Add(five_3);
                    }
                    
                    if (doctype != EExamResultType.Recruitment)
                    {
                        // Knowledge block for every type except Recruitment. The heading states
                        // the scale in which 100% correct answers equal 10 points, but no score is
                        // computed from the section results here.
                        Paragraph par_five_4 = new Paragraph((is_questionnaires ? "2." : "") + (currow++) + ". Профессиональные знания\n(определяется по результатам аттестации: % правильных ответов, где 100% - 10 баллов)", f3);
                        par_five_4.Alignment = Element.ALIGN_LEFT;
                        par_five_4.SpacingAfter = 5;
                        pdfDoc.Add(par_five_4);

                        PdfPTable five_4 = new PdfPTable(4) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                        five_4.SetWidths(new int[] { 10, 30, 30, 30 });

                        PdfPCell five_cell = new PdfPCell(new Phrase("#"));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Оптимальные значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Допустимые значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Критические значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);

                        // Single criterion with three levels, good, average and weak.
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Хорошее", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Среднее", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Слабое", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        // The point bands 10-7, 6-5 and '4 и менее' are printed as text ranges.
                        five_cell = new PdfPCell(new Phrase("10-7", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6-5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("4 и менее", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_4.AddCell(five_cell);
                        
                        PdfPCell five4_fill = new PdfPCell(new Phrase("Итоговое значение(Сумма баллов):", f0_bold));
                        five4_fill.Colspan = 4;
                        five_4.AddCell(five4_fill);
                        pdfDoc.Add(five_4);
                    }
                    
                    // Effectiveness block only for Probation and for types outside the three named
                    // ones; Recruitment and Leader skip it.
                    if (doctype != EExamResultType.Recruitment && doctype != EExamResultType.Leader)
                    {
                        Paragraph par_five_5 = new Paragraph((is_questionnaires ? "2." : "") + (currow++) + ". Эффективность профессиональной деятельности", f3);
                        par_five_5.Alignment = Element.ALIGN_LEFT;
                        par_five_5.SpacingAfter = 5;
                        pdfDoc.Add(par_five_5);

                        PdfPTable five_5 = new PdfPTable(4) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                        five_5.SetWidths(new int[] { 10, 30, 30, 30 });

                        PdfPCell five_cell = new PdfPCell(new Phrase("#"));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Оптимальные значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Допустимые значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Критические значения", f0_bold));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        // Five criteria follow, each laid out like the socio-psychological ones: a
                        // spanning number, a name row across three columns, a description row and
                        // a weight row.
                        five_cell = new PdfPCell(new Phrase("1", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Выполнение должностных обязанностей в установленные сроки", f0));
                        five_cell.Colspan = 3;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Сроки выполняются всегда 100%", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Допустимое выполнение сроков 99-90%", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Сроки систематически не выполняются - менее 90%", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        // Weights for meeting deadlines are 21, 6-4 and 3, printed as text.
                        five_cell = new PdfPCell(new Phrase("21", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6-4", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("2", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Производительность труда", f0));
                        five_cell.Colspan = 3;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Высокая (100-110%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Допустимая (99-90%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Низкая (менее 90%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        // Productivity has a range, 27-21, for its optimal value.
                        five_cell = new PdfPCell(new Phrase("27-21", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6-4", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Использование технических возможностей оборудования", f0));
                        five_cell.Colspan = 3;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Эффективность высокая (100%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Эффективность допустимая (99-90%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Эффективность низкая (менее 90%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("21", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6-4", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("4 и меньше", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("4", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        // The document-writing criterion uses a 9-point scale, hence the 9-7, 6-5
                        // and '4 и меньше' bands.
                        five_cell = new PdfPCell(new Phrase("Умение составлять деловые бумаги (оценка по 9-балльной системе)", f0));
                        five_cell.Colspan = 3;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Эффективность высокая", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Эффективность средняя", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Эффективность низкая", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("9-7", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6-5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("4 и меньше", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("5", f0));
                        five_cell.Rowspan = 2;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        // Criterion 5, compliance with processes, weighted 21, 6-4 and 3.
                        five_cell = new PdfPCell(new Phrase("Соблюдение технологических процессов, ЛНД, бизнес-процессов", f0));
                        five_cell.Colspan = 3;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Соблюдаются всегда (100%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Соблюдаются в допустимых пределах (99-90%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Не соблюдаются (менее 90%)", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("Бальный вес", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("21", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("6-4", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("3", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_5.AddCell(five_cell);

                        // Blank total row spanning the four columns.
                        PdfPCell five5_fill = new PdfPCell(new Phrase("Итоговое значение(Сумма баллов):", f0_bold));
                        five5_fill.Colspan = 4;
                        five_5.AddCell(five5_fill);

                        pdfDoc.Add(five_5);
                    }

                    // Leader-only rating form of ten questions, grouped under captions for
                    // management skills and personal qualities, each scored on a printed 1 to 5
                    // scale.
                    if (doctype == EExamResultType.Leader)
                    {
                        Paragraph par_five_6 = new Paragraph((is_questionnaires ? "2." : "") + (currow++) + ". Оценка профессиональных качеств руководителя", f3);
                        par_five_6.Alignment = Element.ALIGN_LEFT;
                        par_five_6.SpacingAfter = 5;
                        pdfDoc.Add(par_five_6);

                        PdfPTable five_6 = new PdfPTable(4) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                        // Columns of 45, 5, 5 and 45 percent. The two narrow middle columns
                        // together hold the '1 2 3 4 5' scale between the minimum description on
                        // the left and the maximum on the right. The header splits the width into
                        // two halves of two columns each.
                        five_6.SetWidths(new int[] { 45, 5, 5, 45 });

                        PdfPCell five_cell = new PdfPCell(new Phrase("Минимальный уровень", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Максимальный уровень", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);

                        // Each question uses a full-width row for its text, then one row holding
                        // the minimum description, the scale spanning two columns and the maximum
                        // description, which makes four column units.
                        five_cell = new PdfPCell(new Phrase("1. Уровень профессиональной подготовки (обладает ли руководитель достаточными профессиональными знаниями и навыками в областях, специфичных для деятельности возглавляемого им подразделения?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Уровень развития профессиональных знаний и навыков не позволяет правильно ориентироваться в специфике работы подразделения", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        // The scale is printed text only; the rating is marked by hand.
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Отлично ориентируется в специфике деятельности подразделения, обладает высоким уровнем развития профессиональных навыков", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("2. Уровень знания нормативных актов, регламентирующих деятельность подразделения, отечественного и зарубежного опыта (обладает ли руководитель достаточными знаниями нормативных актов?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Нормативные акты знает плохо", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Показывает отличное знание нормативных актов", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        // Group caption spanning all four columns, placed before question 3.
                        // Questions 1 and 2 come before any caption.
                        five_cell = new PdfPCell(new Phrase("Оценка управленческой подготовки", f0_bold));
                        five_cell.Colspan = 4;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("3. Знание принятых на предприятии способов решения профессиональных проблем (хорошо ли ориентируется руководитель, в чьей компетенции находится решение возникающих в работе проблем, к кому и по каким вопросам следует обращаться, где можно получить необходимую информацию?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Ориентируется плохо, постоянно нуждается в поясняющей информации, часто обращается “не по адресу”", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Отлично знает в чьей компетенции находится решение проблем, хорошо ориентируется в способах их решения", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("4. Умение работать с документами (хорошо ли знает руководитель правила составления и оформления деловых бумаг, правильно ли он ориентируется, какие документы следует готовить и анализировать самому, какие поручать подчиненным?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Правила составления и оформления деловых бумаг знает плохо, работу с документами распределять не умеет", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Отлично знает правила составления и оформления деловых бумаг, всегда грамотно распределяет работу с бумагами", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("5. Умение работать с людьми (как осуществляется руководство подчиненными, как контролируется выполнение заданий, насколько руководитель разбирается в потенциальных возможностях работников?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Не в состоянии доходчиво разъяснить задание, контроль либо отсутствует, либо слишком назойлив, в возможностях работников не разбирается", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Четко и доходчиво разъясняет задания, своевременно информирует и советует, отлично ориентируется в возможностях работников", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("6. Способность к деловому общению (умеет ли руководитель четко высказать свои мысли, выслушать и понять собеседника?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Высказывания воспринимаются с трудом, не умеет слушать собеседника, не стремится к взаимопониманию", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Хорошо воспринимается, убедителен, умеет выслушать собеседника, стремится достичь полного взаимопонимания", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("7. Умение организовать эффективную деятельность подразделения (конкретно ли ставит руководитель цели работы, целесообразно ли распределяет задания, разумно ли планирует деятельность подразделения?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("При планировании работы реальная ситуация не учитывается, цели не разъясняются исполнителям, задания распределяются нецелесообразно", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Планирование работы базируется на оценке реальной ситуации, тщательно определяются цели, продумывается распределение заданий", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        // Second group caption, placed before questions 8 to 10.
                        five_cell = new PdfPCell(new Phrase("Личностные характеристики", f0_bold));
                        five_cell.Colspan = 4;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("8. Ответственность (насколько реалистичен руководитель в оценке собственных возможностей, всегда ли он выполняет взятые на себя обязательства?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Склонен переоценивать свои возможности, легко берет на себя любые обязательства, но к их выполнению относится безответственно", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Всегда реалистично оценивает собственные возможности и ситуацию, никогда “не бросает слов на ветер”", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("9. Умение доводить начатое дело до конца (способен ли руководитель довести начатое дело до конца без напоминаний и постоянного контроля со стороны вышестоящего руководства?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Требует постоянного напоминания и жесткого контроля со стороны руководства", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Всегда доводит дело до конца, в напоминаниях и контроле не нуждается", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        five_cell = new PdfPCell(new Phrase("10. Умение ориентироваться в сложной ситуации (как ведет себя руководитель при возникновении непредвиденных, сложных ситуаций, способен ли он правильно сориентироваться и принять оптимальное решение?)", f0));
                        five_cell.Colspan = 4;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("При возникновении сложных ситуаций теряется, не способен самостоятельно принять решение", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("1 2 3 4 5", f0));
                        five_cell.Colspan = 2;
                        five_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        five_cell.VerticalAlignment = Element.ALIGN_CENTER;
                        five_6.AddCell(five_cell);
                        five_cell = new PdfPCell(new Phrase("Даже в самых сложных ситуациях способен самостоятельно ориентироваться и принять правильное решение", f0));
                        five_cell.Colspan = 1;
                        five_6.AddCell(five_cell);

                        pdfDoc.Add(five_6);
                    }
                }
                
                // The signature section starts on a new page for every type in the full sheet,
                // including the zero type that skipped the evaluation tables.
                pdfDoc.NewPage();

                // Acknowledgement heading in the 12-point font, followed by the signers.
                Paragraph date_of_acq_exam = new Paragraph("С результатами тестирования ознакомлены:", f2);
                date_of_acq_exam.Alignment = Element.ALIGN_LEFT;
                date_of_acq_exam.SpacingAfter = 10;
                pdfDoc.Add(date_of_acq_exam);

                Paragraph chairman_exam = new Paragraph("Аттестуемый", f0);
                chairman_exam.Alignment = Element.ALIGN_LEFT;
                chairman_exam.SpacingAfter = 10;
                // A LineSeparator chunk appended to the label draws the line to fill in: line
                // width 0f, 98% of the available width, black, alignment value 2, and an offset of
                // -2 that lowers it below the text baseline.
                chairman_exam.Add(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 98f, BaseColor.Black, 2, -2))));
                pdfDoc.Add(chairman_exam);

                // Three borderless columns: first a row of short rules, one per column, then the
                // captions date, signature and name transcript beneath them. The same pattern is
                // repeated for each signer below.
                PdfPTable font_fill = new PdfPTable(3) { WidthPercentage = 100, DefaultCell = { MinimumHeight = 5f }, SpacingAfter = 20 };

                for (int i = 0; i < 3; i++)
                {
                    // Each rule takes 70% of its cell, with thickness 1 and an offset of -3. The
                    // loop adds exactly three, so the captions begin a new row.
                    PdfPCell _fill = new PdfPCell(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 70f, BaseColor.Black, 1, -3))));
                    _fill.HorizontalAlignment = Element.ALIGN_CENTER;
                    _fill.Border = 0;
                    font_fill.AddCell(_fill);
                }
                PdfPCell _dateText = new PdfPCell(new Phrase("(Дата)", f0));
                _dateText.HorizontalAlignment = Element.ALIGN_CENTER;
                _dateText.Border = 0;
                font_fill.AddCell(_dateText);
                PdfPCell _signText = new PdfPCell(new Phrase("(Подпись)", f0));
                _signText.HorizontalAlignment = Element.ALIGN_CENTER;
                _signText.Border = 0;
                font_fill.AddCell(_signText);
                PdfPCell _decodeText = new PdfPCell(new Phrase("(Расшифровка подписи)", f0));
                _decodeText.HorizontalAlignment = Element.ALIGN_CENTER;
                _decodeText.Border = 0;
                font_fill.AddCell(_decodeText);
                pdfDoc.Add(font_fill);

                // Leader sheets add a line for the general director of the company named in the
                // JSON, with its own date, signature and name row. The company key is therefore
                // needed for Leader.
                if(doctype == EExamResultType.Leader)
                {
                    Paragraph s4_general_text_leader = new Paragraph("Генеральный директор "+ _DocumentContent["company"].ToString(), f0);
                    s4_general_text_leader.Alignment = Element.ALIGN_LEFT;
                    s4_general_text_leader.SpacingAfter = 10;
                    pdfDoc.Add(s4_general_text_leader);

                    // Same three-column rule-and-caption layout as the examinee's.
                    PdfPTable s4_fill_leader = new PdfPTable(3) { WidthPercentage = 100, DefaultCell = { MinimumHeight = 5f }, SpacingAfter = 20 };

                    for (int i = 0; i < 3; i++)
                    {
                        PdfPCell _fill = new PdfPCell(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 70f, BaseColor.Black, 1, -3))));
                        _fill.HorizontalAlignment = Element.ALIGN_CENTER;
                        _fill.Border = 0;
                        s4_fill_leader.AddCell(_fill);
                    }
                    PdfPCell _dateText_s4_leader = new PdfPCell(new Phrase("(Дата)", f0));
                    _dateText_s4_leader.HorizontalAlignment = Element.ALIGN_CENTER;
                    _dateText_s4_leader.Border = 0;
                    s4_fill_leader.AddCell(_dateText_s4_leader);
                    PdfPCell _signText_s4_leader = new PdfPCell(new Phrase("(Подпись)", f0));
                    _signText_s4_leader.HorizontalAlignment = Element.ALIGN_CENTER;
                    _signText_s4_leader.Border = 0;
                    s4_fill_leader.AddCell(_signText_s4_leader);
                    PdfPCell _decodeText_s4_leader = new PdfPCell(new Phrase("(Расшифровка подписи)", f0));
                    _decodeText_s4_leader.HorizontalAlignment = Element.ALIGN_CENTER;
                    _decodeText_s4_leader.Border = 0;
                    s4_fill_leader.AddCell(_decodeText_s4_leader);
                    pdfDoc.Add(s4_fill_leader);
                }

                // Non-Leader sheets get one signer line. Recruitment and Probation print
                // 'Сотрудник, проводивший собеседование'; any other type, including the zero type,
                // prints 'Руководитель подразделения'. A position line and a date, signature and
                // name row follow.
                if (doctype != EExamResultType.Leader)
                {
                    var after_acq_text = "";
                    if(doctype != EExamResultType.Recruitment && doctype != EExamResultType.Probation)
                    {
                        after_acq_text = "Руководитель подразделения";
                    }
                    else
                    {
                        after_acq_text = "Сотрудник, проводивший собеседование";
                    }

                    Paragraph s4_text_okdep = new Paragraph(after_acq_text, f0);
                    s4_text_okdep.Alignment = Element.ALIGN_LEFT;
                    s4_text_okdep.SpacingAfter = 10;
                    s4_text_okdep.Add(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 98f, BaseColor.Black, 2, -2))));
                    pdfDoc.Add(s4_text_okdep);

                    // Position line with its own separator, filled in by hand.
                    Paragraph s4_okdep_workfunc = new Paragraph("Должность ", f0);
                    s4_okdep_workfunc.Alignment = Element.ALIGN_LEFT;
                    s4_okdep_workfunc.SpacingAfter = 10;
                    s4_okdep_workfunc.Add(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 98f, BaseColor.Black, 2, -2))));
                    pdfDoc.Add(s4_okdep_workfunc);

                    // The SpacingAfter of 15 here is tighter than the 20 used after the examinee's
                    // row.
                    PdfPTable s4_okdep_fill = new PdfPTable(3) { WidthPercentage = 100, DefaultCell = { MinimumHeight = 5f }, SpacingAfter = 15 };

                    for (int i = 0; i < 3; i++)
                    {
                        PdfPCell _fill = new PdfPCell(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 70f, BaseColor.Black, 1, -3))));
                        _fill.HorizontalAlignment = Element.ALIGN_CENTER;
                        _fill.Border = 0;
                        s4_okdep_fill.AddCell(_fill);
                    }
                    PdfPCell _dateText_s4_okdep = new PdfPCell(new Phrase("(Дата)", f0));
                    _dateText_s4_okdep.HorizontalAlignment = Element.ALIGN_CENTER;
                    _dateText_s4_okdep.Border = 0;
                    s4_okdep_fill.AddCell(_dateText_s4_okdep);
                    PdfPCell _signText_s4_okdep = new PdfPCell(new Phrase("(Подпись)", f0));
                    _signText_s4_okdep.HorizontalAlignment = Element.ALIGN_CENTER;
                    _signText_s4_okdep.Border = 0;
                    s4_okdep_fill.AddCell(_signText_s4_okdep);
                    PdfPCell _decodeText_s4_okdep = new PdfPCell(new Phrase("(Расшифровка подписи)", f0));
                    _decodeText_s4_okdep.HorizontalAlignment = Element.ALIGN_CENTER;
                    _decodeText_s4_okdep.Border = 0;
                    s4_okdep_fill.AddCell(_decodeText_s4_okdep);
                    pdfDoc.Add(s4_okdep_fill);
                }

                // The commission block is printed for every type except Recruitment: three
                // numbered members, each with a position line and a date, signature and name row.
                if (doctype != EExamResultType.Recruitment)
                {
                    Paragraph s4_text_comp = new Paragraph("Члены аттестационной комиссии:", f2);
                    s4_text_comp.Alignment = Element.ALIGN_LEFT;
                    s4_text_comp.SpacingAfter = 15;
                    pdfDoc.Add(s4_text_comp);

                    for (int i = 0; i < 3; i++)
                    {
                        // Members are numbered 1 to 3 from the loop index.
                        Paragraph s4_person_1 = new Paragraph((i + 1) + ". Должность ", f0);
                        s4_person_1.Alignment = Element.ALIGN_LEFT;
                        s4_person_1.SpacingAfter = 10;
                        s4_person_1.Add(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 98f, BaseColor.Black, 2, -2))));
                        pdfDoc.Add(s4_person_1);

                        PdfPTable s4_fill_1 = new PdfPTable(3) { WidthPercentage = 100, DefaultCell = { MinimumHeight = 5f }, SpacingAfter = 15 };

                        // The inner loop has its own counter, so the member counter i is
                        // untouched; each member gets a fresh three-column table.
                        for (int row = 0; row < 3; row++)
                        {
                            PdfPCell _fill = new PdfPCell(new Phrase(new Chunk(new iTextSharp.text.pdf.draw.LineSeparator(0f, 70f, BaseColor.Black, 1, -3))));
                            _fill.HorizontalAlignment = Element.ALIGN_CENTER;
                            _fill.Border = 0;
                            s4_fill_1.AddCell(_fill);
                        }
                        PdfPCell _dateText_s4_1 = new PdfPCell(new Phrase("(Дата)", f0));
                        _dateText_s4_1.HorizontalAlignment = Element.ALIGN_CENTER;
                        _dateText_s4_1.Border = 0;
                        s4_fill_1.AddCell(_dateText_s4_1);
                        PdfPCell _signText_s4_1 = new PdfPCell(new Phrase("(Подпись)", f0));
                        _signText_s4_1.HorizontalAlignment = Element.ALIGN_CENTER;
                        _signText_s4_1.Border = 0;
                        s4_fill_1.AddCell(_signText_s4_1);
                        PdfPCell _decodeText_s4_1 = new PdfPCell(new Phrase("(Расшифровка подписи)", f0));
                        _decodeText_s4_1.HorizontalAlignment = Element.ALIGN_CENTER;
                        _decodeText_s4_1.Border = 0;
                        s4_fill_1.AddCell(_decodeText_s4_1);
                        pdfDoc.Add(s4_fill_1);
                    }
                }
            }
            else
            {
                // Users without the admin or moderator role get only the section results, with no
                // title, personal data, evaluation tables or signature page, and begin and end are
                // never parsed. The loop below repeats the one in the full sheet, so a change to
                // the comparison or the row span has to be made in both places to keep the two
                // views consistent.
                Paragraph par_result = new Paragraph("1. Количество вопросов к аттестуемому по разделам:", f3);
                par_result.Alignment = Element.ALIGN_LEFT;
                pdfDoc.Add(par_result);

                // Same gap-free section keys as in the full sheet; a missing key throws.
                for (int i = 0; i < docpars.Count; i++)
                {
                    var docpar = JObject.Parse(docpars[i.ToString()].ToString());
                    var docquestions = JObject.Parse(docpar["questions"].ToString());

                    Paragraph par_section = new Paragraph("1." + (i + 1) + "." + docpar["title"].ToString() + "  кол-во " + docquestions.Count, f3);
                    par_section.Alignment = Element.ALIGN_LEFT;
                    pdfDoc.Add(par_section);

                    var errors_count = int.Parse(docpar["amounterrors"].ToString());
                    var secquest_count = docquestions.Count;
                    // Same truncating percentage as the full sheet, including the division by zero
                    // for a section without questions.
                    Paragraph par_count_info = new Paragraph("Количество правильных ответов " + (secquest_count - errors_count) + " %" + ((secquest_count - errors_count) * 100 / secquest_count), f3);
                    par_count_info.Alignment = Element.ALIGN_LEFT;
                    par_count_info.SpacingAfter = 7;
                    pdfDoc.Add(par_count_info);

                    // As in the full sheet, the caption depends on the stored error count, while
                    // the rows depend on the answer comparison.
                    if (int.Parse(docpar["amounterrors"].ToString()) > 0)
                    {
                        Paragraph par_exam_table = new Paragraph("Вопрос, на который дан неправильный ответ", f3);
                        par_exam_table.Alignment = Element.ALIGN_LEFT;
                        par_exam_table.SpacingAfter = 5;
                        pdfDoc.Add(par_exam_table);
                    }

                    PdfPTable table = new PdfPTable(2) { HorizontalAlignment = Left, WidthPercentage = 100, DefaultCell = { MinimumHeight = 22f }, SpacingAfter = 10 };
                    table.SetWidths(new int[] { 5, 95 });

                    // Numbers the listed questions within this section only; it starts again at
                    // zero for the next section.
                    int reindex = 0;
                    for (int j = 0; j < docquestions.Count; j++)
                    {
                        var docquestion = JObject.Parse(docquestions[j.ToString()].ToString());

                        String _selusrans = "";
                        var _correct = docquestion["answers"]["correct"].ToObject<List<string>>();
                        List<string> _seluser;
                        // Same empty-string and empty-array handling as in the full sheet.
                        if (docquestion["answers"]["selected"].ToString().Length > 0)
                        {
                            _seluser = docquestion["answers"]["selected"].ToObject<List<string>>();
                            _selusrans = String.Join("", _seluser);
                            _selusrans = _selusrans.ToLower();

                            _selusrans = _selusrans.Replace("ё", "е");
                            _selusrans = _selusrans.Replace("й", "и");
                            _selusrans = _selusrans.Replace(" ", "");
                            _selusrans = Regex.Replace(_selusrans, @"[ \r\n\t]", "");

                        }
                        else
                        {
                            _seluser = new List<string>();
                        }

                        // Correct answers normalized with the same steps as the selection above,
                        // so the comparison ignores case, ё and й, and whitespace.
                        var _userStr = Regex.Replace(String.Join("", _correct).ToLower().Replace("ё", "е").Replace("й", "и"), @"[ \r\n\t]", "");

                        //Если ответы различны
                        if (String.Compare(_userStr, _selusrans) != 0)
                        {
                            reindex++;
                            PdfPCell rw = new PdfPCell(new Phrase(reindex.ToString(), f0));
                            // Same row-span rule: 4 fixed rows plus the correct answers plus the
                            // selected answers, or plus 1 for 'Нет ответа'.
                            rw.Rowspan = _correct.Count + _seluser.Count != 0 ? (_correct.Count + _seluser.Count + 4 + (_seluser.Count != 0 ? 0 : 1)) : 1;
                            rw.VerticalAlignment = Element.ALIGN_MIDDLE;
                            rw.HorizontalAlignment = Element.ALIGN_CENTER;
                            table.AddCell(rw);

                            PdfPCell cellq = new PdfPCell(new Phrase("Вопрос:", f0_bold));
                            table.AddCell(cellq);
                            cellq = new PdfPCell(new Phrase(docquestion["text"].ToString(), f0));
                            table.AddCell(cellq);

                            PdfPCell cella = new PdfPCell(new Phrase("Правильный ответ:", f0_bold));
                            table.AddCell(cella);
                            for (int k = 0; k < _correct.Count; k++)
                            {
                                cella = new PdfPCell(new Phrase(_correct[k], f0));
                                table.AddCell(cella);
                            }

                            PdfPCell userca = new PdfPCell(new Phrase("Ответ пользователя:", f0_bold));
                            table.AddCell(userca);

                            if (_seluser.Count > 0)
                            {
                                for (int k = 0; k < _seluser.Count; k++)
                                {
                                    cella = new PdfPCell(new Phrase(_seluser[k], f0));
                                    table.AddCell(cella);
                                }
                            }
                            else
                            {
                                cella = new PdfPCell(new Phrase("Нет ответа", f0));
                                table.AddCell(cella);
                            }

                        }
                    }

                    // Added for every section, whether or not any row was listed.
                    pdfDoc.Add(table);
                }
            }

            //Close PDF
            pdfDoc.Close();

            // The browser is created only after pdfDoc.Close has finished the file. Each call adds
            // another browser to RootPanel and writes another file. Dock = Fill makes the layout
            // engine size it to the panel, overriding the Location and Size set below.
            WebBrowser webBrowserPDF = new WebBrowser();
            RootPanel.Controls.Add(webBrowserPDF);
            webBrowserPDF.Dock = DockStyle.Fill;
            // Turns off the right-click menu of the embedded browser.
            webBrowserPDF.IsWebBrowserContextMenuEnabled = false;
            webBrowserPDF.Location = new System.Drawing.Point(5, 5);
            webBrowserPDF.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowserPDF.Name = "webBrowser_pdfview";
            webBrowserPDF.Size = new System.Drawing.Size(790, 432);
            webBrowserPDF.TabStop = false;
            // Loads the PDF from the local path written above.
            webBrowserPDF.Navigate(tmpdocpath);
        }
        /// <summary>
        /// Approximates the time from the given date to now as years, months and days, using fixed
        /// lengths: a year is 8760 hours (365 days) and a month 730 hours. For 800 days: 19200
        /// hours, 2 years (17520 h), the remaining 1680 h give 2 months (1460 h), and (19200 -
        /// 17520 - 1460) / 24 = 9 days, so the result is '2 года 2 мес. 9 д.'.
        /// </summary>
        private static string DatePeriodToLongString(DateTime workdate)
        {
            // Now is local time and the date arrives as midnight of its day; a date in the future
            // gives a negative span.
            TimeSpan _difSpan = DateTime.Now - workdate;
            // TimeSpan.Days drops the partial day, so all later arithmetic works in whole days
            // expressed as hours.
            int _Hours = _difSpan.Days * 24;
            int _Years = (int)_Hours / 8760;
            // Integer division truncates toward zero, so leftover hours short of a full month
            // become days.
            int _Month = (int)(_Hours - _Years * 8760) / 730;
            // The subtracted amount equals years*8760 plus months*730, since month*365*2 is
            // month*730, so this is the hours left after whole years and months, divided into
            // days.
            int _Days = (int)((_Hours - (_Years * 24 * 365 + _Month * 365 * 2)) / 24);

            var yearText = "год";
            var resStr = "*";

            // Spans of 100 years or more return a fixed phrase with no months or days.
            if (_Years > 99) resStr = "более 100 лет";
            else
            {
                // Up to 20 the whole number picks the word: 1 gives 'год', 2 to 4 'года', and 5 to
                // 20 'лет', which also covers 11 to 14. With 0 the word stays 'год' but the year
                // part is not printed.
                if (_Years <= 20)
                {
                    if (_Years == 1) { yearText = "год"; }
                    else if (_Years > 1 && _Years < 5) { yearText = "года"; }
                    else if (_Years >= 5) { yearText = "лет"; }
                }
                else
                {
                    // Above 20 only the last digit picks the form: 2–4 give "года", 5–9 and 0
                    // give "лет", and 1 keeps the initial "год".
                    int rr = _Years % 10;
                    if (rr > 1 && rr < 5) yearText = "года";
                    else if (rr >= 5 || rr == 0) yearText = "лет";
                }

                // Each part appears only when positive, and every part but the years begins with a
                // space. 45 days therefore yield ' 1 мес. 14 д.' with a leading space: 1080 hours,
                // 1 month of 730, and (1080 - 730) / 24 = 14. A span under one day or a future
                // date leaves every part zero or negative, and the result is an empty string.
                resStr = (_Years > 0 ? _Years.ToString()+" "+yearText : "") + (_Month > 0 ? " " + _Month.ToString() + " мес." : "") + (_Days > 0 ? " " + _Days.ToString() + " д." : "");
            }

            return resStr;
        }
        #endregion

        #region События управления формой

        /// <summary>
        /// Disables the parent while this form is open; FormClosing turns it back on.
        /// </summary>
        private void PrintExamResult_Load(object sender, EventArgs e)
        {
            ParentForm.Enabled = false;
        }

        /// <summary>
        /// Re-enables the parent that Load disabled.
        /// </summary>
        private void PrintExamResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            ParentForm.Enabled = true;
        }

        #endregion События управления формой

        /// <summary>
        /// Designer disposal: components is disposed only when disposing is true and it exists;
        /// base.Dispose then disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: RootPanel fills the 800 by 442 client area with 5 pixels of padding,
        /// panel_loader fills RootPanel, and img_loader fills panel_loader with a centred resource
        /// image. It also wires the Load and FormClosing handlers that toggle the parent form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintExamResult));
            this.RootPanel = new System.Windows.Forms.Panel();
            this.img_loader = new System.Windows.Forms.PictureBox();
            this.panel_loader = new System.Windows.Forms.Panel();
            this.RootPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_loader)).BeginInit();
            this.panel_loader.SuspendLayout();
            this.SuspendLayout();
            // 
            // RootPanel
            // 
            this.RootPanel.Controls.Add(this.panel_loader);
            this.RootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RootPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RootPanel.Location = new System.Drawing.Point(0, 0);
            this.RootPanel.Name = "RootPanel";
            this.RootPanel.Padding = new System.Windows.Forms.Padding(5);
            this.RootPanel.Size = new System.Drawing.Size(800, 442);
            this.RootPanel.TabIndex = 0;
            // 
            // img_loader
            // 
            this.img_loader.BackColor = System.Drawing.Color.Transparent;
            this.img_loader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.img_loader.Image = ((System.Drawing.Image)(resources.GetObject("img_loader.Image")));
            this.img_loader.InitialImage = ((System.Drawing.Image)(resources.GetObject("img_loader.InitialImage")));
            this.img_loader.Location = new System.Drawing.Point(0, 0);
            this.img_loader.Name = "img_loader";
            this.img_loader.Size = new System.Drawing.Size(790, 432);
            this.img_loader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_loader.TabIndex = 0;
            this.img_loader.TabStop = false;
            // 
            // panel_loader
            // 
            this.panel_loader.Controls.Add(this.img_loader);
            this.panel_loader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_loader.Location = new System.Drawing.Point(5, 5);
            this.panel_loader.Name = "panel_loader";
            this.panel_loader.Size = new System.Drawing.Size(790, 432);
            this.panel_loader.TabIndex = 2;
            // 
            // PrintExamResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 442);
            this.Controls.Add(this.RootPanel);
            this.MinimizeBox = false;
            this.Name = "PrintExamResult";
            this.Text = "Просмотр результатов теста";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintExamResult_FormClosing);
            this.Load += new System.EventHandler(this.PrintExamResult_Load);
            this.RootPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_loader)).EndInit();
            this.panel_loader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Обработчик событий страницы, добавляющий колонтитул с хешем документа и номером страницы
        /// </summary>
        private class ColontitulDocEvent : PdfPageEventHelper
        {
            /// <summary>
            /// Hex hash printed in every footer. It stays null when the parameterless constructor
            /// is used, and string concatenation then prints nothing after 'Документ #'.
            /// </summary>
            private string DOC_HASH;
            public ColontitulDocEvent()
            { }
            /// <summary>
            /// Receives the SHA-1 hex string that SaveToPdf computes from the JSON.
            /// </summary>
            public ColontitulDocEvent(string _hash)
            {
                DOC_HASH = _hash;
            }
            /// <summary>
            /// Базовый шрифт Arial
            /// </summary>
            private static readonly BaseFont _bf = BaseFont.CreateFont(Environment.GetEnvironmentVariable("windir") + "\\fonts\\arial.ttf", BaseFont.IDENTITY_H, true);
            /// <summary>
            /// Шрифт колонтитула - Arial 9
            /// </summary>
            private Font font = new Font(_bf, 9, iTextSharp.text.Font.NORMAL);

            /// <summary>
            /// Вывод колонтитула внизу страницы
            /// </summary>
            public override void OnEndPage(PdfWriter writer, Document document)
            {
                // The writer calls this as each page ends. The text goes straight onto the page
                // content at x = 40, y = 30 points from the bottom-left corner, level with the
                // 40-point left margin and inside the 40-point bottom margin, with rotation 0.
                // document.PageNumber gives the current page, counting from 1.
                ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_LEFT, new Phrase("Документ #" + DOC_HASH + " | Страница #" + document.PageNumber, font), 40, 30, 0);
            }
        }
    }
}
