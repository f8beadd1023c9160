/* Stand-in for POSClient.exe and POSManager.exe, the product's cashier and back-office programs that the wizard's
   step 6 starts by file name from its working folder; the wizard's build makes both from this file. Native, so that
   its process is named POSClient or POSManager as the wizard's running check expects (a Mono program's process is
   named mono-sgen); it says that it started and runs until it is ended. */
#include <libgen.h>
#include <stdio.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    printf("%s (stand-in) running, pid %d\n", basename(argv[0]), (int)getpid());
    fflush(stdout);
    pause();
    return 0;
}
