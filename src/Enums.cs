/*
 * Numeric codes for requests and their functions and filters, plus two small UI enums. The type
 * codes in EQueriesType, EQueryType, SoketTypes, ENetChatCommands and RequestInfo.SERVER_REQUEST
 * do not collide: 1, 5–6, 7–8, 9–14 and 16.
 */
namespace CadresControlSystem
{
    /// <summary>
    /// Типы запросов авторизации
    /// </summary>
    public enum EQueriesType
    {
        Authorization = 1
    }

    /// <summary>
    /// Команды экзаменов
    /// </summary>
    public enum ENetChatCommands
    {
        ComNewExamination = 9,
        ComSQLQueryManage = 10,
        ComFunctionResult = 11,
        ComExaminationProcess = 12,
        ComStopExaminationProcess = 13,
        ComExaminationUpdate = 14
    }

    public enum EDataBase
    {
        EQueryExams = 0,
        EQuerySelectTestsByName = 1,
        EExamRemove = 3,
        EExamStart = 4
    }

    public enum EDataBaseFilters
    {
        NONE = 0,
        SID = 1
    }

    /// <summary>
    /// Типы запросов базы вопросов
    /// </summary>
    public enum EQueryType
    {
        QuestionCategory = 5,
        Question = 6
    }

    public enum EQFunc
    {
        Load = 0,
        Update = 1,
        InsertOrUpdate = 2,
        Delete = 3
    }

    /// <summary>
    /// Apart from None, the values are separate bits (1, 2, 4) rather than a running sequence.
    /// </summary>
    public enum EQFilter
    {
        None = 0,
        ById = 1,
        ByGroupId = 2,
        ByTagWord = 4
    }

    /// <summary>
    /// Типы запросов конфигуратора тестов
    /// </summary>
    public enum SoketTypes
    {
        ManagingExaminations = 7,
        CreateExamConfig = 8
    }

    public enum SoketManagingExaminationsFuncs
    {
        QueryExaminationConfiguration = 0,
        EditExamination = 1,
        CreateExamination = 2,
        DeleteExamination = 3
    }

    public enum EQueryExaminationConfigurationFilter
    {
        All = 0,
        CreateNew = 1
    }

    public enum SoketCreateExamConfigFuncs
    {
        QueryQuestionCategoriesAll = 0,
        QueryQuestionCategoriesByID = 1
    }

    /// <summary>
    /// Запросы справочников
    /// </summary>
    public class RequestInfo
    {
        /// <summary>
        /// CreateOrEditHandbookRow casts these values to int and writes them into its request JSON
        /// as Type and Func, so changing a value changes what is sent.
        /// </summary>
        public enum SERVER_REQUEST
        {
            HANDBOOK_REQUEST = 16
        }

        public enum SERVER_FUNCTIONS
        {
            GET_FROM_TABLE = 0,
            APPEND_TO_TABLE = 2,
            REM_FROM_TABLE = 3
        }

        public enum SORT_TYPE
        {
            BY_ID = 0
        }
    }

    /// <summary>
    /// Тип теста (индекс в списке типов конфигуратора)
    /// </summary>
    public enum EExamResultType
    {
        /// <summary>
        /// Numbering starts at 2, so the lower positions of the configurator's list have no member
        /// here.
        /// </summary>
        Probation = 2,
        Recruitment = 3,
        Leader = 4
    }

    /// <summary>
    /// Cell kinds for a grid column, used by DataGridColumn.Type.
    /// </summary>
    public enum EColumnType
    {
        Text,
        ComboBox
    }
}
