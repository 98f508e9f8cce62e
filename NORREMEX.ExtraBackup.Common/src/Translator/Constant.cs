/*
 * Holds every English text of the service and the interface as public static string fields; since
 * they are not readonly, they can be reassigned at run time. Texts with {0} or {1} are composite
 * format strings for string.Format, and callers must pass at least as many arguments as the
 * highest placeholder needs, or string.Format throws. Gethtml uses the registration-status and
 * task-count texts.
 */
namespace NORREMEX.ExtraBackup.Common.Translator
{
    /// <summary>
    /// The texts of the backup service and its interface, in English.
    /// </summary>
    public static class Constant
    {
        // Service
        public static string Connection_Established = "Connection established.";
        /// <summary>
        /// The service texts below mix plain messages with format strings that hold a name, a count
        /// or a percentage.
        /// </summary>
        public static string Connection_Try_Establish = "Connecting to the FTP server...";
        public static string Error_Backup_Not_Found = "The backup {0} was not found.";
        public static string Error_Connection = "Could not connect to the FTP server.";
        /// <summary>
        /// Two arguments: the target and the attempts left; ("host", 2) gives "Could not connect to
        /// host; 2 attempts left."
        /// </summary>
        public static string Error_Connection_Retry = "Could not connect to {0}; {1} attempts left.";
        /// <summary>
        /// One argument, the attempts left; the upload text below takes the same.
        /// </summary>
        public static string Error_Download_Retry = "Download failed; {0} attempts left.";
        public static string Error_File_Locked = "The file is in use by another process.";
        public static string Error_Upload = "Transfer of {0} failed.";
        public static string Error_Upload_Retry = "Upload failed; {0} attempts left.";
        public static string Error_WrongLoginPassword = "The FTP server refused the login or password.";
        public static string Removable_Disk_Not_Found = "The removable disk was not found.";
        /// <summary>
        /// {0} takes whatever names the missing backup.
        /// </summary>
        public static string Task_BI_File_Not_Found = "Backup check: a backup is missing ({0}).";
        /// <summary>
        /// Two numbers: (2, 5) gives "Backup 2 of 5 downloaded."; Task_Copy_Downloading takes the
        /// same pair.
        /// </summary>
        public static string Task_Copy_Download_Complete = "Backup {0} of {1} downloaded.";
        public static string Task_Copy_Downloading = "Downloading backup {0} of {1}...";
        /// <summary>
        /// {0} is a number and the % after it is literal text: 40 gives "Downloading: 40%". The
        /// upload progress text works the same way.
        /// </summary>
        public static string Task_Copy_Downloading_Progress = "Downloading: {0}%";
        public static string Task_Copy_Upload_Complete = "Upload complete.";
        public static string Task_Copy_Uploading = "Uploading the backup...";
        public static string Task_Copy_Uploading_Progress = "Uploading: {0}%";
        /// <summary>
        /// Shares the "{0} of {1}" pair with the download texts; (1, 3) gives "Restoring backup 1
        /// of 3...".
        /// </summary>
        public static string Task_Unzipping = "Restoring backup {0} of {1}...";
        public static string Task_Unzipping_Complete = "Backup {0} of {1} restored.";

