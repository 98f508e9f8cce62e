/*
 * Hashes every file under one folder and groups files of equal size and MD5 into GroupNodes that
 * share one AnalizeResult for the totals. It then checks every group and marks the checked nodes
 * Deleted, printing the groups and totals after each step. Only the in-memory nodes change; no
 * file is removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using DfrLibrary;

/// <summary>
/// Short example of DfrLibrary: groups the files of equal content in a folder, checks every
/// duplicate and marks the checked copies Deleted (the files on disk stay).
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        // Exactly one existing folder is required; anything else prints the usage and exits with
        // 1.
        if (args.Length != 1 || !Directory.Exists(args[0]))
        {
            Console.WriteLine("Usage: DfrExample.exe <folder>");
            return 1;
        }
        LogEvent.Log = new LogEvent(AppDomain.CurrentDomain.BaseDirectory);
        new Settings();

        AnalizeResult result = new AnalizeResult();
        // The key joins size and hash, so files group only when both match, and groups of one file
        // are dropped.
        var groups = Directory.GetFiles(args[0], "*", SearchOption.AllDirectories)
            .Select(f => NewNode(result, new FileInfo(f)))
            .GroupBy(n => n.size + ":" + n.MD5HASH)
            .Where(g => g.Count() > 1)
            .Select(g =>
            {
                // The first file goes to the GroupNode constructor and the rest are added after
                // it. Only the rest count as doubles: if Count and Size cover every file, three
                // 100-byte copies add 2 and 200 bytes.
                GroupNode group = new GroupNode(g.First()) { HASH = g.First().MD5HASH };
                foreach (FileNode node in g.Skip(1)) group.AddNode(node);
                result.DoublesCount += group.Count - 1;
                result.DoublesSize += group.Size - g.First().size;
                return group;
            }).ToList();
        Print("Found", groups, result);

        foreach (GroupNode group in groups) group.CheckAll();
        Print("Checked all duplicates", groups, result);

        // The checked nodes are gathered into a list before any status is set.
        foreach (FileNode node in groups.SelectMany(g => g.Files).Where(n => n.checkState == System.Windows.Forms.CheckState.Checked).ToList())
            node.status = StatusNode.Deleted;
        Print("Marked the checked copies Deleted", groups, result);
        return 0;
    }

    static FileNode NewNode(AnalizeResult result, FileInfo info)
    {
        FileNode node = new FileNode(result) { fullName = info.FullName, name = info.Name, size = info.Length, created = info.CreationTime, lastmodified = info.LastWriteTime, extension = info.Extension };
        // The MD5 of the whole file, written as hex pairs joined by dashes. A file that cannot be
        // opened throws and ends the run.
        using (MD5 md5 = MD5.Create())
        using (FileStream stream = info.OpenRead())
            node.MD5HASH = BitConverter.ToString(md5.ComputeHash(stream));
        result.FoundCount++;
        result.FoundSize += node.size;
        return node;
    }

    static void Print(string step, System.Collections.Generic.List<GroupNode> groups, AnalizeResult result)
    {
        Console.WriteLine("== " + step);
        foreach (GroupNode group in groups)
        {
            Console.WriteLine("Group {0} bytes, {1} files, checked {2}, deleted {3}, state {4}", group.Size, group.Count, group.CheckedCount, group.DeleteCount, group.checkState);
            foreach (FileNode node in group.Files)
                Console.WriteLine("  {0} {1} {2}{3}", node.checkState == System.Windows.Forms.CheckState.Checked ? "[x]" : "[ ]", node.status, node.fullName, node == group.original ? " (original)" : "");
        }
        Console.WriteLine("Found {0}/{1} B, doubles {2}/{3} B, checked {4}/{5} B, deleted {6}/{7} B",
            result.FoundCount, result.FoundSize, result.DoublesCount, result.DoublesSize, result.CheckedCount, result.CheckedSize, result.DeletedCount, result.DeletedSize);
    }
}
