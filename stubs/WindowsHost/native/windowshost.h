/* Stands in for the Windows hosts that Linux lacks (advapi32.dll, netapi32.dll, kernel32.dll as the
 * product imports them): shared declarations of libwindowshost.so, which keeps the computers of the
 * network, their services and admin shares in one state folder:
 *
 *   $WINDOWSHOST_STATE (default: ../.state/windowshost beside the folder of this library)
 *     <COMPUTER>/                 a computer of the network; no folder = unreachable
 *       domain                    its domain or workgroup (one line; WORKGROUP when missing)
 *       services/<ServiceName>    one file per service: DisplayName=, BinaryPath=, Type=,
 *                                 StartType=, ErrorControl=, Account=, Status= lines
 *       ADMIN$/                   its admin share (\\COMPUTER\ADMIN$\...)
 *       DeviceshieldSystemService.pid   pid of the system service while it runs here
 *
 * Strings arrive as UTF-16 (Mono marshals CharSet.Unicode so); a failing call leaves its Win32
 * error code in errno, which Mono hands to Marshal.GetLastWin32Error. */
#ifndef WINDOWSHOST_H
#define WINDOWSHOST_H

#include <limits.h>
#include <stddef.h>
#include <stdint.h>

typedef uint16_t WCHAR;
typedef int32_t BOOL;
typedef uint32_t DWORD;

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_PATH_NOT_FOUND 3
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_BAD_NETPATH 53
#define ERROR_BAD_NET_NAME 67
#define ERROR_FILE_EXISTS 80
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_NAME 123
#define ERROR_INVALID_LEVEL 124
#define ERROR_DIR_NOT_EMPTY 145
#define ERROR_ALREADY_EXISTS 183
#define ERROR_MORE_DATA 234
#define ERROR_INVALID_SERVICE_CONTROL 1052
#define ERROR_SERVICE_ALREADY_RUNNING 1056
#define ERROR_SERVICE_DOES_NOT_EXIST 1060
#define ERROR_SERVICE_CANNOT_ACCEPT_CTRL 1061
#define ERROR_SERVICE_NOT_ACTIVE 1062
#define ERROR_SERVICE_EXISTS 1073
#define ERROR_LOGON_FAILURE 1326
#define ERROR_LOGON_TYPE_NOT_GRANTED 1385
#define RPC_S_SERVER_UNAVAILABLE 1722
#define ERROR_NO_BROWSER_SERVERS_FOUND 6118

/* Helpers of the library, not exported. */
#pragma GCC visibility push(hidden)

/* The folder of the computer (a name, or NULL/"" for this machine, whose folder is made when
 * missing) into dir; -1 with errno RPC_S_SERVER_UNAVAILABLE when the computer is not there. */
int wh_computer_dir(const char *name, char *dir);

/* The state folder (PATH_MAX buffer). */
void wh_state_root(char *root);

/* This machine's name (the host name up to the first dot). */
void wh_local_name(char *name, size_t size);

/* The entry of folder dir whose name equals name ignoring case, into path; -1 when none. */
int wh_find_entry(const char *dir, const char *name, char *path);

/* The first line of a file into value; -1 when the file can't be read. */
int wh_read_line(const char *file, char *value, size_t size);

/* UTF-16 to a new UTF-8 string (NULL for NULL); UTF-8 into a UTF-16 buffer of size units. */
char *wh_utf8(const WCHAR *text);
size_t wh_utf16_length(const char *text);
void wh_utf16(const char *text, WCHAR *out);

/* Sets errno to the Win32 error and returns 0 (FALSE or a null handle). */
int wh_fail(int error);

#pragma GCC visibility pop

#endif
