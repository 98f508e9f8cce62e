/*
 * Drives the new-task wizard through the step index held in wizardNewTask.myStep, which both this
 * class and the wizard form read. stepBackNext moves that index and, on certain forward moves,
 * copies what the user entered into the form's task before showing the page. On entering step 2 it
 * builds the source list from the explorer tree's check states. On entering step 3 it builds the
 * destination from the local or FTP fields. After each move, title_wizard_change updates the side
 * image, caption, hint text and buttons for the new index.
 */
using System.Collections.Generic;
using System.IO;
using NORREMEX.ExtraBackup.Common.Translator;
using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface
{
    public class wStep
    {
        /// <summary>
        /// Accumulator for createListSource and its recursive helper; it is cleared at the start of
        /// each createListSource call so earlier results never leak into a new list.
        /// </summary>
        private string temp = "";

        /// <summary>
        /// Maps step 0–4 to its image, caption, hint and button state; any other value leaves the
        /// form as it was.
        /// </summary>
        public void title_wizard_change(int _step)
        {
            switch (_step)
            {
                case 0://First Step
                    wizardNewTask.frmNewTask.picture.Image = Properties.Resources.extb_splash_left_1;
                    wizardNewTask.frmNewTask.captionstr.Text = Constant.Wizard_Step1of5;
                    wizardNewTask.frmNewTask.botstr.Text = Constant.Wizard_StepBCN;
                    // Back is switched only here (off) and at step 1 (on); later steps keep
                    // whatever state step 1 set.
                    wizardNewTask.frmNewTask.btnBack.Enabled = false;
                    break;
                case 1:// Second Step
                    wizardNewTask.frmNewTask.picture.Image = Properties.Resources.extb_splash_left_2;
                    wizardNewTask.frmNewTask.captionstr.Text = Constant.Wizard_Step2of5;
                    wizardNewTask.frmNewTask.botstr.Text = Constant.Wizard_StepBCN;
                    wizardNewTask.frmNewTask.btnBack.Enabled = true;
                    break;
                case 2:// Third Step
                    wizardNewTask.frmNewTask.picture.Image = Properties.Resources.extb_splash_left_4;
                    wizardNewTask.frmNewTask.captionstr.Text = Constant.Wizard_Step3of5;
                    wizardNewTask.frmNewTask.botstr.Text = Constant.Wizard_StepBCN;
                    break;
                case 3://  Fourth Step
                    wizardNewTask.frmNewTask.picture.Image = Properties.Resources.extb_splash_left_5;
                    wizardNewTask.frmNewTask.captionstr.Text = Constant.Wizard_Step4of5;
                    wizardNewTask.frmNewTask.botstr.Text = Constant.Wizard_StepBCN;
                    // Restores the "Next" label, which step 4 replaced with "Finish", when the
                    // user goes back from step 4 to step 3.
                    wizardNewTask.frmNewTask.btnNext.Text = Constant.Wizard_btnNext;
                    break;
                case 4://  Fifth Step
                    wizardNewTask.frmNewTask.picture.Image = Properties.Resources.extb_splash_left_3;
                    wizardNewTask.frmNewTask.captionstr.Text = Constant.Wizard_Step5of5;
                    wizardNewTask.frmNewTask.botstr.Text = Constant.Wizard_StepBCF;
                    wizardNewTask.frmNewTask.btnNext.Text = Constant.Wizard_btnFinish;
                    break;
                default://default setting
                    break;
            }
        }

        /// <summary>
        /// Clamps a negative index to 0, but not an index past the last page, before showing the
        /// page and header.
        /// </summary>
        public void stepInit()
        {
            if (wizardNewTask.myStep < 0)
            {
                wizardNewTask.myStep = 0;
            }
            wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
            title_wizard_change(wizardNewTask.myStep);
        }

        /// <summary>
        /// Depth-first walk: a checked node adds its Tag path once and its children are not
        /// visited, because the whole subtree is chosen; an indeterminate node is descended into;
        /// unchecked nodes are skipped.
        /// </summary>
        private void createSubListSource(MyNode root)
        {
            foreach (MyNode n in root.Nodes)
            {
                if (n.CheckState == CheckState.Checked)
                {
                    temp += ((string)n.Tag + ";");
                }
                else if (n.CheckState == CheckState.Indeterminate)
                {
                    createSubListSource(n);
                }
            }
        }

        /// <summary>
        /// Visits the tree's top-level nodes, whose Tag holds a MyNode whose own Tag is a path
        /// string, and joins the chosen paths with ';'. For example, if A is checked and B is
        /// indeterminate with only B\X checked, the result is "A;B\X"; if nothing is checked, the
        /// result is "".
        /// </summary>
        private string createListSource()
        {
            temp = "";
            MyNode n;
            foreach (_explorer.Tree.TreeNodeAdv ne in wizardNewTask.frmNewTask.treeExplorer.Root.Children)
            {
                n = ((MyNode)ne.Tag);
                if (n.CheckState == CheckState.Checked)
                {
                    temp += ((string)n.Tag + ";");
                }
                else if (n.CheckState == CheckState.Indeterminate)
                {
                    createSubListSource(n);
                }
            }
            // Drops the separator left after the last path.
            if ((temp.Length > 0) && (temp[temp.Length - 1] == ';'))
                temp = temp.Remove(temp.Length - 1);
            return temp;
        }

        // Previous / Next
        public void stepBackNext(bool BackNext)
        {
            NORREMEX.ExtraBackup.Common.Task t = wizardNewTask.frmNewTask.Mytask;
            // true means Next (index + 1) and false means Back (index - 1).
            if (BackNext) 
                wizardNewTask.myStep++;
            else 
                wizardNewTask.myStep--;

            // Keeps Back on step 0 from producing -1; there is no upper bound here.
            if (wizardNewTask.myStep < 0) wizardNewTask.myStep = 0;

            /**
             * From first step to second one
             * */
            if (BackNext && wizardNewTask.myStep == 1)
            {
                t.Enabled = true;
                wizardNewTask.frmNewTask.generalPage.SetTaskParameters(t);
                wizardNewTask.frmNewTask.btnNext.Enabled = false;
                wizardNewTask.frmNewTask.Mytask.TaskSourceList = "";
                wizardNewTask.exp.CreateTree(wizardNewTask.frmNewTask.treeExplorer, wizardNewTask.frmNewTask.Mytask, wizardNewTask.frmNewTask, wizardNewTask.frmNewTask.Mytask.Filters);
                wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
                title_wizard_change(wizardNewTask.myStep);
            }
            else
            {
                // Returning to step 0 re-enables Next, which entering step 1 had disabled.
                if(!BackNext && wizardNewTask.myStep==0)
                {
                    wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
                    title_wizard_change(wizardNewTask.myStep);
                    wizardNewTask.frmNewTask.btnNext.Enabled = true;
                }
                else if (BackNext && wizardNewTask.myStep == 2)
                {
                    // The source list is taken from the check states at the moment of leaving step
                    // 1, so it always reflects the tree as last seen.
                    t.TaskSourceList = createListSource();
                    wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
                    title_wizard_change(wizardNewTask.myStep);
                    wizardNewTask.frmNewTask.nextButtonActivated();
                }
                else if (!BackNext && wizardNewTask.myStep == 1)
                {
                    wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
                    title_wizard_change(wizardNewTask.myStep);
                    wizardNewTask.frmNewTask.btnNext.Enabled = true;
                }
                else if (BackNext && wizardNewTask.myStep == 3)
                {
                    // Index 0 is local, 1 is FTP, and anything else, including -1 for no
                    // selection, is treated as local.
                    switch (wizardNewTask.frmNewTask.DestBox.SelectedIndex)
                        {
                            case 0:// case that selected type is local
                                t.Task_destination = NORREMEX.ExtraBackup.Common.Task.DestinationVariant.Local;
                                t.Task_destinationLocalPath = wizardNewTask.frmNewTask.textBoxDest.Text;
                                // Appends one separator to a non-empty path that lacks it, for
                                // example "D:\Backup" becomes "D:\Backup\". An empty path stays
                                // empty.
                                if ((t.Task_destinationLocalPath.Length > 0) && (t.Task_destinationLocalPath[t.Task_destinationLocalPath.Length - 1] != Path.DirectorySeparatorChar))
                                    t.Task_destinationLocalPath += Path.DirectorySeparatorChar;
                                break;
                            case 1:// case that selected type is remote
                                t.Task_destination = NORREMEX.ExtraBackup.Common.Task.DestinationVariant.FTP;
                                t.Task_destinationFTPAddr = wizardNewTask.frmNewTask.DestFtpAddrText.Text;
                                t.Task_destinationFTPPath = wizardNewTask.frmNewTask.DestFtpFolderText.Text;
                                t.Task_destinationFTPPort = (int)wizardNewTask.frmNewTask.DestFtpPortValue.Value;
                                t.Task_destinationFTPLogin = wizardNewTask.frmNewTask.DestFtpLogin.Text;
                                t.Task_destinationFTPPass = wizardNewTask.frmNewTask.DestFtpPassword.Text;
                                t.Task_destinationFTPPassive = wizardNewTask.frmNewTask.checkPassive.Checked;
                                break;
                            default:// case that selected nothing
                                t.Task_destination = NORREMEX.ExtraBackup.Common.Task.DestinationVariant.Local;
                                t.Task_destinationLocalPath = wizardNewTask.frmNewTask.textBoxDest.Text;
                                if ((t.Task_destinationLocalPath.Length > 0) && (t.Task_destinationLocalPath[t.Task_destinationLocalPath.Length - 1] != Path.DirectorySeparatorChar))
                                    t.Task_destinationLocalPath += Path.DirectorySeparatorChar;
                                break;
                        }


                    wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
                    title_wizard_change(wizardNewTask.myStep);
                    wizardNewTask.frmNewTask.btnNext.Enabled = true;
                    
                    

                    // The scheduler page gets the task before its triggers are shown.
                    wizardNewTask.frmNewTask.shedulerPage.task = wizardNewTask.frmNewTask.Mytask;
                    wizardNewTask.frmNewTask.shedulerPage.MSSchedulerShowTriggers();
                }
                else if (!BackNext && wizardNewTask.myStep == 2)
                {
                    // Coming back from step 3 re-enables Next at step 2.
                    wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
                    title_wizard_change(wizardNewTask.myStep);
                    wizardNewTask.frmNewTask.btnNext.Enabled = true;
                }
                else
                {
                    // Other moves, such as forward to step 4 or back to step 3, only change the
                    // page and header. Beyond step 4, title_wizard_change leaves the header
                    // unchanged.
                    wizardNewTask.frmNewTask.wizard.ViewPage = wizardNewTask.myStep;
                    title_wizard_change(wizardNewTask.myStep);
                }
            }
        }
    }
}