        // Interface
        public static string User_Interface_Started = "User interface started.";
        /// <summary>
        /// {0} takes the text of the service's failure.
        /// </summary>
        public static string Error_Service = "The backup service did not answer: {0}";
        public static string DestPanel1 = "FTP server";
        public static string DestPanel2 = "Local or network folder";
        public static string DestPanel3 = "Removable drive";
        /// <summary>
        /// {0} is filled into the window caption.
        /// </summary>
        public static string EditTask_Caption = "Task properties: {0}";
        public static string EditTask_Error = "Please check the destination settings.";
        public static string EditTask_ErrorEncCaption = "Encryption";
        public static string FiltersColumn1 = "Filter";
        public static string Sign_Caption = "Registration";
        public static string Sign_Paste = "Paste";
        public static string Sign_RegInv = "The registration code is not valid.";
        public static string Sign_RegOK = "Thank you for registering.";
        public static string SourceColumn1 = "Name";
        public static string SourceColumn2 = "Size";
        public static string TaskConfirmPass = "The passwords do not match.";
        /// <summary>
        /// These two list local first and FTP second, the order of DestinationVariant's LocalPath =
        /// 0 and FTPPath = 1; DestPanel1 to 3 list FTP first.
        /// </summary>
        public static string TaskDestenation1 = "Local or network folder";
        public static string TaskDestenation2 = "FTP server";
        /// <summary>
        /// Gethtml.GetTask fills {0} with the task's filter count: 3 gives "Filters: 3".
        /// </summary>
        public static string TaskFilters = "Filters: {0}";
        /// <summary>
        /// The five wizard step titles; StepBCF and StepBCN are the hints for the last step and the
        /// others.
        /// </summary>
        public static string Wizard_Step1of5 = "Step 1 of 5: name the task";
        public static string Wizard_Step2of5 = "Step 2 of 5: choose what to back up";
        public static string Wizard_Step3of5 = "Step 3 of 5: choose where to back up";
        public static string Wizard_Step4of5 = "Step 4 of 5: schedule the task";
        public static string Wizard_Step5of5 = "Step 5 of 5: protect the backup with a password";
        public static string Wizard_StepBCF = "Click Finish to create the task.";
        public static string Wizard_StepBCN = "Click Next to continue.";
        public static string Wizard_btnFinish = "Finish";
        public static string Wizard_btnNext = "Next >";
        /// <summary>
        /// The three task log lines each take one argument in {0}.
        /// </summary>
        public static string frmMain_LogTaskChange = "Task {0} changed.";
        public static string frmMain_LogTaskCreate = "Task {0} created.";
        public static string frmMain_LogTaskDelete = "Task {0} deleted.";
        public static string frmMain_Menu_AllTask = "All tasks";
        public static string frmMain_Menu_Welcome = "Welcome";
        public static string frmMain_MessageClose = "Close Extra Backup?";
        public static string frmMain_MessageCloseCaption = "Close";
        public static string frmMain_MessageConfirm = "Confirm";
        public static string frmMain_MessageDeleteGroup = "Delete all tasks of this group?";
        public static string frmMain_MessageDeleteTask = "Delete this task?";
        public static string frmMain_MessageRestore = "Restore";
        public static string frmMain_MessageTaskProc = "The task is running. Stop it before restoring?";
        /// <summary>
        /// Gethtml.GetWelcome fills {0} with Settings.RName when Settings.DemoN is 0.
        /// </summary>
        public static string frmMain_RegStatus_Ok = " - registered to {0}";
        /// <summary>
        /// Used when DemoN is 1, with {0} taken from KeyVerify.DemoNDay; any other DemoN gives
        /// TrialEnd.
        /// </summary>
        public static string frmMain_RegStatus_Trial = "- trial, {0} days left";
        public static string frmMain_RegStatus_TrialEnd = "- the trial has ended";
        public static string frmMain_StatusBar_Copy = "Copying";
        public static string frmMain_StatusBar_GeneratingFilelist = "Generating the file list";
        /// <summary>
        /// {0} is a count; TotalTask below is filled by Gethtml with task counts.
        /// </summary>
        public static string frmMain_StatusBar_RunTask = "Running and queued: {0}";
        public static string frmMain_StatusBar_Status = "Status: {0}";
        public static string frmMain_StatusBar_TotalTask = "Tasks: {0}";
        public static string frmMain_StatusBar_Unzipping = "Unzipping";
        public static string frmMain_StatusBar_Zipping = "Zipping";
        public static string frmMain_LogMenu_SaveAs = "Save as...";
        public static string frmMain_LogMenu_SelectAll = "Select all";
        public static string frmMain_LogMenu_Copy = "Copy";
        public static string frmMain_LogMenu_ClearAll = "Clear all";
    }
}
