/*
 * Holds the program's configuration, product data and usage counters, and hands the most recently
 * built instance to the rest of the program through the static settings property. The constructor
 * publishes the instance first, then loads icon bitmaps, creates the two lists that Load appends
 * to, sets defaults and calls Load. Load reads every persisted value from RegisterHelper under the
 * "Settings" section, supplying a fallback for each one, and Save writes them back. Lists are
 * flattened into ';'-separated strings for storage. Two static events report a change of
 * registration status and a change of settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using DfrLibrary;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;




using System.Drawing.Drawing2D;
using CommonLibrary;

/// <summary>
/// Only one instance is meant to be live: each new Settings replaces the static settings reference
/// and reloads all values from storage.
/// </summary>
public class Settings {
    #region Приватные свойства класса

    /// <summary>
    /// Backing field for IsConfirmShutdown, kept apart from the other backing fields because that
    /// property's setter also raises SettingsChanged.
    /// </summary>
    private bool _IsConfirmShutdown     = false;

    #endregion
    #region Реализация паттерна Singelton для объекта класса Settings

    /// <summary>
    /// Актуальный экземпляр класса Settings, реализующий паттерн>singelton
    /// </summary>
    [XmlIgnore]
    public static Settings settings
    {
        // Returns null until the first Settings has been constructed.
        get { return Settings.set; }
        // Any assignment, including one made from a constructor, replaces the instance that the
        // rest of the program reads.
        set { Settings.set = value; }
    }
    /// <summary>
    /// Static slot behind the settings property, written at the very start of the constructor.
    /// </summary>
    private static Settings set = null;

    #endregion

    #region РЕГИСТРАЦИОННЫЕ ДАННЫЕ

    /// <summary>
    /// Типовое условие для конфигурационых файлов
    /// </summary>
    public const string ProgrammName     = "Duplicate File Remover";        // Имя программы
    public const string ProgrammPrice    = "$29.99";                        // цена программы 
    public const long LimitSize = 1048576L;

    /// <summary>
    /// Public field behind IsJapanVersion; writing it directly changes the flag without replacing
    /// the page and registry strings the property setter updates.
    /// </summary>
    public static bool isjapan = false;
    /// <summary>
    /// Setting true swaps the support, order and feedback pages, the registry path and the report
    /// meta tag for alternative values; setting false leaves whatever values are current.
    /// </summary>
    public static bool IsJapanVersion { get { return isjapan; } set { isjapan = value; if (isjapan) { HomePage = "www.jp-vendor.example"; ProgrammSupportPage = "www.jp-vendor.example/product/7221/faq.html"; ProgrammOrderPage = "www.jp-vendor.example/scb/shop/shop.cgi?id=7&kid=0"; ProgrammFeedBack = "www.jp-vendor.example/support_contact.html"; RegistryPath = @"Software\FRONTLINE\Duplicate File Remover\3.0\"; ReportMetaData = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=ansi\"/>"; } } }
    /// <summary>
    /// These static strings start with the values below and are changed in this class only by the
    /// IsJapanVersion setter.
    /// </summary>
    public static string LicesedTo = "Unregistered"; // Кому конкретно принадлежит зарегистрированная версия программы
    public static string LicenseCopy = "0";                           // Номер регистрационной копии программы 
    public static string ProductCode = "DUPR";                        // Код продукта
    public static string HomePage = "www.product-vendor.example";        // страница в Интернете
    public static string ProgrammSupportPage = "www.support-vendor.example/support/";  // Страница поддержки
    public static string ProgrammOrderPage = "www.product-vendor.example/order"; // Страница покупок и он-лайн регистраций
    public static string ProgrammFeedBack = "www.product-vendor.example/testimonials"; // Страница для отправки благодарности и сообщений об ошибках
    public static string RegistryPath = @"Software\BraviRex\Duplicate File Remover\3.0\";
    public static string ReportMetaData = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=ansi\"/>";


    /// <summary>
    ///  Статус регистрации программы
    /// </summary>
    public enum RegisterStatus { registered = 0, unregistered = 1 }

    /// <summary>
    /// Raised by the registeredStatus setter with a null sender and null event args, so handlers
    /// must not read either argument.
    /// </summary>
    public static event EventHandler SetRegStatus;

    // После успешной ввода регистрационных данных вызывается статический глобальный делегат для обновления статуса регистрации на главном экране 
    private RegisterStatus _registeredStatus = RegisterStatus.unregistered;
    /// <summary>
    /// Instance property, unlike the static registration strings, so its value belongs to whichever
    /// Settings object is asked.
    /// </summary>
    public RegisterStatus registeredStatus
    {
        get { return _registeredStatus; }
        set
        {
            _registeredStatus = value;
            // Fires on every assignment, even when the new status equals the old one; with no
            // subscribers the call is skipped.
            if (SetRegStatus != null) SetRegStatus(null, null);
        }
    }

    #endregion

    #region ОБЩАЯ СТАТИСТИКА            
    /// <summary>
    /// Время работы со следующим приложением
    /// </summary>
    static public long MyWorkTime { get { return Settings.mytime; } set { Settings.mytime = value; } }    
    /// <summary>
    /// Holds a tick count: the constructor stores DateTime.Now.Ticks here, and one tick is 100
    /// nanoseconds.
    /// </summary>
    static long mytime = 0;
    /// <summary>
    /// Количество кликов для проивзодства действий в приложении
    /// </summary>
    static public long MyClickCount { get { return Settings.myclicks; } set { Settings.myclicks = value; } }
    /// <summary>
    /// This counter and the two other long counters below are static, so they are shared by every
    /// instance and are not written by Save or read by Load.
    /// </summary>
    static long myclicks = 0;

    /// <summary>
    /// Общее количество ошибок 
    /// </summary>
    static public long MyErrorCount { get { return Settings.myerrors; } set { Settings.myerrors = value; } }
    static long myerrors = 0;

    /// <summary>
    /// Количество найденных файлов для обработки
    /// </summary>
    static public long MyFilesCount { get { return Settings.myfiles; } set { Settings.myfiles = value; } }
    static long myfiles = 0;

    /// <summary>
    /// Количество файлов прошедших фильтр поиска
    /// </summary>
    static public long MyFilteredFilesCount { get { return Settings.myfilteredfiles; } set { Settings.myfilteredfiles = value; } }
    static long myfilteredfiles = 0;

    #endregion

    #region РЕСУРСЫ

    /// <summary>
    /// Raised through SettingsChangedEnable; the IsConfirmShutdown setter is the only caller in
    /// this class.
    /// </summary>
    public static event EventHandler SettingsChanged;

    /// <summary>
    /// Raises SettingsChanged with a null sender and a fresh EventArgs; with no subscribers it does
    /// nothing.
    /// </summary>
    public static void SettingsChangedEnable()
    {        
        if (SettingsChanged != null) { SettingsChanged(null, new EventArgs()); }
    }

    /// <summary>
    /// XmlIgnore keeps XmlSerializer from writing this and the other bitmap properties; their
    /// values come from Resource in the constructor and are never persisted.
    /// </summary>
    [XmlIgnore]
    public System.Drawing.Bitmap folderIco
    {
        get { return this.iFolderIco; }
        set { this.iFolderIco = value; }
    }
    private System.Drawing.Bitmap iFolderIco;

    [XmlIgnore]
    public System.Drawing.Bitmap folderGray
    {
        get { return this.iFolderGray; }
        set { this.iFolderGray = value; }
    }
    private System.Drawing.Bitmap iFolderGray;

    [XmlIgnore]
    public System.Drawing.Bitmap deniedIco
    {
        get { return this.iDeniedIco; }
        set { this.iDeniedIco = value; }
    }
    private System.Drawing.Bitmap iDeniedIco;

    [XmlIgnore]
    public System.Drawing.Bitmap defFile
    {
        get { return this.iDefFile; }
        set { this.iDefFile = value; }
    }
    private System.Drawing.Bitmap iDefFile;

    [XmlIgnore]
    public System.Drawing.Bitmap groupIcoYellow
    {
        get { return this.iGroupIcoYellow; }
        set { this.iGroupIcoYellow = value; }
    }
    private System.Drawing.Bitmap iGroupIcoYellow;

    [XmlIgnore]
    public System.Drawing.Bitmap groupIcoGreen
    {
        get { return this.iGroupIcoGreen; }
        set { this.iGroupIcoGreen = value; }
    }
    private System.Drawing.Bitmap iGroupIcoGreen;

    [XmlIgnore]
    public System.Drawing.Bitmap groupIcoRed
    {
        get { return this.iGroupIcoRed; }
        set { this.iGroupIcoRed = value; }
    }
    private System.Drawing.Bitmap iGroupIcoRed;

    [XmlIgnore]
    public System.Drawing.Bitmap checkboxChecked
    {
        get { return this.iCheckboxChecked; }
        set { this.iCheckboxChecked = value; }
    }
    private System.Drawing.Bitmap iCheckboxChecked;

    [XmlIgnore]
    public System.Drawing.Bitmap checkboxUnChecked
    {
        get { return this.iCheckboxUnChecked; }
        set { this.iCheckboxUnChecked = value; }
    }
    private System.Drawing.Bitmap iCheckboxUnChecked;

    [XmlIgnore]
    public System.Drawing.Bitmap checkboxUnknown
    {
        get { return this.iCheckboxUnknown; }
        set { this.iCheckboxUnknown = value; }
    }
    private System.Drawing.Bitmap iCheckboxUnknown;

    [XmlIgnore]
    public System.Drawing.Bitmap deletedFile
    {
        get { return this.iDeleted; }
        set { this.iDeleted = value; }
    }
    private System.Drawing.Bitmap iDeleted;

    /// <summary>
    /// Not created by the constructor and not touched by Save or Load, so it stays null until other
    /// code assigns it.
    /// </summary>
    public List<string> FoldersForScan
    {
        get { return this.iFoldersForScan; }
        set { this.iFoldersForScan = value; }
    }
    private List<string> iFoldersForScan;

    /// <summary>
    /// Like FoldersForScan, left null here and not persisted by Save or Load.
    /// </summary>
    public List<string> ExtensionsForSearch
    {
        get { return this.iExtensionsForSearch; }
        set { this.iExtensionsForSearch = value; }
    }
    private List<string> iExtensionsForSearch;

    /// <summary>
    /// Maps a string key to a list of plugins; it is not initialized in this class and is excluded
    /// from XML serialization.
    /// </summary>
    [XmlIgnore]
    public Dictionary<string, List<IPlugin>> RegisteredPlugins
    {
        get { return this.iRegisteredPlugins; }
        set { this.iRegisteredPlugins = value; }
    }
    private Dictionary<string, List<IPlugin>> iRegisteredPlugins;

    /// <summary>
    /// Plain folder names with no path separators, so callers must combine them with a base
    /// directory themselves.
    /// </summary>
    public const string XmlFoler = "Data";
    public const string PluginFolder = "Plugins";
    public const string LanguageFolder = "Languages";
    /// <summary>
    /// Contains three format placeholders, so string.Format must receive at least three arguments
    /// or it throws FormatException.
    /// </summary>
    public const string ReportFileName = "DuplicateFileRemover_Report_{0}.{1}.{2}.html";

    /// <summary>
    /// The two language constants are the values Load and the constructor fall back to when no
    /// Language is stored, chosen by IsJapanVersion.
    /// </summary>
    public const string defFRONTLINE = "Japanese";
    public const string defENGLISH = "English (Default)";
    #endregion

    #region VISUAL
    public const int defaultItemHeight = 26;

    #endregion


    #region Компаньоны    

    /// <summary>
    /// Persisted by Save as "flag:name", where flag is 1 for enabled and 0 for disabled, for
    /// example "1:filename".
    /// </summary>
    [XmlType("WhichCopyItem")]
    public class WhichCopyItem
    {
        /// <summary>
        /// The only constructor, so every item must be built with both a name and an enabled flag.
        /// </summary>
        public WhichCopyItem(string name, bool isenabe) { Name = name; IsEnable = isenabe; }
        /// <summary>
        ///  Включено или выключено данное условие
        /// </summary>
        public bool IsEnable { get { return this.iIsEnable; } set { this.iIsEnable = value; } }
        private bool iIsEnable;

        /// <summary>
        ///  Имя условия
        /// </summary>
        public string Name { get { return this.iName; } set { this.iName = value; } }
        private string iName;
    }

    /// <summary>
    /// Load falls back to modifymore when nothing is stored.
    /// </summary>
    public enum DateModifyCreate { createmore, createolder, modifymore, modifyolder }

    #endregion

    /// <summary>
    /// Конструктор класса настроек
    /// </summary>
    public Settings()
    {
        // 1. формируем синглетон
        Settings.settings = this;
                
        #region ЗАГРУЗКА РЕСУРСОВ

        // загружаем часто использующиеся иконки
        this.folderIco = Resource.folder_closed;
        // MakeTransparent turns every pure black pixel of the bitmap transparent; only the folder
        // and file icons get this treatment, not the group or checkbox images.
        this.folderIco.MakeTransparent(Color.Black);
        this.folderGray = Resource.folder_gray;
        this.folderGray.MakeTransparent(Color.Black);
        this.deniedIco = Resource.folder_denied;
        this.deniedIco.MakeTransparent(Color.Black);

        this.defFile = Resource.file;
        this.defFile.MakeTransparent(Color.Black);

        // Group and checkbox images are used as Resource returns them, with no transparency step.
        this.groupIcoYellow = Resource.cubes_yellow;
        this.groupIcoGreen = Resource.cubes_green;
        this.groupIcoRed = Resource.cubes_blue;

        this.checkboxChecked = Resource.check;
        this.checkboxUnChecked = Resource.uncheck;
        this.checkboxUnknown = Resource.cu;

        this.deletedFile = Resource.deletet;
        #endregion

        // инициализация путей проверки
        if (ExcludedFolders == null) ExcludedFolders = new List<string>();

        // важно для топологии программы
        if (WhichCopyItems == null) WhichCopyItems = new List<WhichCopyItem>();

        // загружаем данные по умлочанию
        this.SortTypeFile = SortType.name;

        // Load overwrites this default with the stored Language, or with the same constant when
        // none is stored. The two lists were created just above because Load calls Add on
        // ExcludedFolders and WhichCopyItems and would fail on null lists.
        if (IsJapanVersion) Language = defFRONTLINE; else Language = defENGLISH;

        // Records the construction moment in ticks in the static MyWorkTime. Next, Load returns
        // the stored IsInit flag; on a first run that flag is missing, so Load returns false and
        // Save writes all the fallback values together with IsInit = true.
        MyWorkTime = System.DateTime.Now.Ticks;

        // загружаем данные из файла конфигурации настроек
        if (!Load()) this.Save(); // если данные загружены ошибочно или файла нет - создаем новый файл с настройками по умолчанию
    }


    #region ОСНОВНЫЕ НАСТРОЙКИ ПРИЛОЖЕНИЯ

    /// <summary>
    /// Set to SortType.name by the constructor and never saved or loaded, so it always starts as
    /// name.
    /// </summary>
    public SortType SortTypeFile { get { return this.iSortTypeFile; } set { this.iSortTypeFile = value; } }
    private SortType iSortTypeFile;

    /// <summary>
    /// Enum перечисления типов сортировки
    /// </summary>
    public enum SortType { name, description, path, size, modified, status, check }

    /// <summary>
    /// Автоматический снимать все выделение файлов при проведении сканирования 
    /// </summary>
    public bool IsAutoUncheckFiles { get { return this.iIsAutoUncheckFiles; } set { this.iIsAutoUncheckFiles = value; } }
    private bool iIsAutoUncheckFiles ;

    /// <summary>
    /// /// Запрашивать подтверждение всех действий
    /// </summary>
    public bool IsConfirmAction { get { return this.iIsConfirmAction; } set { this.iIsConfirmAction = value; } }
    /// <summary>
    /// Load falls back to true when no value is stored.
    /// </summary>
    private bool iIsConfirmAction ;
    
    /// <summary>
    /// Автоматическое определение оригинала по умолчнию по критерию
    /// </summary>
    public DateModifyCreate DateModifyOrCreate { get { return this.iDateModifyOrCreate; } set { this.iDateModifyOrCreate = value; } }
    private DateModifyCreate iDateModifyOrCreate ; 

    /// <summary>
    /// Фильтр условий исключения
    /// </summary>
    public string FullPathNotContains { get { return this.iFullPathNotContains; } set { this.iFullPathNotContains = value; } }
    /// <summary>
    /// Kept as one string; Load falls back to a string of punctuation characters, and no splitting
    /// happens in this class.
    /// </summary>
    private string iFullPathNotContains;

    /// <summary>
    /// Фильтр условий включения
    /// </summary>
    public string FullPathContains { get { return this.iFullPathContains; } set { this.iFullPathContains = value; } }
    /// <summary>
    /// Stored as a single ';'-separated string, with a five-word fallback in Load; splitting it is
    /// left to the code that reads it.
    /// </summary>
    private string iFullPathContains;


    /// <summary>
    /// Показывать полное Имя файла в отчете?
    /// </summary>
    public bool IsShortFileName { get { return this.iIsShortFileName; } set { this.iIsShortFileName = value; } }
    private bool iIsShortFileName;

    /// <summary>
    /// Показывать полный путь к файлу в отчете?
    /// </summary>
    public bool IsShortFilePath { get { return this.iIsShortFilePath; } set { this.iIsShortFilePath = value; } }
    private bool iIsShortFilePath;

    /// <summary>
    /// Сохраняемые настройки условий выбора оригинала
    /// </summary>
    public List<WhichCopyItem> WhichCopyItems { get { return this.iWhichCopyItems; } set { this.iWhichCopyItems = value; } }
    /// <summary>
    /// Save writes the items in list order and Load rebuilds them in the same order, so the order
    /// of the list survives a save and load.
    /// </summary>
    private List<WhichCopyItem> iWhichCopyItems;
    #endregion

    #region РЕЖИМЫ ПРИЛОЖЕНИЯ

    /// <summary>
    /// вместо удаления файла, переименовывает его путем добавления суффикса _FileName __RandomData
    /// </summary>
    public bool IsAutoRenameFiles
    {
        get { return this.iIsAutoRenameFiles; }
        set { this.iIsAutoRenameFiles = value; }
    }
    /// <summary>
    /// Load always sets this to false, whatever value Save wrote before.
    /// </summary>
    private bool iIsAutoRenameFiles;

    /// <summary>
    /// Гарантированное удаление файлов с заменой случайными данными
    /// </summary>
    public bool IsPhisicalDeleteFile
    {
        get { return this.iIsPhisicalDeleteFile; }
        set { this.iIsPhisicalDeleteFile = value; }
    }
    /// <summary>
    /// Load falls back to false when no value is stored.
    /// </summary>
    private bool iIsPhisicalDeleteFile ; 
    
    /// <summary>
    /// Удалять пустые каталоги после удаления из них файлов при проведении автоматического сканирования папок
    /// </summary>
    public bool IsDeleteEmptyFolder
    {
        get { return this.iIsDeleteEmptyFolder; }
        set { this.iIsDeleteEmptyFolder = value; }
    }
    private bool iIsDeleteEmptyFolder;


    /// <summary>
    /// Что нужно сделать с дуубликатами при автоматическом запуске программы
    /// </summary>
    public bool IsShowCheckHelper
    {
        get { return this.iIsShowCheckHelper; }
        set { this.iIsShowCheckHelper = value; }
    }
    private bool iIsShowCheckHelper ;

    /// <summary>
    /// Предлагать прервать бесконечно долгое сканирование?
    /// </summary>
    public bool IsConfirmSearchBreak
    {
        get { return this.iIsConfirmSearchBreak; }
        set { this.iIsConfirmSearchBreak = value; }
    }
    private bool iIsConfirmSearchBreak;


    /// <summary>
    /// Автоматически подгружать всякую дополнительную информацию об оригинальных файлах. Особенно актуально для красивой надписи "Оригинал"
    /// </summary>
    public bool UseAutoDefainOriginal
    {
        get { return this.iUseAutoDefainOriginal; }
        set { this.iUseAutoDefainOriginal = value; }
    }
    private bool iUseAutoDefainOriginal;

    /// <summary>
    /// Всегда использовать плагины для определения файлов (вместо операционки)
    /// </summary>
    public bool UsePluginForDescriptionAlways
    {
        get { return this.iUsePluginForDescriptionAlways; }
        set { this.iUsePluginForDescriptionAlways = value; }
    }
    /// <summary>
    /// Load always sets this to true, ignoring the stored value.
    /// </summary>
    private bool iUsePluginForDescriptionAlways;

    /// <summary>
    /// проверка на совпадение байтов, а не контрольных сумм (не рекомент по умолчанию)
    /// </summary>
    public bool UseBytePerBiteCompare
    {
        get { return this.iUseBytePerBiteCompare; }
        set { this.iUseBytePerBiteCompare = value; }
    }
    /// <summary>
    /// Like UsePluginForDescriptionAlways, forced to true by Load whatever was saved.
    /// </summary>
    private bool iUseBytePerBiteCompare;

    #endregion

    /// <summary>
    /// Первая ли это загрузка приложения?
    /// </summary>
    public bool IsInit
    {
        get { return this.iIsInit; }
        set { this.iIsInit = value; }
    }
    /// <summary>
    /// Save always writes true here and Load returns the loaded value, which is how the constructor
    /// tells a first run from a later one.
    /// </summary>
    private bool iIsInit;

    /// <summary>
    /// Спрашивать; засижать ли 1-й по типу сравнения файл как оригинальный, если оригинальные файлы не определены
    /// </summary>
    public bool IsConfirmReInitOriginals
    {
        get { return this.iIsConfirmReInitOriginals; }
        set { this.iIsConfirmReInitOriginals = value; }
    }
    private bool iIsConfirmReInitOriginals;


    /// <summary>
    /// первоначальная установка приложения на конкретный язык (по умолчанию английский); 
    /// в последствии измениться на обьект класса language
    /// </summary>
    public string Language
    {
        get { return this.iLanguage; }
        set { this.iLanguage = value; }
    }
    private string iLanguage;

    /// <summary>
    /// Показывать заставку программы при загрузки?
    /// </summary>
    public bool IsShowSplash
    {
        get { return this.iIsShowSplash; }
        set { this.iIsShowSplash = value; }
    }
    private bool iIsShowSplash;

    public enum SizeCurency { bytes, kb, mb, gb, auto }
    public SizeCurency sizeCurency
    {
        get { return this.iSizeCurency; }
        set { this.iSizeCurency = value; }
    }
    /// <summary>
    /// Load falls back to SizeCurency.auto when no value is stored.
    /// </summary>
    private SizeCurency iSizeCurency;


    public int RefreshScreenTime
    {
        get { return this.iRefreshScreenTime; }
        set { this.iRefreshScreenTime = value; }
    }
    /// <summary>
    /// Save writes this value, but Load always resets it to 100.
    /// </summary>
    private int iRefreshScreenTime;

    /// <summary>
    /// Подтверждать выход из программы
    /// </summary>
    public bool IsConfirmShutdown
    {
        get { return _IsConfirmShutdown; }
        // The assignment comes before the event, so handlers see the new value; because Load
        // assigns this property, constructing a Settings raises SettingsChanged once.
        set { _IsConfirmShutdown = value; Settings.SettingsChangedEnable(); }
    }
    #region Нововедения

    /// <summary>
    /// Members are powers of two so they can be combined; for example Name | Size has the value 5,
    /// and Load falls back to Source (2) alone.
    /// </summary>
    [Flags]
    public enum FindCriteria { Name = 1, Source = 2, Size = 4, Tags = 8 }
    public FindCriteria FindCriterias
    {
        get { return this.iFindCriterias; }
        set { this.iFindCriterias = value; }
    }
    private FindCriteria iFindCriterias;

    public bool isDateTimeCreated
    {
        get { return this.iisDateTimeCreated; }
        set { this.iisDateTimeCreated = value; }
    }
    /// <summary>
    /// Each created, modified and accessed filter is a flag plus a start and end date; Load falls
    /// back to false for the flag and DateTime.Now for both dates, and nothing here checks that
    /// start is not after end.
    /// </summary>
    private bool iisDateTimeCreated;

    public DateTime DateCreatedStart
    {
        get { return this.iDateCreatedStart; }
        set { this.iDateCreatedStart = value; }
    }
    private DateTime iDateCreatedStart;

    public DateTime DateCreatedEnd
    {
        get { return this.iDateCreatedEnd; }
        set { this.iDateCreatedEnd = value; }
    }
    private DateTime iDateCreatedEnd;

    public bool isDateTimeModified
    {
        get { return this.iisDateTimeModified; }
        set { this.iisDateTimeModified = value; }
    }
    private bool iisDateTimeModified;

    public DateTime DateModifiedStart
    {
        get { return this.iDateModifiedStart; }
        set { this.iDateModifiedStart = value; }
    }
    private DateTime iDateModifiedStart;

    public DateTime DateModifiedEnd
    {
        get { return this.iDateModifiedEnd; }
        set { this.iDateModifiedEnd = value; }
    }
    private DateTime iDateModifiedEnd;

    public bool isDateTimeAccessed
    {
        get { return this.iisDateTimeAccessed; }
        set { this.iisDateTimeAccessed = value; }
    }
    private bool iisDateTimeAccessed;

    public DateTime DateAccessedStart
    {
        get { return this.iDateAccessedStart; }
        set { this.iDateAccessedStart = value; }
    }
    private DateTime iDateAccessedStart;

    public DateTime DateAccessedEnd
    {
        get { return this.iDateAccessedEnd; }
        set { this.iDateAccessedEnd = value; }
    }
    private DateTime iDateAccessedEnd;

    public bool isSizeFilter
    {
        get { return this.iisSizeFilter; }
        set { this.iisSizeFilter = value; }
    }
    /// <summary>
    /// Size filter settings: Load falls back to disabled, comparer larger, value 0 and unit bytes.
    /// </summary>
    private bool iisSizeFilter;

    public enum SizeComparerEnum { less, equally, larger }
    public SizeComparerEnum SizeComparer
    {
        get { return this.iSizeComparer; }
        set { this.iSizeComparer = value; }
    }
    private SizeComparerEnum iSizeComparer;

    public long SizeFilterValue
    {
        get { return this.iSizeFilterValue; }
        set { this.iSizeFilterValue = value; }
    }
    private long iSizeFilterValue;

    public SizeTypeEnum SizeType
    {
        get { return this.iSizeType; }
        set { this.iSizeType = value; }
    }
    public enum SizeTypeEnum { bytes, kb, mb, gb }
    private SizeTypeEnum iSizeType;

    public bool isHiddenFolders
    {
        get { return this.iisHiddenFolders; }
        set { this.iisHiddenFolders = value; }
    }
    /// <summary>
    /// This flag and the three hidden or system flags around it fall back to true in Load.
    /// </summary>
    private bool iisHiddenFolders;


    public bool isSystemFolders
    {
        get { return this.iisSystemFolders; }
        set { this.iisSystemFolders = value; }
    }
    private bool iisSystemFolders;

    public bool isHiddenFiles
    {
        get { return this.iisHiddenFiles; }
        set { this.iisHiddenFiles = value; }
    }
    private bool iisHiddenFiles;

    public bool isSystemFiles
    {
        get { return this.iisSystemFiles; }
        set { this.iisSystemFiles = value; }
    }
    private bool iisSystemFiles;

    public bool isUseExcludedFolders
    {
        get { return this.iisUseExcludedFolders; }
        set { this.iisUseExcludedFolders = value; }
    }
    private bool iisUseExcludedFolders;

    public List<string> ExcludedFolders
    {
        get { return this.iExcludedFolders; }
        set { this.iExcludedFolders = value; }
    }
    /// <summary>
    /// Filled by Load from the stored ';'-separated text; Load appends to the existing list instead
    /// of replacing it.
    /// </summary>
    private List<string> iExcludedFolders;
    #endregion

    #region ОСНОВНЫЕ ПОДПРОГРАММЫ

    /// <summary>
    /// Сохранить файл конфигурации программы
    /// </summary>
    public void Save()
    {
        // Every value goes to the same "Settings" section under a key equal to the property name,
        // and Load reads each of them back with the same key.
        RegisterHelper.Save("Settings", "IsConfirmShutdown", IsConfirmShutdown);
        RegisterHelper.Save("Settings", "IsShowSplash", IsShowSplash);
        RegisterHelper.Save("Settings", "RefreshScreenTime", RefreshScreenTime);
        RegisterHelper.Save("Settings", "sizeCurency", sizeCurency);
        RegisterHelper.Save("Settings", "IsConfirmSearchBreak", IsConfirmSearchBreak);
        RegisterHelper.Save("Settings", "UsePluginForDescriptionAlways", UsePluginForDescriptionAlways);
        RegisterHelper.Save("Settings", "UseBytePerBiteCompare", UseBytePerBiteCompare);
        RegisterHelper.Save("Settings", "IsAutoRenameFiles", IsAutoRenameFiles);
        RegisterHelper.Save("Settings", "IsPhisicalDeleteFile", IsPhisicalDeleteFile);
        RegisterHelper.Save("Settings", "IsDeleteEmptyFolder", IsDeleteEmptyFolder);
        RegisterHelper.Save("Settings", "IsShowCheckHelper", IsShowCheckHelper);
        RegisterHelper.Save("Settings", "IsConfirmAction", IsConfirmAction);
        RegisterHelper.Save("Settings", "FindCriterias", FindCriterias);
        RegisterHelper.Save("Settings", "isDateTimeCreated", isDateTimeCreated);
        RegisterHelper.Save("Settings", "DateCreatedStart", DateCreatedStart);
        RegisterHelper.Save("Settings", "DateCreatedEnd", DateCreatedEnd);
        RegisterHelper.Save("Settings", "isDateTimeModified", isDateTimeModified);
        RegisterHelper.Save("Settings", "DateModifiedStart", DateModifiedStart);
        RegisterHelper.Save("Settings", "DateModifiedEnd", DateModifiedEnd);
        RegisterHelper.Save("Settings", "isDateTimeAccessed", isDateTimeAccessed);
        RegisterHelper.Save("Settings", "DateAccessedStart", DateAccessedStart);
        RegisterHelper.Save("Settings", "DateAccessedEnd", DateAccessedEnd);
        RegisterHelper.Save("Settings", "isSizeFilter", isSizeFilter);
        RegisterHelper.Save("Settings", "SizeComparer", SizeComparer);
        RegisterHelper.Save("Settings", "SizeFilterValue", SizeFilterValue);
        RegisterHelper.Save("Settings", "SizeType", SizeType);
        RegisterHelper.Save("Settings", "isHiddenFolders", isHiddenFolders);
        RegisterHelper.Save("Settings", "isSystemFolders", isSystemFolders);
        RegisterHelper.Save("Settings", "isHiddenFiles", isHiddenFiles);
        RegisterHelper.Save("Settings", "isSystemFiles", isSystemFiles);
        RegisterHelper.Save("Settings", "IsAutoUncheckFiles", IsAutoUncheckFiles);
        RegisterHelper.Save("Settings", "Language", Language);
        // Joins the folders with ';' and no trailing separator, so ["C:\A", "C:\B"] becomes
        // "C:\A;C:\B" and an empty list becomes an empty string. A path that contains ';' comes
        // back from Load as two entries.
        string ExcludedFoldersText = string.Empty;
        foreach (string s in this.ExcludedFolders)
        {
            // Adds the separator only after the first entry has been written.
            if (ExcludedFoldersText.Length > 0) ExcludedFoldersText += ";";
            ExcludedFoldersText += s;
        }
        RegisterHelper.Save("Settings", "ExcludedFolders", ExcludedFoldersText);
        RegisterHelper.Save("Settings", "isUseExcludedFolders", isUseExcludedFolders);
        RegisterHelper.Save("Settings", "UseAutoDefainOriginal", UseAutoDefainOriginal);
        RegisterHelper.Save("Settings", "IsConfirmReInitOriginals", IsConfirmReInitOriginals);

        
        string WhichCopyItemsText = string.Empty;
        // Each item becomes "flag:name"; for example, an enabled "name" and a disabled "filepath"
        // give "1:name;0:filepath".
        foreach (WhichCopyItem s in this.WhichCopyItems)
        {
            if (WhichCopyItemsText.Length > 0) WhichCopyItemsText += ";";
            WhichCopyItemsText += string.Format("{0}:{1}",s.IsEnable?1:0, s.Name);
        }
        RegisterHelper.Save("Settings", "WhichCopyItems", WhichCopyItemsText);
        RegisterHelper.Save("Settings", "IsShortFilePath", IsShortFilePath);
        RegisterHelper.Save("Settings", "IsShortFileName", IsShortFileName);
        RegisterHelper.Save("Settings", "FullPathContains", FullPathContains);
        RegisterHelper.Save("Settings", "FullPathNotContains", FullPathNotContains);
        RegisterHelper.Save("Settings", "DateModifyOrCreate", DateModifyOrCreate);
        // Written last as a literal true, so any later Load returns true and the constructor will
        // not call Save again.
        RegisterHelper.Save("Settings", "IsInit", true);
        
    }

    /// <summary>
    /// Загрузить файл конфигурации программы
    /// </summary>
    /// <returns></returns>
    public bool Load()
    {
        // The initial false is replaced by the loaded IsInit before the method returns.
        bool result = false;

        // Convert.ToBoolean accepts a bool, a nonzero or zero number, or the strings "True" and
        // "False", so the stored form must be one of those.
        IsConfirmShutdown = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsConfirmShutdown", true));
        IsShowSplash = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsShowSplash", true));
        // Fixed value; the stored RefreshScreenTime is not read.
        RefreshScreenTime = 100;
        // The loaded object is turned into text and parsed by name, so a stored value that names
        // no SizeCurency member makes Enum.Parse throw.
        sizeCurency = (SizeCurency)Enum.Parse(typeof(SizeCurency), (RegisterHelper.Load("Settings", "sizeCurency", SizeCurency.auto)).ToString());
        IsConfirmSearchBreak = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsConfirmSearchBreak", true));
        // Forced on regardless of what Save stored, as is UseBytePerBiteCompare on the next line.
        UsePluginForDescriptionAlways = true;
        UseBytePerBiteCompare = true;
        /*
         если автоматическое переименование файлов - жесткая настройка - необходимо выполнить регистрацию!!!
         */
        IsAutoRenameFiles = false;
        // Load falls back to false when no value is stored, unlike most of the other flags, which
        // fall back to true.
        IsPhisicalDeleteFile = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsPhisicalDeleteFile", false));
        IsDeleteEmptyFolder = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsDeleteEmptyFolder", true));
        IsShowCheckHelper = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsShowCheckHelper", true));
        IsConfirmAction = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsConfirmAction", true));

        // Enum.Parse accepts a comma-separated list of names such as "Name, Size" as well as a
        // numeric string such as "5", so combined flags read back in either form.
        FindCriterias = (FindCriteria)Enum.Parse(typeof(FindCriteria), (RegisterHelper.Load("Settings", "FindCriterias", FindCriteria.Source)).ToString());
        isDateTimeCreated = Convert.ToBoolean(RegisterHelper.Load("Settings", "isDateTimeCreated", false));
        // The fallback DateTime.Now is evaluated on every load, so an unsaved range starts and
        // ends at the moment of loading.
        DateCreatedStart = Convert.ToDateTime(RegisterHelper.Load("Settings", "DateCreatedStart", DateTime.Now));
        DateCreatedEnd = Convert.ToDateTime(RegisterHelper.Load("Settings", "DateCreatedEnd", DateTime.Now));
        isDateTimeModified = Convert.ToBoolean(RegisterHelper.Load("Settings", "isDateTimeModified", false));
        DateModifiedStart = Convert.ToDateTime(RegisterHelper.Load("Settings", "DateModifiedStart", DateTime.Now));
        DateModifiedEnd = Convert.ToDateTime(RegisterHelper.Load("Settings", "DateModifiedEnd", DateTime.Now));
        isDateTimeAccessed = Convert.ToBoolean(RegisterHelper.Load("Settings", "isDateTimeAccessed", false));
        DateAccessedStart = Convert.ToDateTime(RegisterHelper.Load("Settings", "DateAccessedStart", DateTime.Now));
        DateAccessedEnd = Convert.ToDateTime(RegisterHelper.Load("Settings", "DateAccessedEnd", DateTime.Now));
        isSizeFilter = Convert.ToBoolean(RegisterHelper.Load("Settings", "isSizeFilter", false));
        SizeComparer = (SizeComparerEnum)Enum.Parse(typeof(SizeComparerEnum), (RegisterHelper.Load("Settings", "SizeComparer", SizeComparerEnum.larger)).ToString());
        // The fallback is the int 0; Convert.ToInt64 widens it or converts whatever the store
        // returns.
        SizeFilterValue = Convert.ToInt64(RegisterHelper.Load("Settings", "SizeFilterValue", 0));
        SizeType = (SizeTypeEnum)Enum.Parse(typeof(SizeTypeEnum), (RegisterHelper.Load("Settings", "SizeType", SizeTypeEnum.bytes)).ToString());
        isHiddenFolders = Convert.ToBoolean(RegisterHelper.Load("Settings", "isHiddenFolders", true));
        isSystemFolders = Convert.ToBoolean(RegisterHelper.Load("Settings", "isSystemFolders", true));
        isHiddenFiles = Convert.ToBoolean(RegisterHelper.Load("Settings", "isHiddenFiles", true));
        isSystemFiles = Convert.ToBoolean(RegisterHelper.Load("Settings", "isSystemFiles", true));
        IsAutoUncheckFiles = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsAutoUncheckFiles", true));
        // The fallback constant depends on IsJapanVersion, so that flag must be set before
        // Settings is constructed to take effect here.
        if(IsJapanVersion) Language = Convert.ToString(RegisterHelper.Load("Settings", "Language", defFRONTLINE)); else Language = Convert.ToString(RegisterHelper.Load("Settings", "Language", defENGLISH));



        string excludeText = string.Empty;
        string s;
        // Builds the fallback text from the folders returned by ExcludedFoldersClass.GetSystem,
        // joined with ';'; this text is used only when no stored value exists.
        foreach (string d in (new ExcludedFoldersClass()).GetSystem())
        {
            s = d;
            if (excludeText.Length > 0) excludeText += ";";
            excludeText += s;
        }
        // Splits on ';'; a stored "C:\A;;C:\B" yields three pieces, one of them empty.
        string[] excludeloads = RegisterHelper.Load("Settings", "ExcludedFolders", excludeText).ToString().Split(";".ToCharArray());
        foreach (string e in excludeloads)
        {
            s = e;
            // Skips empty pieces, so doubled or trailing separators and an empty stored string add
            // no folders.
            if (s.Length > 0)
            {
                ExcludedFolders.Add(s);
            }
        }


        isUseExcludedFolders = Convert.ToBoolean(RegisterHelper.Load("Settings", "isUseExcludedFolders", true));
        UseAutoDefainOriginal = Convert.ToBoolean(RegisterHelper.Load("Settings", "UseAutoDefainOriginal", true));
        IsConfirmReInitOriginals = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsConfirmReInitOriginals", true));
        // The fallback gives five enabled items, in the order name, filename, filepath,
        // notcontains and original.
        string WhichCopyItemsText = (RegisterHelper.Load("Settings", "WhichCopyItems", "1:name;1:filename;1:filepath;1:notcontains;1:original")).ToString();
        
        string[] items = WhichCopyItemsText.Split(";".ToCharArray());
        foreach(string item in items)
        {
            s = item;
            // Needs at least the flag, the colon and one character of name; an item such as "1:"
            // is skipped.
            if (s.Length > 2)
            { 
                // Items without a colon in the second position are ignored rather than rejected
                // with an error.
                if (s[1] == ':')
                {
                    // Only '1' enables an item, so "0:original" and "x:original" both give a
                    // disabled item named "original".
                    WhichCopyItem i = new WhichCopyItem(s.Remove(0,2), s[0]=='1'? true: false);
                    WhichCopyItems.Add(i);
                }
            }
        }

        IsShortFilePath = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsShortFilePath", true));
        IsShortFileName = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsShortFileName", false));
        FullPathContains = Convert.ToString(RegisterHelper.Load("Settings", "FullPathContains", "Image;Photo;Document;Video;Music"));
        FullPathNotContains = Convert.ToString(RegisterHelper.Load("Settings", "FullPathNotContains", "%@#$^{}"));
        DateModifyOrCreate = (DateModifyCreate)Enum.Parse(typeof(DateModifyCreate), (RegisterHelper.Load("Settings", "DateModifyOrCreate", DateModifyCreate.modifymore)).ToString());
        // The fallback false marks a first run, and that value becomes the return value of Load.
        IsInit = Convert.ToBoolean(RegisterHelper.Load("Settings", "IsInit", false));

        // Loaded when the settings were saved before; else the constructor's check calls Save,
        // which writes the fallback values to the registry.
        result = IsInit;
        // The return value reflects only IsInit; failures inside Convert or Enum.Parse throw
        // instead of returning false.
        return result;    
    }

    #endregion
}
