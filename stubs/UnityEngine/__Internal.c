/* Stand-in for the iOS native code that AppleChannelProvider calls through [DllImport("__Internal")]:
   prints each call and keeps the last one for a test. */
#include <stdio.h>

static char lastCall[4096];

void OnUnityCallBack(const char *className, int methodName, const char *json)
{
    snprintf(lastCall, sizeof lastCall, "%s %d %s", className, methodName, json);
    printf("iOS native: OnUnityCallBack(%s, %d, %s)\n", className, methodName, json);
    fflush(stdout);
}

const char *LastUnityCallBack(void)
{
    return lastCall;
}
