/*
 * Renders the main window's information pane as HTML strings set on frmMain.myForm.wbTask.
 * GetWelcome, GetGroup and GetTask each first set frmMain.myForm.VisibleTask: the task for a task
 * page, null otherwise. They then pass a title and a ready body to Show. Show adds the style
 * sheet, which InitHtml builds on first use, guarded by the init flag. Task and group text passes
 * through Encode, so characters such as < and & show as text rather than markup.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>
    /// Builds the pages of the main window's information pane (welcome, a group, a task) and
    /// keeps frmMain.VisibleTask on the task shown.
    /// </summary>
    public class Gethtml
    {
        /// <summary>
        /// Set by InitHtml; Show checks it so the style string is built once.
        /// </summary>
        public bool init;
        private string style;

        public void InitHtml()
        {
            style = "<style>body{font-family:sans-serif;font-size:12px;background:#fff;color:#183251}"
                    + "h1{font-size:18px;color:#3e6c9e}table{border-collapse:collapse}td{padding:2px 8px}</style>";
            init = true;
        }

        /// <summary>
        /// Null becomes "" before HTML-encoding, so missing values render as empty cells.
        /// </summary>
        private static string Encode(object value) { return WebUtility.HtmlEncode(value == null ? "" : value.ToString()); }

        /// <summary>
        /// The codes follow Task.status; 2 and any unknown code show as "Idle".
        /// </summary>
        private static string Status(int status)
        {
            switch (status)
            {
                case 0: return "Backing up";
                case 1: return "Restoring";
                case 3: return "Queued";
                default: return "Idle";
            }
        }

        private void Show(string title, string body)
        {
            if (!init)
                InitHtml();
            // Only the title is encoded here; the body goes in as it is, so callers must encode
            // any text they put in it.
            frmMain.myForm.wbTask.DocumentText = "<html><head>" + style + "</head><body><h1>" + Encode(title) + "</h1>" + body + "</body></html>";
        }

        public void GetWelcome()
        {
            frmMain.myForm.VisibleTask = null;
            // DemoN 0 means registered, 1 trial, and any other value an ended trial.
            string state = Settings.DemoN == 0 ? string.Format(Constant.frmMain_RegStatus_Ok, Settings.RName)
                         : Settings.DemoN == 1 ? string.Format(Constant.frmMain_RegStatus_Trial, KeyVerify.DemoNDay)
                         : Constant.frmMain_RegStatus_TrialEnd;
            Show(Settings.ProgrammName, "<p>" + Encode(state) + "</p><p>"
                 + Encode(string.Format(Constant.frmMain_StatusBar_TotalTask, TaskService.TaskNumInGroup(""))) + "</p>");
        }

        public void GetGroup(string group, bool allTasks)
        {
            frmMain.myForm.VisibleTask = null;
            // With allTasks the group argument is ignored and every task is listed.
            List<Task> tasks = allTasks ? TaskService.GetTasks() : TaskService.GetTasks(group);
            StringBuilder rows = new StringBuilder("<table>");
            foreach (Task task in tasks)
                rows.Append("<tr><td>" + Encode(task.Name) + "</td><td>" + Encode(task.Group) + "</td></tr>");
            // The row builder is turned into a string by the concatenation.
            Show(allTasks ? Constant.frmMain_Menu_AllTask : group, rows + "</table><p>"
                 + Encode(string.Format(Constant.frmMain_StatusBar_TotalTask, tasks.Count)) + "</p>");
        }

        public void GetTask(Task task)
        {
            frmMain.myForm.VisibleTask = task;
            string destination = task.Task_destination == Task.DestinationVariant.FTPPath
                ? "ftp://" + task.Task_destinationFTPAddr + ":" + task.Task_destinationFTPPort + "/" + task.Task_destinationFTPPath
                : task.Task_destination == Task.DestinationVariant.Removable ? task.DR_DestinationFolder : task.Task_destinationLocalPath;
            Show(task.Name, "<table>"
                 + "<tr><td>Status</td><td>" + Status(task.status) + "</td></tr>"
                 + "<tr><td>Group</td><td>" + Encode(task.Group) + "</td></tr>"
                 + "<tr><td>Sources</td><td>" + Encode(task.TaskSourceList).Replace(";", "<br>") + "</td></tr>"
                 + "<tr><td>Destination</td><td>" + Encode(destination) + "</td></tr>"
                 + "<tr><td>Filters</td><td>" + Encode(string.Format(Constant.TaskFilters, task.Filters.Count)) + "</td></tr>"
                 + "<tr><td>Password</td><td>" + (task.TaskCompressPassword == "" ? "No" : "Yes") + "</td></tr>"
                 + "</table>");
        }
    }
}
