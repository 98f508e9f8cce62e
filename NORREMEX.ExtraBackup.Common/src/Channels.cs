/*
 * Builds, locks down and registers a named IPC remoting channel that only the current user may
 * reach; the chosen type filter level is set both in the channel properties and on the binary
 * server formatter.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;

namespace NORREMEX.ExtraBackup.Common
	{
	public static class Channels
		{
		/// <summary>
		/// Full only for the service: the interfaces' subscriptions hand it delegates. The
		/// interfaces take plain data back, which Low reads.
		/// </summary>
		public static IpcChannel RegisterChannel(string name, TypeFilterLevel typeFilterLevel = TypeFilterLevel.Low)
			{
			// create a channel
			Hashtable serverProperties = new Hashtable();
			// The port name is the same string used to build the Unix socket path below, so the
			// chmod hits this channel's socket.
			serverProperties.Add("name", name);
			serverProperties.Add("portName", name);
			// Stored as the enum name, e.g. "Low".
			serverProperties.Add("typeFilterLevel", typeFilterLevel.ToString());
			// Only this user's processes may connect.
			serverProperties.Add("authorizedGroup", WindowsIdentity.GetCurrent().Name);

			// The formatter providers take no channel properties (Mono rejects name and
			// portName there).
			IpcChannel channel = new IpcChannel(
				serverProperties,
				new BinaryClientFormatterSinkProvider(),
				new BinaryServerFormatterSinkProvider { TypeFilterLevel = typeFilterLevel }
				);
			// Mono's channel is a socket that every user may write to.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				chmod(Path.Combine(Path.GetTempPath(), name), 0x180);

			// Registration is process-wide; calling again with an already registered name fails
			// here.
			ChannelServices.RegisterChannel(channel);
			return (channel);
			}

		/// <summary>
		/// Bound from libc, so it is only called under the Unix branch.
		/// </summary>
		[DllImport("libc")]
		static extern int chmod(string path, uint mode);
		}
	}
