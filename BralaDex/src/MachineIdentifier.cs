using System;
using System.Linq;
using System.Net.NetworkInformation;

internal static class MachineIdentifier
{
	/// <summary>
	/// The hardware address of this machine's first network adapter that is not a loopback, in
	/// hexadecimal; the machine name where it has none.
	/// </summary>
	internal static string GetMachineId()
	{
		string address = NetworkInterface.GetAllNetworkInterfaces()
			.Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
			.Select(adapter => adapter.GetPhysicalAddress().ToString())
			.Where(text => text != string.Empty)
			.OrderBy(text => text)
			.FirstOrDefault();
		return address ?? Environment.MachineName;
	}
}
