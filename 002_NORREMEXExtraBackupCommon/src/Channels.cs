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

			// The formatter providers take no channel properties (Mono rejects name and
			// portName there); the server one deserializes every type, callbacks included.
			IpcChannel channel = new IpcChannel(
				serverProperties,
				new BinaryClientFormatterSinkProvider(),
				new BinaryServerFormatterSinkProvider { TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full }
				);

			ChannelServices.RegisterChannel(channel);
			return (channel);
			}
		}
	}
