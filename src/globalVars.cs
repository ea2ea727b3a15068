using System;

namespace NordeRix
{
    /// <summary>
    /// Static fields shared by every form for the whole session; one screen sets a value and the
    /// next screen reads it, so a value left over from an earlier screen is still seen unless
    /// reset.
    /// </summary>
    class globalVars
    {
        //Veri tabanı adı ve şifresi
        public static string SQLiteDbSource = "Source=database\\" + "NordeRix" + ".sqlite;";
        /// <summary>
        /// Appended straight after SQLiteDbSource to build the connection string, so it must keep
        /// its "Password=" key and trailing semicolon.
        /// </summary>
        public static string SQLiteDbPassword  = "Password=YOUR_DATABASE_PASSWORD;";

        //Aplikasyon verisyonu
        public static int version = 1;
        /// <summary>
        /// Version is read as version.build.revision, for example 1.0.14.
        /// </summary>
        public static int build = 0;
        public static int revision = 14;

        //Aplikasyon Review
        public static bool updateReview = false;

        //İnternet Connection
        public static bool internetConnection = false;

        //Kullanıcı Bilgileri
        public static String memId = "";
        /// <summary>
        /// Empty strings stand for no signed-in user.
        /// </summary>
        public static String memUserName = "";
        public static String memPassword = "";
        public static String memMemberName = "";
        public static String memMemberSurname = "";

        //Stok Detayları
        public static int stockActionSelectedProductId = 0;
        /// <summary>
        /// When false the stock action screen adds a new record; when true it edits the one with
        /// the selected ids.
        /// </summary>
        public static Boolean stockActionEditMode = false;

        public static int stockActionSelectedActionId = 0;

        //Cari Hesaplar
        public static Boolean accountMenuEditMode = false;
        /// <summary>
        /// Zero means no account is selected.
        /// </summary>
        public static int accountMenuSelectedAccountId = 0;

        //Faturala - Satış - Grid'den seçimlerin aktarılması - Cari seçimi
        public static String invoiceSellSelectAccount_accountCode = "";
        public static String invoiceSellSelectAccount_accountName = "";
        public static String invoiceSellSelectProduct_productCode = "";

        //Fatura hareketi - Grid bilgisini yönlendirmek için
        public static String invoiceMainAction = "";

        //Satış faturası - stok bilgilerini göndermek için
        public static Boolean invoiceStockSelectionAdd = false;
        /// <summary>
        /// Only meaningful while invoiceStockSelectionAdd is true.
        /// </summary>
        public static String invoiceStockAddSelectionCode = "";
        public static String invoiceStockAddSelectionType = "";
        public static int invoiceStockAddSelectionRow = 0;
        public static String invoiceStockAddSelectionDetail = "";

        //Satış faturası - Giriş kalemleri
        public static int invoiceSelectedId = 0;
        public static Boolean invoiceEditMode = false;

        //Global Parametre tanımları için
        public static String parameterListSelectedParameter = "";

        //Kullanıcı Bilgileri için
        public static Boolean userInfoUserEditMode = false;
        public static String userInfoUserSelected = "";

        //Ürün Bilgileri faturalara girilirken
        public static String invoiceAddSpeedBarcode = "";
        /// <summary>
        /// Zero means no quantity has been entered.
        /// </summary>
        public static int invoiceAddSpeedQuantity = 0;

    }
}
