/*
 * Keeps an in-memory list of timestamped messages and appends each one to a log file in the folder
 * given to the constructor. A shared instance is reached through the static Log field, which
 * starts as null and must be assigned before any Add call. Add records the message, raises
 * LogChanged, counts errors in Settings.MyErrorCount and then appends a line to the file. Write
 * failures are swallowed, so in that case only the in-memory copy remains.
 */
using System;
using System.Runtime.CompilerServices;
using System.Timers;
using DfrLibrary;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class LogEvent
{
	public List<LogMessage> LogMessages;

	public event EventHandler LogChanged;

	private string MyPath { get; set; }

	public LogEvent(string appPath)
	{
	    LogMessages = new List<LogMessage>();
		// The path is appPath, then the platform separator, then a fixed name with a .log
		// extension, so appPath should not already end with a separator.
		MyPath = appPath + Path.DirectorySeparatorChar + string.Format("{0}.log", "Duplicate File Remover");
	}

   
	
    /// <summary>
    /// Empties only the in-memory list; the file is left untouched and LogChanged is not raised.
    /// </summary>
    public void Clear()
	{
		LogMessages.Clear();
	}

	/// <summary>
	/// Adds the message to LogMessages and writes it to the file.
	/// LogChanged is raised before the write happens.
	/// </summary>
	public void Add(string Message, MessageType Type,string ClassName)
	{
		LogMessage message = new LogMessage();
		message.Date = DateTime.Now;
		message.Message = Message;
		message.Type = Type;
		message.ClassName = ClassName;
		LogMessages.Add(message);

		LogChanged?.Invoke(this, new EventArgs());
		
		// Only Error messages are counted; Warning and Completed messages leave the counter
		// unchanged.
		if (Type == MessageType.Error)
		   Settings.MyErrorCount++;
		try
		{
            // Append mode creates the file if it is missing. The writer is opened and disposed for
            // each message, so the line is on disk once Add returns.
            using (TextWriter writer = new StreamWriter(MyPath, true, Encoding.Default))
            {

                writer.WriteLine(string.Format("[{0}] - {1} [{2} / {3}]", message.Date, message.Message, message.Type, message.ClassName));
                writer.Close();
            }
		}
		catch {}

	}

	public class LogMessage
	{
		private string _Message;

		private DateTime _Date;

		private MessageType _Type;
		private string _ClassName;

		public string Message
		{
			get
			{
				return _Message;
			}
			set
			{
				_Message = value;
			}
		}

		public DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				_Date = value;
			}
		}

		public MessageType Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
			}
		}

		public string ClassName
		{
			get
			{
				return _ClassName;
			}
			set
			{
				_ClassName = value;
			}
		}
	}

	/// <summary>
	/// The shared instance used by other classes; it stays null until code assigns it.
	/// </summary>
	public static LogEvent Log = null;

	public enum MessageType
	{
		Error,
		Warning,
		Completed
	}
}
