/* Stand-in for the LED sign vendor's library (NetLatticeScreen.dll): each text frame goes to the
   sign as one UDP datagram. Every call answers 0 on success. */
#include <arpa/inet.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>

static int sock = -1;

int NetLatticeScreenInit(void)
{
    return 0;
}

int NetLatticeScreenStart(void)
{
    if (sock < 0)
        sock = socket(AF_INET, SOCK_DGRAM, 0);
    return sock < 0;
}

/* 1 for an IPv4 address and a port from 1 to 65535. */
static int ToAddress(const char *strIP, int nPort, struct sockaddr_in *addr)
{
    memset(addr, 0, sizeof *addr);
    addr->sin_family = AF_INET;
    addr->sin_port = htons((unsigned short)nPort);
    return nPort >= 1 && nPort <= 65535 && inet_pton(AF_INET, strIP, &addr->sin_addr) == 1;
}

int SetNetIpPort(const char *strIP, int nPort)
{
    struct sockaddr_in addr;
    return ToAddress(strIP, nPort, &addr) ? 0 : 1;
}

int SendDataFrame(const char *strIP, int nPort, const char *strText, int nRunSpeed,
                  int nDelayTime, int nShowType, int bIsFlash, int nSpanTime)
{
    struct sockaddr_in addr;
    char frame[2048];
    int len = snprintf(frame, sizeof frame, "RunSpeed=%d;DelayTime=%d;ShowType=%d;IsFlash=%d;SpanTime=%d;Text=%s",
                       nRunSpeed, nDelayTime, nShowType, bIsFlash, nSpanTime, strText);

    if (len >= (int)sizeof frame)
        len = sizeof frame - 1;
    if (!ToAddress(strIP, nPort, &addr))
        return 1;
    if (NetLatticeScreenStart() != 0)
        return 2;
    return sendto(sock, frame, len, 0, (struct sockaddr *)&addr, sizeof addr) == len ? 0 : 3;
}
