/* Stand-in for POSClient.exe, the product's cashier program that the wizard's step 6 starts by file name from its working
   folder. Native, so that its process is named POSClient as the wizard's running check expects (a Mono program's process
   is named mono-sgen); it says that it started and runs until it is ended. */
#include <stdio.h>
#include <unistd.h>

int main(void)
{
    printf("POSClient (stand-in) running, pid %d\n", (int)getpid());
    fflush(stdout);
    pause();
    return 0;
}
