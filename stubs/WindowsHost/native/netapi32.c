/* Stands in for netapi32.dll: the network browser. NetServerEnum lists the computers of the
 * stand-in network (the folders of the state folder, see windowshost.h) of one domain or
 * workgroup (this machine's when none is given), or with SV_TYPE_DOMAIN_ENUM the domains and
 * workgroups themselves. */
#define _GNU_SOURCE
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#include "windowshost.h"

#define SV_TYPE_WORKSTATION 0x1
#define SV_TYPE_SERVER 0x2
#define SV_TYPE_NT 0x1000
#define SV_TYPE_DOMAIN_ENUM 0x80000000u
#define SV_TYPE_ALL 0xFFFFFFFFu
#define PLATFORM_ID_NT 500

/* SERVER_INFO_101 (SERVER_INFO_100 is its first two members). */
typedef struct {
    DWORD sv101_platform_id;
    WCHAR *sv101_name;
    DWORD sv101_version_major;
    DWORD sv101_version_minor;
    DWORD sv101_type;
    WCHAR *sv101_comment;
} SERVER_INFO_101;

typedef struct {
    DWORD sv100_platform_id;
    WCHAR *sv100_name;
} SERVER_INFO_100;

/* The domain or workgroup of a computer folder. */
static void computer_domain(const char *computer, char *domain, size_t size)
{
    char file[PATH_MAX];

    snprintf(file, sizeof file, "%s/domain", computer);
    if (wh_read_line(file, domain, size) != 0 || domain[0] == '\0') {
        snprintf(domain, size, "WORKGROUP");
    }
}

DWORD NetServerEnum(const WCHAR *server, DWORD level, uint8_t **buffer, DWORD max_length, DWORD *read,
    DWORD *total, DWORD type, const WCHAR *domain, DWORD *resume)
{
    char root[PATH_MAX], local[PATH_MAX], path[PATH_MAX], wanted[256];
    char (*names)[256] = calloc(1024, sizeof *names);
    char *text = wh_utf8(domain);
    DIR *folder;
    struct dirent *entry;
    struct stat info;
    int count = 0, i, j;
    size_t record_size = level == 101 ? sizeof(SERVER_INFO_101) : sizeof(SERVER_INFO_100);
    size_t size, offset;
    uint8_t *out;
    int domains = (type & SV_TYPE_DOMAIN_ENUM) && type != SV_TYPE_ALL;

    *buffer = NULL;
    *read = 0;
    *total = 0;
    if (level != 100 && level != 101) {
        free(names);
        free(text);
        return ERROR_INVALID_LEVEL;
    }
    /* This machine is on the network; without a domain, its domain is listed. */
    wanted[0] = '\0';
    if (wh_computer_dir(NULL, local) == 0) {
        computer_domain(local, wanted, sizeof wanted);
    }
    if (text != NULL && text[0] != '\0') {
        snprintf(wanted, sizeof wanted, "%s", text);
    }
    free(text);
    wh_state_root(root);
    folder = opendir(root);
    while (folder != NULL && count < 1024 && (entry = readdir(folder)) != NULL) {
        char name[256];
        snprintf(path, sizeof path, "%s/%s", root, entry->d_name);
        if (entry->d_name[0] == '.' || stat(path, &info) != 0 || !S_ISDIR(info.st_mode)) {
            continue;
        }
        computer_domain(path, name, sizeof name);
        if (domains) {
            for (j = 0; j < count && strcasecmp(names[j], name) != 0; j++) {
            }
            if (j < count) {
                continue;
            }
        } else if (strcasecmp(name, wanted) != 0 || !(type & (SV_TYPE_WORKSTATION | SV_TYPE_SERVER | SV_TYPE_NT))) {
            continue;
        } else {
            snprintf(name, sizeof name, "%s", entry->d_name);
        }
        snprintf(names[count++], sizeof names[0], "%s", name);
    }
    if (folder != NULL) {
        closedir(folder);
    }
    if (count == 0) {
        free(names);
        return ERROR_NO_BROWSER_SERVERS_FOUND;
    }
    size = count * record_size;
    for (i = 0; i < count; i++) {
        size += (wh_utf16_length(names[i]) + 1) * sizeof(WCHAR);
    }
    out = malloc(size);
    offset = count * record_size;
    for (i = 0; i < count; i++) {
        SERVER_INFO_101 *record = (SERVER_INFO_101 *)(out + i * record_size);
        record->sv101_platform_id = PLATFORM_ID_NT;
        record->sv101_name = (WCHAR *)(out + offset);
        wh_utf16(names[i], record->sv101_name);
        offset += wh_utf16_length(names[i]) * sizeof(WCHAR);
        if (level == 101) {
            record->sv101_version_major = 10;
            record->sv101_version_minor = 0;
            record->sv101_type = domains ? SV_TYPE_DOMAIN_ENUM : SV_TYPE_WORKSTATION | SV_TYPE_SERVER | SV_TYPE_NT;
            record->sv101_comment = (WCHAR *)(out + offset);
            record->sv101_comment[0] = 0;
        }
        offset += sizeof(WCHAR);
    }
    free(names);
    *buffer = out;
    *read = (DWORD)count;
    *total = (DWORD)count;
    if (resume != NULL) {
        *resume = 0;
    }
    return 0;
}

DWORD NetApiBufferFree(void *buffer)
{
    free(buffer);
    return 0;
}
