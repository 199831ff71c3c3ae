/* Stand-in for the call server's WR930ServerLib.dll: prints each request with its arguments on
   standard output and answers 0. */
#include <stdio.h>

int WR930_CallDevice(const char *strCallName, const char *strDeviceIDWithSip, const char *strCallType, const char *strWebUrl)
{
    printf("WR930_CallDevice(%s, %s, %s, %s)\n", strCallName, strDeviceIDWithSip, strCallType, strWebUrl);
    fflush(stdout);
    return 0;
}

void WR_UpDeviceState(const char *bFrom, const char *bTo, int type, int inOrOut)
{
    printf("WR_UpDeviceState(%s, %s, %d, %d)\n", bFrom, bTo, type, inOrOut);
    fflush(stdout);
}
