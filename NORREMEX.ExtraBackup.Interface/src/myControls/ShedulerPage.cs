/*
 * A task's schedule is kept in the scheduler under the job name "ExtraBackup_" plus the task ID.
 * Add and Remove each read the whole trigger list, change it, write it back with SetTriggers and
 * then redisplay it, so the list box mirrors the scheduler after each change. task must be set
 * before any of this runs, because Job reads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;
using TaskScheduler;

namespace NORREMEX.ExtraBackup.Interface.myControls
{
    /// <summary>
    /// The task's schedule in the task scheduler: lists its triggers, adds and removes them. The
    /// changes are stored at once.
    /// </summary>
    public class ShedulerPage : UserControl
    {
        public Task task { get; set; }
        public ListBox lstTriggers = new ListBox { Location = new Point(12, 12), Size = new Size(330, 150) };
        public ComboBox cbType = new ComboBox { Location = new Point(12, 175), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
        public DateTimePicker dtStart = new DateTimePicker { Location = new Point(120, 175), Width = 222, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
        public Button btnAdd = new Button { Text = "Add", Location = new Point(350, 173) };
        public Button btnRemove = new Button { Text = "Remove", Location = new Point(350, 12) };

        private string Job { get { return "ExtraBackup_" + task.ID; } }

        public ShedulerPage()
        {
            cbType.Items.AddRange(new object[] { TriggerType.Once, TriggerType.Daily, TriggerType.Weekly });
            // Daily is preselected; index 1 follows the order in which the items are added above.
            cbType.SelectedIndex = 1;
            btnAdd.Click += (s, e) =>
            {
                List<Trigger> triggers = Scheduler.GetTriggers(Job);
                triggers.Add(new Trigger { Type = (TriggerType)cbType.SelectedItem, Start = dtStart.Value });
                Scheduler.SetTriggers(Job, triggers);
                MSSchedulerShowTriggers();
            };
            btnRemove.Click += (s, e) =>
            {
                // Without a selection Remove does nothing. Otherwise the list box index is applied
                // to a freshly read trigger list, which relies on both lists holding the triggers
                // in the order MSSchedulerShowTriggers added them.
                if (lstTriggers.SelectedIndex < 0)
                    return;
                List<Trigger> triggers = Scheduler.GetTriggers(Job);
                triggers.RemoveAt(lstTriggers.SelectedIndex);
                Scheduler.SetTriggers(Job, triggers);
                MSSchedulerShowTriggers();
            };
            Controls.AddRange(new Control[] { lstTriggers, cbType, dtStart, btnAdd, btnRemove });
        }

        public void MSSchedulerShowTriggers()
        {
            lstTriggers.Items.Clear();
            // The Trigger objects themselves are added, so the list box shows whatever their
            // ToString returns.
            foreach (Trigger trigger in Scheduler.GetTriggers(Job))
                lstTriggers.Items.Add(trigger);
        }
    }
}
