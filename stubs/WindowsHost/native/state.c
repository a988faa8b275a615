/* Stands in for the Windows hosts that Linux lacks: the state folder of the stand-in network (see
 * windowshost.h), this machine's name and the UTF-16 strings of the Win32 calls. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#include "windowshost.h"

int wh_fail(int error)
{
    errno = error;
    return 0;
}

void wh_state_root(char *root)
{
    const char *configured = getenv("WINDOWSHOST_STATE");
    Dl_info info;
    char library[PATH_MAX];

    if (configured != NULL && configured[0] != '\0') {
        snprintf(root, PATH_MAX, "%s", configured);
        return;
    }
    /* Beside the output folder that holds this library: out/../.state/windowshost. */
    dladdr((void *)wh_state_root, &info);
    snprintf(library, sizeof library, "%s", info.dli_fname);
    snprintf(root, PATH_MAX, "%s/../.state/windowshost", dirname(library));
}

void wh_local_name(char *name, size_t size)
{
    char *dot;

    gethostname(name, size);
    name[size - 1] = '\0';
    dot = strchr(name, '.');
    if (dot != NULL) {
        *dot = '\0';
    }
}

int wh_find_entry(const char *dir, const char *name, char *path)
{
    DIR *folder = opendir(dir);
    struct dirent *entry;
    int found = -1;

    if (folder == NULL || name == NULL || name[0] == '\0' || strchr(name, '/') != NULL) {
        if (folder != NULL) {
            closedir(folder);
        }
        return -1;
    }
    while ((entry = readdir(folder)) != NULL) {
        if (strcasecmp(entry->d_name, name) == 0 && strcmp(entry->d_name, ".") != 0 && strcmp(entry->d_name, "..") != 0) {
            snprintf(path, PATH_MAX, "%s/%s", dir, entry->d_name);
            found = 0;
            break;
        }
    }
    closedir(folder);
    return found;
}

/* Makes the folder and the folders above it that are missing. */
static int make_folders(const char *path)
{
    char partial[PATH_MAX];
    char *slash;

    snprintf(partial, sizeof partial, "%s", path);
    for (slash = strchr(partial + 1, '/'); slash != NULL; slash = strchr(slash + 1, '/')) {
        *slash = '\0';
        mkdir(partial, 0777);
        *slash = '/';
    }
    return mkdir(partial, 0777) == 0 || errno == EEXIST ? 0 : -1;
}

int wh_computer_dir(const char *name, char *dir)
{
    char root[PATH_MAX];
    char local[256];
    char path[PATH_MAX];

    wh_state_root(root);
    wh_local_name(local, sizeof local);
    while (name != NULL && *name == '\\') {
        name++;
    }
    if (name == NULL || name[0] == '\0') {
        name = local;
    }
    if (wh_find_entry(root, name, dir) == 0) {
        return 0;
    }
    if (strcasecmp(name, local) != 0) {
        return wh_fail(RPC_S_SERVER_UNAVAILABLE) - 1;
    }
    /* This machine is always there: its folder is made on first use. */
    snprintf(dir, PATH_MAX, "%s/%s", root, local);
    snprintf(path, sizeof path, "%s/services", dir);
    if (make_folders(path) != 0) {
        return wh_fail(ERROR_ACCESS_DENIED) - 1;
    }
    snprintf(path, sizeof path, "%s/ADMIN$", dir);
    mkdir(path, 0777);
    return 0;
}

int wh_read_line(const char *file, char *value, size_t size)
{
    FILE *stream = fopen(file, "r");

    if (stream == NULL) {
        return -1;
    }
    if (fgets(value, (int)size, stream) == NULL) {
        value[0] = '\0';
    }
    fclose(stream);
    value[strcspn(value, "\r\n")] = '\0';
    return 0;
}

char *wh_utf8(const WCHAR *text)
{
    size_t length = 0, i;
    char *out, *p;

    if (text == NULL) {
        return NULL;
    }
    while (text[length] != 0) {
        length++;
    }
    out = p = malloc(length * 3 + 1);
    for (i = 0; i < length; i++) {
        uint32_t c = text[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < length && text[i + 1] >= 0xDC00 && text[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (text[++i] - 0xDC00);
        }
        if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | (c >> 6));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | (c >> 12));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | (c >> 18));
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = '\0';
    return out;
}

/* Decodes one UTF-8 character at *text, moving past it. */
static uint32_t next_char(const unsigned char **text)
{
    const unsigned char *p = *text;
    uint32_t c = *p++;
    int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;

    c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
    while (more-- > 0 && (*p & 0xC0) == 0x80) {
        c = (c << 6) | (*p++ & 0x3F);
    }
    *text = p;
    return c;
}

size_t wh_utf16_length(const char *text)
{
    const unsigned char *p = (const unsigned char *)text;
    size_t units = 1;

    while (*p != '\0') {
        units += next_char(&p) >= 0x10000 ? 2 : 1;
    }
    return units;
}

void wh_utf16(const char *text, WCHAR *out)
{
    const unsigned char *p = (const unsigned char *)text;

    while (*p != '\0') {
        uint32_t c = next_char(&p);
        if (c >= 0x10000) {
            c -= 0x10000;
            *out++ = (WCHAR)(0xD800 + (c >> 10));
            *out++ = (WCHAR)(0xDC00 + (c & 0x3FF));
        } else {
            *out++ = (WCHAR)c;
        }
    }
    *out = 0;
}
