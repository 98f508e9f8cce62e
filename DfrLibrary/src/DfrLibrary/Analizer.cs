/*
 * Holds the data model for duplicate-file analysis. AnalizeResult is a set of size and count
 * totals that all start at zero. BaseNode carries a name, size, status and check state. GroupNode
 * gathers FileNode entries around one original file and keeps its own Size equal to the sum of its
 * members' sizes through AddNode, RemoveNode and ClearNodes. Each of GroupNode's check methods
 * first writes checkState on member files and then calls CheckParrent on the original, so that
 * call always sees the states already updated.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DfrLibrary;
namespace DfrLibrary
{
	/// <summary>
	/// Each category pairs a long size with an int count; the constructor sets all ten to zero, the
	/// same values the fields would have by default.
	/// </summary>
	public class AnalizeResult
	{
		private long _doubleSize;
		private int _doublesCount;

		private long _currentSize;
		private int _currentCount;

		private long _foundSize;
		private int _foundCount;

		private long _checkedSize;
		private int _checkedCount;

		private long _deletedSize;
		private int _deletedCount;

		public long DoublesSize { get => _doubleSize; set => _doubleSize = value; }
		public int DoublesCount { get => _doublesCount; set => _doublesCount = value; }

		public long CurrentSize { get => _currentSize; set => _currentSize = value; }
		public int CurrentCount { get => _currentCount; set => _currentCount = value; }

		public long FoundSize { get => _foundSize; set => _foundSize = value; }
		public int FoundCount { get => _foundCount; set => _foundCount = value; }

		public long CheckedSize { get => _checkedSize; set => _checkedSize = value; }
		public int CheckedCount { get => _checkedCount; set => _checkedCount = value; }

		public long DeletedSize { get => _deletedSize; set => _deletedSize = value; }
		public int DeletedCount { get => _deletedCount; set => _deletedCount = value; }

		public AnalizeResult()
		{
			DoublesSize = 0;
			DoublesCount = 0;

			CurrentSize = 0;
			CurrentCount = 0;

			FoundSize = 0;
			FoundCount = 0;

			CheckedSize = 0;
			CheckedCount = 0;

			DeletedSize = 0;
			DeletedCount = 0;
		}
	}

	public class BaseNode
	{
		private string _name;
		private long _size;
		private StatusNode _status;
		private CheckState _checkState;

		public string name { get => _name; set => _name = value; }
		public long size { get => _size; set => _size = value; }
	    public virtual StatusNode status { get => _status; set => _status = value; }
	    public virtual CheckState checkState { get => _checkState; set => _checkState = value; }
	}

	public class GroupNode : BaseNode
	{
		private int _groupNumber;
		private FileNode _original;
		/// <summary>
		/// This _size is separate from the inherited BaseNode size: Size (capital S) is the running
		/// total of member sizes, while the inherited size is left as whatever a caller sets.
		/// </summary>
		private long _size;

		private int _checkedCount;
		private long _checkedSize;

		private int _deleteCount;
		private long _deletedSize;

		private string _HASH;

		private List<FileNode> _Files;

		/// <summary>
		/// AddNode makes filenode the first member, so Count starts at 1, Size starts at
		/// filenode.size and filenode.group points at this group.
		/// </summary>
		public GroupNode(FileNode filenode)
		{
			Size = 0;

			CheckedCount = 0;
			CheckedSize = 0;

			DeleteCount = 0;
			DeletedSize = 0;

			original = filenode;
			Files = new List<FileNode>();
			AddNode(original);
		}

		/// <summary>
		/// Copies the group's own checkState onto every file, the original included.
		/// </summary>
		public void CheckChild()
		{
			for (int i = Files.Count - 1; i >= 0; i--)
			{
				FileNode FileNode = Files[i];
				FileNode.checkState = checkState;
			}
			original.CheckParrent();
		}

		/// <summary>
		/// The reference comparison skips only the original, so its state stays as it was while
		/// every other member becomes Checked.
		/// </summary>
		public void CheckAll()
		{
			for (int i = Files.Count - 1; i >= 0; i--)
			{
				FileNode FileNode = Files[i];
				if (FileNode != original)
				{
					FileNode.checkState = CheckState.Checked;
				}
			}
			original.CheckParrent();
		}

		/// <summary>
		/// Despite the name, every file is set to Unchecked, the original included.
		/// </summary>
		public void UnCheckSelected()
		{
			for (int i = Files.Count - 1; i >= 0; i--)
			{
				FileNode FileNode = Files[i];
				FileNode.checkState = CheckState.Unchecked;
			}
			original.CheckParrent();
		}

		/// <summary>
		/// Every file is set to Checked, the original included, unlike CheckAll.
		/// </summary>
		public void CheckSelected()
		{
			for (int i = Files.Count - 1; i >= 0; i--)
			{
				FileNode FileNode = Files[i];
				FileNode.checkState = CheckState.Checked;
			}
			original.CheckParrent();
		}


		public int groupNumber { get => _groupNumber; set => _groupNumber = value; }
		public FileNode original { get => _original; set => _original = value; }
		public int Count { get { return Files.Count; } }

		public long Size { get => _size; set => _size = value; }

		public int CheckedCount { get => _checkedCount; set => _checkedCount = value; }
		public long CheckedSize { get => _checkedSize; set => _checkedSize = value; }

		public int DeleteCount { get => _deleteCount; set => _deleteCount = value; }
		public long DeletedSize { get => _deletedSize; set => _deletedSize = value; }

		public string HASH { get => _HASH; set => _HASH = value; }
		public List<FileNode> Files { get => _Files; private set => _Files = value; }

		public void AddNode(FileNode fileNode)
		{
			Files.Add(fileNode);
			fileNode.group = this;
			Size += fileNode.size;
		}

		/// <summary>
		/// Size is reduced before Remove runs, and Remove's false result is not checked, so Size
		/// drops even if fileNode was not in Files; fileNode.group is left pointing at this group.
		/// </summary>
		public void RemoveNode(FileNode fileNode)
		{
			Size -= fileNode.size;
			Files.Remove(fileNode);
		}

		/// <summary>
		/// Clears the original from Files as well, so Count becomes 0, while the original property
		/// still refers to that file.
		/// </summary>
		public void ClearNodes()
		{
			Files.Clear();
			Size = 0;
		}
	}
}
