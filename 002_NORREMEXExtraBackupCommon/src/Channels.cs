using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace NORREMEX.ExtraBackup.Common
	{
	public static class Channels
		{
		public static IpcChannel RegisterChannel(string name)
			{
			// create a channel
			Hashtable serverProperties = new Hashtable();
			serverProperties.Add("name", name);
			serverProperties.Add("portName", name);
			serverProperties.Add("typeFilterLevel", "Full");

			IpcChannel channel = new IpcChannel(
				serverProperties,
				new BinaryClientFormatterSinkProvider(serverProperties, null),
				new BinaryServerFormatterSinkProvider(serverProperties, null)
				);

			ChannelServices.RegisterChannel(channel);
			return (channel);
			}
		}
	}
