/*
 * Represents one file found by an analysis, holding its metadata, a per-plugin result map and its
 * checked and deleted state. The checkState and status setters adjust running counts and sizes on
 * both the file's group and its owning AnalizeResult incrementally, step by step. Marking a file
 * Deleted moves its size out of the checked and doubles totals into the deleted totals. It then
 * recomputes the group's tri-state check box and passes the file to OriginalDetector.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DfrLibrary
{
    public class FileNode : BaseNode
    {
        AnalizeResult owner;
        GroupNode groupnode;
        Dictionary<IPlugin, ResultFileInfo> pluginresults;
        DateTime lastmodifieddate;
        string directory;
        DateTime createddate;
        int heightvalue;
        string md5hash;
        string ext;
        string previewtext;
        Image previewimage;

        string fullname = "";
        CheckState checkstate = CheckState.Unchecked;

        /// <summary>
        /// Starts with an empty hash string and an empty plugin result map, so callers can add
        /// results straight away.
        /// </summary>
        public FileNode(AnalizeResult analizeresult)
        {
            analizeResult = analizeresult;
            MD5HASH = String.Empty;
            results = new Dictionary<IPlugin, ResultFileInfo>();
        }
        public AnalizeResult analizeResult
        {
            get { return owner; }
            set { owner = value; }
        }
        public String fullName
        {
            get { return fullname; }
            // path has a private setter and is set only here, always to the directory part of the
            // new name; for C:\a\b.txt it becomes C:\a.
            set { fullname = value; path = System.IO.Path.GetDirectoryName(fullname); }
        }
        public GroupNode group
        {
            get { return groupnode; }
            set { groupnode = value; }
        }
        public Dictionary<IPlugin, ResultFileInfo> results
        {
            get { return pluginresults; }
            set { pluginresults = value; }
        }
        public DateTime lastmodified
        {
            get { return lastmodifieddate; }
            set { lastmodifieddate = value; }
        }
        public String path
        {
            get { return directory; }
            private set { directory = value; }
        }
        public DateTime created
        {
            get { return createddate; }
            set { createddate = value; }
        }
        public int height
        {
            get { return heightvalue; }
            set { heightvalue = value; }
        }
        public String MD5HASH
        {
            get { return md5hash; }
            set { md5hash = value; }
        }
        public String extension
        {
            get { return ext; }
            set { ext = value; }
        }
        public String preview
        {
            get { return previewtext; }
            set { previewtext = value; }
        }
        public Image previewImage
        {
            get { return previewimage; }
            set { previewimage = value; }
        }
        public override CheckState checkState
        {
            get { return checkstate; }
            set
            {
                CheckState oldstate = checkstate;
                // A deleted file is forced unchecked and returns before the totals code, since the
                // status setter deals with its totals when it is deleted.
                if (status == StatusNode.Deleted)
                {
                    checkstate = CheckState.Unchecked;
                    return;
                }
                checkstate = value;

                // Totals change only on a real transition, so setting the same state twice never
                // counts the file twice. Without a group nothing is counted, because the else
                // below belongs to the inner if.
                if (checkstate != oldstate)
                {
                    if (group != null) 
                    if (checkstate == CheckState.Checked)
                    {
                        group.CheckedCount++;
                        group.CheckedSize += size;

                        analizeResult.CheckedCount++;
                        analizeResult.CheckedSize += size;
                        
                    }
                    else
                    {
                        group.CheckedCount--;
                        group.CheckedSize -= size;

                        analizeResult.CheckedCount--;
                        analizeResult.CheckedSize -= size;
                    }
                }
            }
        }
        public override StatusNode status
        {
            get
            {
                return base.status;
            }
            set
            {
                base.status = value;

                if (base.status == StatusNode.Deleted)
                {
                    // Writes the field rather than checkState, so the checked totals change only
                    // once, just below, and only for a file that was checked.
                    bool wasChecked = checkstate == CheckState.Checked;
                    checkstate = CheckState.Unchecked;

                    // Deleting assumes the file belongs to a group, which is used here without a
                    // null check.
                    group.DeleteCount++;
                    group.DeletedSize += size;

                    analizeResult.DeletedCount++;
                    analizeResult.DeletedSize += size;

                    if (wasChecked)
                    {
                    group.CheckedCount--;
                    group.CheckedSize -= size;

                    analizeResult.CheckedCount--;
                    analizeResult.CheckedSize -= size;
                    }

                    // DeleteCount has already been incremented. With three files, the first and
                    // second deletions each reduce the doubles totals, but the third makes
                    // DeleteCount equal Files.Count and leaves them unchanged.
                    if (group.DeleteCount < group.Files.Count)
                    {
                         analizeResult.DoublesCount--;
                            analizeResult.DoublesSize -= size;
                        
                    }

                    CheckParrent();
                    // Runs last, after the group's counts and check state have been updated.
                    OriginalDetector.DetectOriginal(this);
                }


            }
        }
        /// <summary>
        /// Derives the group's check box from its counts, leaving deleted files out. No checked
        /// files gives Unchecked, all remaining files checked gives Checked, and anything else
        /// gives Indeterminate. With four files and one deleted, three checked gives Checked and
        /// two gives Indeterminate.
        /// </summary>
        public void CheckParrent()
        {
            if (group != null)
            {
                group.checkState = checkState;
                if (group.CheckedCount == 0)
                    group.checkState = CheckState.Unchecked;
                else
                    if (group.CheckedCount != group.Files.Count - group.DeleteCount)
                    group.checkState = CheckState.Indeterminate;
                else
                    group.checkState = CheckState.Checked;
            }
        }
        
    }

}
