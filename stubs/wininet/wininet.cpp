// Stand-in for wininet.dll's InternetGetConnectedState (Windows' answer to "is this machine connected?"),
// which Flash_Utils.Tools calls; Mono's dllmap in Flash.exe.config points wininet.dll at this library.
// The machine is connected when one of its network interfaces is up and running with an IP address. The
// loopback interface counts: the web service's stand-in is reached through it, at 127.0.0.1. A machine whose
// interfaces are all down (a fresh network namespace, say) is not connected.
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>

#define INTERNET_CONNECTION_LAN 0x02

extern "C" int InternetGetConnectedState(int *Description, int Reserved)
{
	struct ifaddrs *All;
	int Connected = 0;
	if (getifaddrs(&All) == 0)
	{
		for (struct ifaddrs *Each = All; Each != 0; Each = Each->ifa_next)
			if (Each->ifa_addr != 0 && (Each->ifa_addr->sa_family == AF_INET || Each->ifa_addr->sa_family == AF_INET6)
				&& (Each->ifa_flags & IFF_UP) && (Each->ifa_flags & IFF_RUNNING))
				Connected = 1;
		freeifaddrs(All);
	}
	*Description = Connected ? INTERNET_CONNECTION_LAN : 0;
	return Connected;
}
