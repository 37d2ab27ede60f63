/*
 * Stand-in for the Windows DLL winmm.dll (mciSendString only), for running HelloAloha3 under
 * Mono where there is no sound device. Mapped by a dllmap in HelloAloha3.exe.config.
 *
 * It understands the commands that IncomingSound sends: `open "file" alias A` (the file must
 * exist), `play A` and `close A`. Instead of sound it says on stderr which file it plays and
 * when it stops. Returns 0 on success, else an MCI error number.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_COMMAND 261

static char s_alias[256];
static char s_file[4096];
static int s_playing;

int mciSendString(const char *command, char *buffer, int bufferSize, void *hwndCallback)
{
    char file[4096], alias[256];

    if (sscanf(command, "open \"%4095[^\"]\" alias %255s", file, alias) == 2) {
        if (access(file, R_OK) != 0) return MCIERR_FILE_NOT_FOUND;
        strcpy(s_file, file);
        strcpy(s_alias, alias);
        s_playing = 0;
        return 0;
    }
    if (sscanf(command, "play %255s", alias) == 1) {
        if (s_alias[0] == '\0' || strcmp(alias, s_alias) != 0) return MCIERR_INVALID_DEVICE_NAME;
        fprintf(stderr, "winmm: playing %s\n", s_file);
        s_playing = 1;
        return 0;
    }
    if (sscanf(command, "close %255s", alias) == 1) {
        if (s_alias[0] == '\0' || strcmp(alias, s_alias) != 0) return MCIERR_INVALID_DEVICE_NAME;
        if (s_playing) fprintf(stderr, "winmm: stopped %s\n", s_file);
        s_alias[0] = '\0';
        s_playing = 0;
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}
