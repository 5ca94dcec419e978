/*
 * Stand-in for WinINet's InternetGetConnectedState (wininet.dll, Windows only), for the managed
 * code that calls it under Mono on Linux, where Mono finds it as libwininet.so beside the program.
 * As on Windows, the machine counts as connected when a network connection other than loopback
 * is up (reported as a LAN connection); whether any service answers is not checked.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *entry;
    int connected = 0;

    (void)reserved;
    if (flags != NULL)
        *flags = 0;

    if (getifaddrs(&list) != 0)
        return 0;

    for (entry = list; entry != NULL; entry = entry->ifa_next)
    {
        if ((entry->ifa_flags & IFF_UP) && (entry->ifa_flags & IFF_RUNNING) && !(entry->ifa_flags & IFF_LOOPBACK))
        {
            connected = 1;
            break;
        }
    }

    freeifaddrs(list);

    if (connected && flags != NULL)
        *flags = INTERNET_CONNECTION_LAN;

    return connected;
}
