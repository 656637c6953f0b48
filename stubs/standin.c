/* Stand-in for the Windows programs the VHP tool starts: VHPPrintService.exe,
   and OpenEdge's prowin32.exe and _mprosrv. It prints the name it was started
   as, its working folder and its arguments, then waits until it is killed. */
#include <stdio.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char cwd[4096];
    printf("%s in %s:", argv[0], getcwd(cwd, sizeof cwd) ? cwd : "?");
    for (int i = 1; i < argc; i++)
        printf(" %s", argv[i]);
    printf("\n");
    fflush(stdout);
    for (;;)
        pause();
}
