/* Stands in for kernel32.dll's file calls on the admin shares of the stand-in network: a path
 * \\COMPUTER\SHARE\rest names the file rest (backslashes read as slashes) in the share's folder of
 * the computer's folder (see windowshost.h); a missing computer is ERROR_BAD_NETPATH, a missing
 * share ERROR_BAD_NET_NAME. Other paths are this machine's, with backslashes read as slashes. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#include "windowshost.h"

/* The local path of a Windows path into local; -1 with the Win32 error in errno. */
static int map_path(const WCHAR *windows_path, char *local)
{
    char *path = wh_utf8(windows_path);
    char computer[PATH_MAX], share[PATH_MAX];
    char *p, *host, *share_name, *rest;
    int result = 0;

    if (path == NULL) {
        return wh_fail(ERROR_INVALID_PARAMETER) - 1;
    }
    for (p = path; *p != '\0'; p++) {
        *p = *p == '\\' ? '/' : *p;
    }
    if (strncmp(path, "//", 2) != 0) {
        snprintf(local, PATH_MAX, "%s", path);
        free(path);
        return 0;
    }
    host = path + 2;
    share_name = strchr(host, '/');
    if (share_name == NULL) {
        free(path);
        return wh_fail(ERROR_BAD_NETPATH) - 1;
    }
    *share_name++ = '\0';
    rest = strchr(share_name, '/');
    if (rest != NULL) {
        *rest++ = '\0';
    }
    if (wh_computer_dir(host, computer) != 0) {
        result = wh_fail(ERROR_BAD_NETPATH) - 1;
    } else if (wh_find_entry(computer, share_name, share) != 0) {
        result = wh_fail(ERROR_BAD_NET_NAME) - 1;
    } else {
        snprintf(local, PATH_MAX, "%s/%s", share, rest != NULL ? rest : "");
    }
    free(path);
    return result;
}

/* The Win32 error of a failed file call. */
static int file_error(int error)
{
    switch (error) {
    case ENOENT:
        return ERROR_FILE_NOT_FOUND;
    case ENOTDIR:
        return ERROR_PATH_NOT_FOUND;
    case EEXIST:
        return ERROR_ALREADY_EXISTS;
    case ENOTEMPTY:
        return ERROR_DIR_NOT_EMPTY;
    default:
        return ERROR_ACCESS_DENIED;
    }
}

/* ENOENT is ERROR_PATH_NOT_FOUND when the folder of the path is missing too. */
static int missing_error(const char *path)
{
    char folder[PATH_MAX];
    char *slash;
    struct stat info;

    snprintf(folder, sizeof folder, "%s", path);
    slash = strrchr(folder, '/');
    if (slash != NULL) {
        *slash = '\0';
        if (folder[0] != '\0' && stat(folder, &info) != 0) {
            return ERROR_PATH_NOT_FOUND;
        }
    }
    return ERROR_FILE_NOT_FOUND;
}

BOOL CopyFileW(const WCHAR *existing, const WCHAR *target, BOOL fail_if_exists)
{
    char from[PATH_MAX], to[PATH_MAX], block[65536];
    int in, out;
    ssize_t count;

    if (map_path(existing, from) != 0 || map_path(target, to) != 0) {
        return 0;
    }
    in = open(from, O_RDONLY);
    if (in < 0) {
        return wh_fail(errno == ENOENT ? missing_error(from) : file_error(errno));
    }
    out = open(to, O_WRONLY | O_CREAT | O_TRUNC | (fail_if_exists ? O_EXCL : 0), 0666);
    if (out < 0) {
        int error = errno;
        close(in);
        return wh_fail(error == EEXIST ? ERROR_FILE_EXISTS : error == ENOENT ? ERROR_PATH_NOT_FOUND : file_error(error));
    }
    while ((count = read(in, block, sizeof block)) > 0) {
        if (write(out, block, (size_t)count) != count) {
            count = -1;
            break;
        }
    }
    close(in);
    close(out);
    return count == 0 ? 1 : wh_fail(ERROR_ACCESS_DENIED);
}

BOOL DeleteFileW(const WCHAR *path)
{
    char local[PATH_MAX];

    if (map_path(path, local) != 0) {
        return 0;
    }
    if (unlink(local) != 0) {
        return wh_fail(errno == ENOENT ? missing_error(local) : file_error(errno));
    }
    return 1;
}

BOOL CreateDirectoryW(const WCHAR *path, void *security)
{
    char local[PATH_MAX];

    if (map_path(path, local) != 0) {
        return 0;
    }
    if (mkdir(local, 0777) != 0) {
        return wh_fail(errno == ENOENT ? ERROR_PATH_NOT_FOUND : file_error(errno));
    }
    return 1;
}

BOOL RemoveDirectoryW(const WCHAR *path)
{
    char local[PATH_MAX];

    if (map_path(path, local) != 0) {
        return 0;
    }
    if (rmdir(local) != 0) {
        return wh_fail(errno == ENOENT ? missing_error(local) : file_error(errno));
    }
    return 1;
}
