// Stand-in for the attestation system's server: its data, in memory, and the answer to each
// message of PROTOCOL.md.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CadresServerStub
{
    /// <summary>What one connection is: signed in as a user, or a guest, and its exam in progress.</summary>
    public class Session
    {
        public int UserID;
        public bool IsAdmin, IsModer;
        public ExamRun Run;
        public bool Privileged { get { return IsAdmin || IsModer; } }
    }

    public class ExamRun
    {
        public JObject Exam, Test;
        public List<KeyValuePair<int, JObject>> Questions = new List<KeyValuePair<int, JObject>>(); // paragraph index, question
        public List<List<int>> Chosen = new List<List<int>>();
        public DateTime Begin;
    }

    public class Store
    {
        static readonly string[] Handbooks = { "POSITIONS", "CITIES", "BRANCHES", "COMPANIES" };

        readonly Dictionary<string, List<JObject>> tables = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, int> lastId = new Dictionary<string, int>();
        readonly Random random = new Random();

        public Store(JObject seed)
        {
            foreach (string name in Handbooks.Concat(new[] { "Users", "Categories", "Questions", "Tests", "Exams", "Results" }))
                tables[name] = new List<JObject>();
            foreach (string name in Handbooks)
                foreach (JToken row in seed[name])
                    Add(name, "id", new JObject { ["name"] = row });
            foreach (JObject user in seed["Users"])
                Add("Users", "uid", (JObject)user.DeepClone());
        }

        List<JObject> T(string name) { return tables[name]; }

        int NextId(string table)
        {
            lastId[table] = (lastId.ContainsKey(table) ? lastId[table] : 0) + 1;
            return lastId[table];
        }

        JObject Add(string table, string idKey, JObject row)
        {
            row[idKey] = NextId(table);
            T(table).Add(row);
            return row;
        }

        static JObject Find(List<JObject> table, string idKey, JToken id)
        {
            return table.FirstOrDefault(r => (int)r[idKey] == (int)id);
        }

        /// <summary>Lists go to the client as objects keyed "0", "1", …</summary>
        static JObject Keyed(IEnumerable<JToken> items)
        {
            JObject list = new JObject();
            foreach (JToken item in items)
                list.Add(list.Count.ToString(), item);
            return list;
        }

        static IEnumerable<JToken> Values(JToken keyed)
        {
            JObject obj = keyed as JObject;
            return obj == null ? Enumerable.Empty<JToken>() : Enumerable.Range(0, obj.Count).Select(i => obj[i.ToString()]);
        }

        static bool Contains(JToken text, string word)
        {
            return text.ToString().IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        static JObject Result(JObject reply, bool result, string message)
        {
            reply["Result"] = result;
            reply["Message"] = message;
            return reply;
        }

        string Fio(JObject user)
        {
            return user == null ? "Гость" : user["usname"] + " " + user["ufname"] + " " + user["utname"];
        }

        string HandbookName(string table, JToken id)
        {
            JObject row = Find(T(table), "id", id);
            return row == null ? "" : row["name"].ToString();
        }

        public JObject Handle(Session s, JObject req)
        {
            int type = (int)req["Type"];
            JObject r = new JObject { ["Type"] = type };
            if (req["Func"] != null) r["Func"] = req["Func"];
            if (req["Filter"] != null) r["Filter"] = req["Filter"];
            int func = r["Func"] == null ? 0 : (int)r["Func"];
            int filter = r["Filter"] == null ? 0 : (int)r["Filter"];
            switch (type)
            {
                case 1: return SignIn(s, req, r);
                case 3: s.UserID = 0; s.IsAdmin = s.IsModer = false; s.Run = null; return new JObject { ["Type"] = 3 };
                case 4: return Users(req, r, func, filter);
                case 5: return Categories(req, r, func, filter);
                case 6: return Questions(req, r, func, filter);
                case 7: return Tests(req, r, func);
                case 8: return TestEditorData(req, r, func);
                case 9: return NewExam(req, r, func);
                case 10: return Exams(s, req, r, func);
                case 12: return StartExam(s, req, r);
                case 14: return ExamStep(s, req);
                case 15: return Results(s, req, r, func, filter);
                case 16: return HandbookRequest(req, r, func);
            }
            return null;
        }

        JObject SignIn(Session s, JObject req, JObject r)
        {
            JObject user = T("Users").FirstOrDefault(u => u["ulogin"].ToString() == req["UserName"].ToString() && u["password"].ToString() == req["Password"].ToString().ToLowerInvariant());
            s.UserID = user == null ? 0 : (int)user["uid"];
            s.IsAdmin = user != null && (bool)user["isadmin"];
            s.IsModer = user != null && (bool)user["ismoder"];
            r["UserID"] = s.UserID;
            r["IsAdmin"] = s.IsAdmin;
            r["IsModer"] = s.IsModer;
            return Result(r, user != null, user == null ? "Неверное имя пользователя или ключ доступа" : "");
        }

        JObject Users(JObject req, JObject r, int func, int filter)
        {
            if (func == 0 && filter == 0)
            {
                r["Users"] = Keyed(T("Users").Select(u => new JObject
                {
                    ["uid"] = u["uid"], ["usname"] = u["usname"], ["ufname"] = u["ufname"], ["utname"] = u["utname"],
                    ["uposition"] = HandbookName("POSITIONS", u["upositionid"]), ["isadmin"] = u["isadmin"], ["ismoder"] = u["ismoder"]
                }));
            }
            else if (func == 0 && filter == 2)
            {
                JObject user = (JObject)Find(T("Users"), "uid", req["UID"]).DeepClone();
                user.Remove("password");
                r["Users"] = Keyed(new[] { user });
                r["Positions"] = Keyed(T("POSITIONS"));
                r["Cities"] = Keyed(T("CITIES"));
                r["Branches"] = Keyed(T("BRANCHES"));
                r["Companies"] = Keyed(T("COMPANIES"));
            }
            else if (func == 1 || func == 2)
            {
                JObject data = (JObject)req["UserData"];
                JObject user = func == 1 ? Find(T("Users"), "uid", data["UserId"]) : new JObject();
                if (user == null)
                    return Result(r, false, "Пользователь не найден");
                if (T("Users").Any(u => u != user && u["ulogin"].ToString() == data["Login"].ToString()))
                    return Result(r, false, "Логин '" + data["Login"] + "' уже занят");
                user["ulogin"] = data["Login"];
                if (data["Password"] != null)
                    user["password"] = data["Password"];
                user["usname"] = data["UserSName"];
                user["ufname"] = data["UserFName"];
                user["utname"] = data["UserTName"];
                user["upositionid"] = data["PositionID"];
                user["ucityid"] = data["CityID"];
                user["ubranchid"] = data["BranchID"];
                user["ucompanyid"] = data["CompanyID"];
                user["ubindonpositiondate"] = data["BindOnPositionDate"];
                user["ubeginworkdate"] = data["BeginWorkDate"];
                user["isadmin"] = data["IsAdmin"];
                user["ismoder"] = data["IsModer"];
                if (func == 2)
                    Add("Users", "uid", user);
                return Result(r, true, "");
            }
            else if (func == 3)
            {
                return Result(r, T("Users").RemoveAll(u => (int)u["uid"] == (int)req["UID"]) > 0, "");
            }
            return r;
        }

        JObject HandbookRequest(JObject req, JObject r, int func)
        {
            string category = req["Category"].ToString();
            if (func == 0 && category == "ALL")
            {
                foreach (string name in Handbooks)
                    r[name] = Keyed(T(name));
                return r;
            }
            if (!Handbooks.Contains(category))
                return Result(r, false, "Неизвестный справочник " + category);
            if (func == 0)
                r["Table"] = Keyed(T(category));
            else if (func == 2)
            {
                Add(category, "id", new JObject { ["name"] = req["Name"] });
                return Result(r, true, "");
            }
            else if (func == 3)
                return Result(r, T(category).RemoveAll(row => (int)row["id"] == (int)req["Id"]) > 0, "Запись не найдена");
            return r;
        }

        int QuestionsCount(JToken categoryId)
        {
            return T("Questions").Count(q => (int)q["catid"] == (int)categoryId);
        }

        JObject Categories(JObject req, JObject r, int func, int filter)
        {
            if (func == 0)
            {
                r["QuestionCategory"] = Keyed(T("Categories").Where(c => filter == 0 || (int)c["id"] == (int)req["Id"]));
                return r;
            }
            if (func == 1 || func == 2)
            {
                JObject category = func == 1 ? Find(T("Categories"), "id", req["Id"]) : new JObject();
                if (category == null)
                    return Result(r, false, "Категория не найдена");
                if (T("Categories").Any(c => c != category && c["name"].ToString() == req["Name"].ToString()))
                    return Result(r, false, "Категория '" + req["Name"] + "' уже существует");
                category["name"] = req["Name"];
                if (func == 2)
                    Add("Categories", "id", category);
                return Result(r, true, "");
            }
            T("Questions").RemoveAll(q => (int)q["catid"] == (int)req["Id"]);
            return Result(r, T("Categories").RemoveAll(c => (int)c["id"] == (int)req["Id"]) > 0, "");
        }

        JObject Questions(JObject req, JObject r, int func, int filter)
        {
            if (func == 0 && filter == 1)
            {
                JObject q = Find(T("Questions"), "id", req["Id"]);
                r["Question"] = new JObject { ["id"] = q["id"], ["text"] = q["text"], ["Answers"] = Keyed(q["Answers"]), ["Source"] = q["Source"] };
            }
            else if (func == 0)
            {
                r["Questions"] = Keyed(T("Questions")
                    .Where(q => filter == 2 ? (int)q["catid"] == (int)req["GroupId"] : Contains(q["text"], req["TagWord"].ToString()))
                    .Select(q => new JObject { ["id"] = q["id"], ["text"] = q["text"] }));
            }
            else if (func == 1 || func == 2)
            {
                JObject q = func == 1 ? Find(T("Questions"), "id", req["Id"]) : new JObject();
                if (q == null)
                    return Result(r, false, "Вопрос не найден");
                q["catid"] = req["CatId"];
                q["text"] = req["Name"];
                q["Answers"] = new JArray(Values(req["Answers"]));
                // The client sends the source as an object, or as the text "{}" for none.
                q["Source"] = req["Source"].Type == JTokenType.String ? JObject.Parse(req["Source"].ToString()) : req["Source"];
                if (func == 2)
                    Add("Questions", "id", q);
                return Result(r, true, "");
            }
            else if (func == 3)
                return Result(r, T("Questions").RemoveAll(q => (int)q["id"] == (int)req["Id"]) > 0, "");
            return r;
        }

        JObject Tests(JObject req, JObject r, int func)
        {
            if (func == 0)
                r["Examinations"] = Keyed(T("Tests").Select(t => new JObject { ["id"] = t["Id"], ["name"] = t["Name"] }));
            else if (func == 1 || func == 2)
            {
                JObject data = (JObject)req["Test"];
                JObject test = func == 1 ? Find(T("Tests"), "Id", data["id"]) : new JObject();
                if (test == null)
                    return Result(r, false, "Тест не найден");
                test["Name"] = data["Name"];
                test["DocType"] = data["DocType"];
                test["Timer"] = data["Timer"];
                test["Paragraphs"] = new JArray(Values(data["Paragraphs"]).Select(p => new JObject
                {
                    ["Id"] = (int)p["id"] > 0 ? (int)p["id"] : NextId("Paragraphs"),
                    ["Name"] = p["name"],
                    ["RateByPoints"] = p["ratebypoints"],
                    ["Categories"] = new JArray(Values(p["categories"]).Select(c => new JObject { ["Id"] = c["id"], ["IsRand"] = c["isRand"], ["Limit"] = c["limit"] }))
                }));
                if (func == 2)
                    Add("Tests", "Id", test);
                return Result(r, true, "");
            }
            else if (func == 3)
                return Result(r, T("Tests").RemoveAll(t => (int)t["Id"] == (int)req["Id"]) > 0, "Тест не найден");
            return r;
        }

        JObject TestEditorData(JObject req, JObject r, int func)
        {
            r["QuestionCategory"] = Keyed(T("Categories").Select(c => new JObject { ["id"] = c["id"], ["name"] = c["name"], ["questions_count"] = QuestionsCount(c["id"]) }));
            JObject test = func == 1 ? Find(T("Tests"), "Id", req["TestID"]) : null;
            if (test != null)
            {
                JObject keyed = (JObject)test.DeepClone();
                keyed["Paragraphs"] = Keyed(test["Paragraphs"].Select(p => new JObject
                {
                    ["Id"] = p["Id"], ["Name"] = p["Name"], ["RateByPoints"] = p["RateByPoints"], ["Categories"] = Keyed(p["Categories"])
                }));
                r["Test"] = keyed;
            }
            return r;
        }

        JObject NewExam(JObject req, JObject r, int func)
        {
            if (func == 1)
            {
                r["data"] = new JObject
                {
                    ["tests"] = Keyed(T("Tests").Select(t => new JObject { ["id"] = t["Id"], ["name"] = t["Name"] })),
                    ["users"] = Keyed(T("Users").Select(u => new JObject { ["id"] = u["uid"], ["fio"] = Fio(u) }))
                };
                return r;
            }
            bool forGuests = (bool)req["ForGuests"];
            IEnumerable<JToken> users = forGuests ? new JToken[] { 0 } : req["UsersID"];
            foreach (JToken user in users)
                Add("Exams", "id", new JObject { ["testid"] = req["TestID"], ["user_id"] = user, ["forguests"] = forGuests, ["repetitions"] = req["CountRepetitions"] });
            return new JObject { ["Type"] = 11, ["Result"] = true };
        }

        bool MayTake(Session s, JObject exam)
        {
            return (bool)exam["forguests"] ? s.UserID == 0 : (int)exam["user_id"] == s.UserID;
        }

        JObject Exams(Session s, JObject req, JObject r, int func)
        {
            if (func == 3)
            {
                T("Exams").RemoveAll(e => (int)e["id"] == (int)req["ID"]);
                return new JObject { ["Type"] = 10, ["Func"] = 3 };
            }
            r["Exams"] = Keyed(T("Exams").Where(e => s.Privileged || MayTake(s, e)).Select(e =>
            {
                JObject user = Find(T("Users"), "uid", e["user_id"]);
                JObject test = Find(T("Tests"), "Id", e["testid"]);
                return new JObject
                {
                    ["id"] = e["id"], ["exam_name"] = test == null ? "" : test["Name"],
                    ["sname"] = user == null ? "Гость" : user["usname"], ["fname"] = user == null ? "" : user["ufname"],
                    ["tname"] = user == null ? "" : user["utname"], ["user_id"] = e["user_id"]
                };
            }));
            return r;
        }

        JObject StartExam(Session s, JObject req, JObject r)
        {
            JObject exam = Find(T("Exams"), "id", req["WorkExamID"]);
            JObject test = exam == null ? null : Find(T("Tests"), "Id", exam["testid"]);
            if (test == null || !MayTake(s, exam))
                return new JObject { ["Type"] = 11, ["Result"] = false };
            ExamRun run = new ExamRun { Exam = exam, Test = test, Begin = DateTime.Now };
            JArray paragraphs = (JArray)test["Paragraphs"];
            for (int p = 0; p < paragraphs.Count; p++)
                foreach (JToken category in paragraphs[p]["Categories"])
                {
                    List<JObject> questions = T("Questions").Where(q => (int)q["catid"] == (int)category["Id"]).ToList();
                    if ((bool)category["IsRand"])
                        questions = questions.OrderBy(q => random.Next()).Take((int)category["Limit"]).ToList();
                    run.Questions.AddRange(questions.Select(q => new KeyValuePair<int, JObject>(p, q)));
                }
            s.Run = run;
            r["AmountQuestions"] = run.Questions.Count;
            r["Timer"] = test["Timer"];
            return r;
        }

        static List<int> RightAnswers(JObject question)
        {
            JArray answers = (JArray)question["Answers"];
            return Enumerable.Range(0, answers.Count).Where(i => (bool)answers[i]["Value"]).Select(i => i + 1).ToList();
        }

        JObject ExamStep(Session s, JObject req)
        {
            ExamRun run = s.Run;
            if (run == null)
                return null;
            if (req["QuestionID"] != null && run.Chosen.Count < run.Questions.Count && (int)req["QuestionID"] == (int)run.Questions[run.Chosen.Count].Value["id"])
                run.Chosen.Add(req["AnswersID"].Select(a => (int)a).ToList());
            if (run.Chosen.Count < run.Questions.Count)
            {
                JObject question = run.Questions[run.Chosen.Count].Value;
                JArray answers = (JArray)question["Answers"];
                return new JObject
                {
                    ["Type"] = 14,
                    ["Quest"] = new JObject
                    {
                        ["id"] = question["id"], ["text"] = question["text"],
                        ["answers"] = Keyed(answers.Select((a, i) => new JObject { ["id"] = i + 1, ["text"] = a["Text"] })),
                        ["multiselect"] = RightAnswers(question).Count > 1
                    },
                    ["Message"] = "Вопрос " + (run.Chosen.Count + 1) + " из " + run.Questions.Count
                };
            }
            return FinishExam(s, run);
        }

        JObject FinishExam(Session s, ExamRun run)
        {
            s.Run = null;
            int right = 0;
            JArray paragraphs = (JArray)run.Test["Paragraphs"];
            List<JObject> sections = new List<JObject>();
            for (int p = 0; p < paragraphs.Count; p++)
            {
                List<JObject> questions = new List<JObject>();
                int errors = 0;
                for (int i = 0; i < run.Questions.Count; i++)
                {
                    if (run.Questions[i].Key != p)
                        continue;
                    JObject question = run.Questions[i].Value;
                    JArray answers = (JArray)question["Answers"];
                    List<int> correct = RightAnswers(question);
                    List<int> chosen = run.Chosen[i].Distinct().OrderBy(a => a).ToList();
                    if (correct.SequenceEqual(chosen)) right++; else errors++;
                    JToken selected = chosen.Count == 0 ? (JToken)"" : new JArray(chosen.Where(a => a >= 1 && a <= answers.Count).Select(a => answers[a - 1]["Text"]));
                    questions.Add(new JObject
                    {
                        ["text"] = question["text"],
                        ["answers"] = new JObject { ["correct"] = new JArray(correct.Select(a => answers[a - 1]["Text"])), ["selected"] = selected }
                    });
                }
                if (questions.Count > 0)
                    sections.Add(new JObject { ["title"] = paragraphs[p]["Name"], ["amounterrors"] = errors, ["questions"] = Keyed(questions) });
            }
            Add("Results", "id", new JObject
            {
                ["exam_name"] = run.Test["Name"], ["userid"] = s.UserID, ["worker_name"] = Fio(Find(T("Users"), "uid", s.UserID)),
                ["doctype"] = run.Test["DocType"], ["begin"] = run.Begin.ToString("yyyy-MM-dd HH:mm:ss"),
                ["end"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["Paragraphs"] = Keyed(sections)
            });
            run.Exam["repetitions"] = (int)run.Exam["repetitions"] - 1;
            if ((int)run.Exam["repetitions"] <= 0)
                T("Exams").Remove(run.Exam);
            return new JObject { ["Type"] = 13, ["Message"] = "Тест завершен. Правильных ответов: " + right + " из " + run.Questions.Count + "." };
        }

        JObject Results(Session s, JObject req, JObject r, int func, int filter)
        {
            if (func == 3)
                return Result(r, T("Results").RemoveAll(x => (int)x["id"] == (int)req["ExamResID"]) > 0, "");
            if (filter == 2)
            {
                JObject result = Find(T("Results"), "id", req["ExamResID"]);
                JObject user = Find(T("Users"), "uid", result["userid"]);
                string date = result["begin"].ToString().Substring(0, 10);
                r["ExamResult"] = new JObject
                {
                    ["doctype"] = result["doctype"], ["username"] = result["worker_name"],
                    ["city"] = user == null ? "" : HandbookName("CITIES", user["ucityid"]),
                    ["branch"] = user == null ? "" : HandbookName("BRANCHES", user["ubranchid"]),
                    ["position"] = user == null ? "" : HandbookName("POSITIONS", user["upositionid"]),
                    ["company"] = user == null ? "" : HandbookName("COMPANIES", user["ucompanyid"]),
                    ["beginworkdate"] = user == null ? date : user["ubeginworkdate"],
                    ["beginpositiondate"] = user == null ? date : user["ubindonpositiondate"],
                    ["begin"] = result["begin"], ["end"] = result["end"], ["Paragraphs"] = result["Paragraphs"]
                };
                return r;
            }
            string text = filter == 3 ? req["Text"].ToString() : "";
            r["ExamResults"] = Keyed(T("Results")
                .Where(x => s.Privileged || (int)x["userid"] == s.UserID)
                .Where(x => Contains(x["worker_name"], text) || Contains(x["exam_name"], text))
                .OrderByDescending(x => (int)x["id"]).Take((int)req["LimitCount"])
                .Select(x => new JObject { ["id"] = x["id"], ["exam_name"] = x["exam_name"], ["worker_name"] = x["worker_name"], ["begin"] = x["begin"], ["end"] = x["end"] }));
            return r;
        }
    }
}
