/*
 * User-facing message texts, kept as public static fields. Services wrap them in ResponseMessage
 * errors. They are not readonly, so any code can replace a text at runtime.
 */
namespace elmeVio.BriraTro.Services.Localization
{
    public class Errors
    {
        /// <summary>
        /// The service aspect adds this error when it turns an exception into a returned response.
        /// </summary>
        public static string UNKNOWN_ERROR =
            "Neočakávaná chyba pri behu aplikácie.";
        public static string AUTHENTICATION_FAILED =
            "Nesprávne prihlasovacie údaje alebo zablokovaný prístup do IS.";
        public static string AUTHENTICATION_ERROR =
            "Neoprávnený prístup do IS.";
        /// <summary>
        /// The genealogy operations return this when the argument count is wrong.
        /// </summary>
        public static string VALIDATION_ERROR_GENERIC =
            "Chyba validácie";
        public static string DB_ERROR =
            "Nastala databázová chyba.";
        public static string CHANGE_PASSWORD_ERROR = 
            "Vaše heslo sa nepodarilo zmeniť. Skúste aplikovať zmenu neskôr.";
        public static string NO_DATA_FOR_REPORT_WARNING = 
            "Zobrazenie detailu tohto dokumentu bude možné až po spracovaní objednávky.";
        /// <summary>
        /// The genealogy operations return this when FrameworkService.CheckRight fails.
        /// </summary>
        public static string NOT_ALLOWED_PERMISION =
            "Nemáte dostatočné práva na vykonanie akcie. Kontaktujte správcu databázy.";
    }
}
