/* Stands in for advapi32.dll: the service control manager of this and of the other computers of
 * the stand-in network (a computer's services are files in its folder of the state folder, see
 * windowshost.h), and LogonUser. A client service simply changes its Status line; a service whose
 * binary is DeviceshieldSystemService.exe runs for real under mono-service, and is Running while
 * the process named by the computer's DeviceshieldSystemService.pid lives (./deviceshield.sh
 * service writes that file too). */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <libgen.h>
#include <pthread.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>
#include <dirent.h>

#include "windowshost.h"

#define SERVICE_NO_CHANGE 0xFFFFFFFFu
#define SERVICE_CONTROL_STOP 1
#define SERVICE_CONTROL_PAUSE 2
#define SERVICE_CONTROL_CONTINUE 3
#define SERVICE_CONTROL_INTERROGATE 4
#define SERVICE_ACCEPT_STOP 1
#define SERVICE_ACCEPT_PAUSE_CONTINUE 2
#define SERVICE_ACTIVE 1
#define SERVICE_INACTIVE 2
#define LOGON32_LOGON_NEW_CREDENTIALS 9
#define SYSTEM_SERVICE_BINARY "DeviceshieldSystemService.exe"

/* SERVICE_STATUS */
typedef struct {
    DWORD dwServiceType;
    DWORD dwCurrentState;
    DWORD dwControlsAccepted;
    DWORD dwWin32ExitCode;
    DWORD dwServiceSpecificExitCode;
    DWORD dwCheckPoint;
    DWORD dwWaitHint;
} SERVICE_STATUS;

/* ENUM_SERVICE_STATUSW */
typedef struct {
    WCHAR *lpServiceName;
    WCHAR *lpDisplayName;
    SERVICE_STATUS ServiceStatus;
} ENUM_SERVICE_STATUSW;

/* The states in SERVICE_STATUS order (1 = Stopped ... 7 = Paused), as the Status line names them. */
static const char *state_names[] = { "", "Stopped", "StartPending", "StopPending", "Running",
    "ContinuePending", "PausePending", "Paused" };

typedef struct {
    char display[512];
    char binary[PATH_MAX];
    char account[256];
    DWORD type;
    DWORD start;
    DWORD error_control;
    DWORD state;
} service_t;

/* An open handle: a computer's manager (no service name) or one of its services. */
typedef struct {
    int used;
    char computer[PATH_MAX];
    char service[256];
} handle_t;

static handle_t handles[256];
static pthread_mutex_t handles_lock = PTHREAD_MUTEX_INITIALIZER;

static intptr_t open_handle(const char *computer, const char *service)
{
    intptr_t h = 0;
    int i;

    pthread_mutex_lock(&handles_lock);
    for (i = 0; i < 256; i++) {
        if (!handles[i].used) {
            handles[i].used = 1;
            snprintf(handles[i].computer, PATH_MAX, "%s", computer);
            snprintf(handles[i].service, sizeof handles[i].service, "%s", service ? service : "");
            h = i + 1;
            break;
        }
    }
    pthread_mutex_unlock(&handles_lock);
    return h != 0 ? h : wh_fail(ERROR_NOT_ENOUGH_MEMORY);
}

/* Copies the open handle; -1 (errno ERROR_INVALID_HANDLE) unless it is open and of the kind asked. */
static int get_handle(intptr_t h, int is_service, handle_t *out)
{
    int ok;

    pthread_mutex_lock(&handles_lock);
    ok = h > 0 && h <= 256 && handles[h - 1].used && (handles[h - 1].service[0] != '\0') == is_service;
    if (ok) {
        *out = handles[h - 1];
    }
    pthread_mutex_unlock(&handles_lock);
    return ok ? 0 : wh_fail(ERROR_INVALID_HANDLE) - 1;
}

static int is_system_service(const service_t *service)
{
    const char *name = service->binary;
    const char *p;

    for (p = service->binary; *p != '\0'; p++) {
        if (*p == '\\' || *p == '/') {
            name = p + 1;
        }
    }
    return strcasecmp(name, SYSTEM_SERVICE_BINARY) == 0;
}

/* The pid of the system service running on the computer, or 0. */
static pid_t system_service_pid(const char *computer)
{
    char file[PATH_MAX], line[64], cmdline[4096];
    pid_t pid;
    FILE *stream;
    size_t length, i;

    snprintf(file, sizeof file, "%s/DeviceshieldSystemService.pid", computer);
    if (wh_read_line(file, line, sizeof line) != 0 || (pid = (pid_t)atoi(line)) <= 0 || kill(pid, 0) != 0) {
        return 0;
    }
    snprintf(file, sizeof file, "/proc/%d/cmdline", (int)pid);
    stream = fopen(file, "r");
    if (stream == NULL) {
        return 0;
    }
    length = fread(cmdline, 1, sizeof cmdline - 1, stream);
    fclose(stream);
    for (i = 0; i < length; i++) {
        cmdline[i] = cmdline[i] == '\0' ? ' ' : cmdline[i];
    }
    cmdline[length] = '\0';
    return strstr(cmdline, SYSTEM_SERVICE_BINARY) != NULL ? pid : 0;
}

static int read_service(const char *computer, const char *name, service_t *service)
{
    char dir[PATH_MAX], path[PATH_MAX], line[PATH_MAX + 64];
    FILE *stream;
    DWORD i;

    snprintf(dir, sizeof dir, "%s/services", computer);
    if (wh_find_entry(dir, name, path) != 0 || (stream = fopen(path, "r")) == NULL) {
        return wh_fail(ERROR_SERVICE_DOES_NOT_EXIST) - 1;
    }
    memset(service, 0, sizeof *service);
    service->state = 1;
    while (fgets(line, sizeof line, stream) != NULL) {
        char *value = strchr(line, '=');
        if (value == NULL) {
            continue;
        }
        *value++ = '\0';
        value[strcspn(value, "\r\n")] = '\0';
        if (strcmp(line, "DisplayName") == 0) {
            snprintf(service->display, sizeof service->display, "%s", value);
        } else if (strcmp(line, "BinaryPath") == 0) {
            snprintf(service->binary, sizeof service->binary, "%s", value);
        } else if (strcmp(line, "Account") == 0) {
            snprintf(service->account, sizeof service->account, "%s", value);
        } else if (strcmp(line, "Type") == 0) {
            service->type = (DWORD)strtoul(value, NULL, 0);
        } else if (strcmp(line, "StartType") == 0) {
            service->start = (DWORD)strtoul(value, NULL, 0);
        } else if (strcmp(line, "ErrorControl") == 0) {
            service->error_control = (DWORD)strtoul(value, NULL, 0);
        } else if (strcmp(line, "Status") == 0) {
            for (i = 1; i <= 7; i++) {
                if (strcasecmp(value, state_names[i]) == 0) {
                    service->state = i;
                }
            }
        }
    }
    fclose(stream);
    if (is_system_service(service)) {
        service->state = system_service_pid(computer) != 0 ? 4 : 1;
    }
    return 0;
}

/* Writes the service's file, keeping the file name's spelling when it exists. */
static int write_service(const char *computer, const char *name, const service_t *service)
{
    char dir[PATH_MAX], path[PATH_MAX];
    FILE *stream;

    snprintf(dir, sizeof dir, "%s/services", computer);
    mkdir(dir, 0777);
    if (wh_find_entry(dir, name, path) != 0) {
        snprintf(path, sizeof path, "%s/%s", dir, name);
    }
    stream = fopen(path, "w");
    if (stream == NULL) {
        return wh_fail(ERROR_ACCESS_DENIED) - 1;
    }
    fprintf(stream, "DisplayName=%s\nBinaryPath=%s\nType=%u\nStartType=%u\nErrorControl=%u\nAccount=%s\nStatus=%s\n",
        service->display, service->binary, service->type, service->start, service->error_control,
        service->account, state_names[service->state]);
    fclose(stream);
    return 0;
}

static void fill_status(const service_t *service, SERVICE_STATUS *status)
{
    if (status == NULL) {
        return;
    }
    memset(status, 0, sizeof *status);
    status->dwServiceType = service->type;
    status->dwCurrentState = service->state;
    if (service->state == 4) {
        status->dwControlsAccepted = is_system_service(service) ? SERVICE_ACCEPT_STOP : SERVICE_ACCEPT_STOP | SERVICE_ACCEPT_PAUSE_CONTINUE;
    } else if (service->state == 7) {
        status->dwControlsAccepted = SERVICE_ACCEPT_STOP | SERVICE_ACCEPT_PAUSE_CONTINUE;
    }
}

/* Runs the system service from the folder of its binary under mono-service, detached. */
static int start_system_service(const char *computer, const service_t *service)
{
    char binary[PATH_MAX], folder[PATH_MAX], pid_file[PATH_MAX], folder_option[PATH_MAX + 4], lock_option[PATH_MAX + 4];
    char *p;
    pid_t child;
    int status;

    snprintf(binary, sizeof binary, "%s", service->binary);
    for (p = binary; *p != '\0'; p++) {
        *p = *p == '\\' ? '/' : *p;
    }
    snprintf(folder, sizeof folder, "%s", binary);
    snprintf(folder_option, sizeof folder_option, "-d:%s", dirname(folder));
    snprintf(pid_file, sizeof pid_file, "%s/DeviceshieldSystemService.pid", computer);
    snprintf(lock_option, sizeof lock_option, "-l:%s", pid_file);
    unlink(pid_file);
    child = fork();
    if (child < 0) {
        return wh_fail(ERROR_NOT_ENOUGH_MEMORY) - 1;
    }
    if (child == 0) {
        int null = open("/dev/null", O_RDWR);
        setsid();
        dup2(null, 0);
        dup2(null, 1);
        dup2(null, 2);
        if (fork() == 0) {
            execlp("mono-service", "mono-service", folder_option, lock_option, SYSTEM_SERVICE_BINARY, (char *)NULL);
        }
        _exit(0);
    }
    waitpid(child, &status, 0);
    return 0;
}

intptr_t OpenSCManagerW(const WCHAR *machine, const WCHAR *database, int32_t access)
{
    char *name = wh_utf8(machine);
    char computer[PATH_MAX];
    int found = wh_computer_dir(name, computer);

    free(name);
    return found == 0 ? open_handle(computer, NULL) : 0;
}

intptr_t CreateServiceW(intptr_t manager, const WCHAR *name, const WCHAR *display, int32_t access, int32_t type,
    int32_t start, int32_t error_control, const WCHAR *binary, const WCHAR *load_order_group, int32_t tag_id,
    const WCHAR *dependencies, const WCHAR *account, const WCHAR *password)
{
    handle_t scm;
    service_t service;
    char *service_name, *text;
    intptr_t h = 0;

    if (get_handle(manager, 0, &scm) != 0) {
        return 0;
    }
    service_name = wh_utf8(name);
    if (service_name == NULL || service_name[0] == '\0' || strpbrk(service_name, "/\\") != NULL) {
        free(service_name);
        return wh_fail(ERROR_INVALID_NAME);
    }
    if (read_service(scm.computer, service_name, &service) == 0) {
        free(service_name);
        return wh_fail(ERROR_SERVICE_EXISTS);
    }
    memset(&service, 0, sizeof service);
    text = wh_utf8(display);
    snprintf(service.display, sizeof service.display, "%s", text != NULL ? text : service_name);
    free(text);
    text = wh_utf8(binary);
    snprintf(service.binary, sizeof service.binary, "%s", text != NULL ? text : "");
    free(text);
    text = wh_utf8(account);
    snprintf(service.account, sizeof service.account, "%s", text != NULL ? text : "LocalSystem");
    free(text);
    service.type = (DWORD)type;
    service.start = (DWORD)start;
    service.error_control = (DWORD)error_control;
    service.state = 1;
    if (write_service(scm.computer, service_name, &service) == 0) {
        h = open_handle(scm.computer, service_name);
    }
    free(service_name);
    return h;
}

intptr_t OpenServiceW(intptr_t manager, const WCHAR *name, int32_t access)
{
    handle_t scm;
    service_t service;
    char *service_name;
    intptr_t h = 0;

    if (get_handle(manager, 0, &scm) != 0) {
        return 0;
    }
    service_name = wh_utf8(name);
    if (read_service(scm.computer, service_name, &service) == 0) {
        h = open_handle(scm.computer, service_name);
    }
    free(service_name);
    return h;
}

BOOL QueryServiceStatus(intptr_t h, SERVICE_STATUS *status)
{
    handle_t handle;
    service_t service;

    if (get_handle(h, 1, &handle) != 0 || read_service(handle.computer, handle.service, &service) != 0) {
        return 0;
    }
    fill_status(&service, status);
    return 1;
}

BOOL StartServiceW(intptr_t h, int32_t argc, const WCHAR **argv)
{
    handle_t handle;
    service_t service;

    if (get_handle(h, 1, &handle) != 0 || read_service(handle.computer, handle.service, &service) != 0) {
        return 0;
    }
    if (service.state != 1) {
        return wh_fail(ERROR_SERVICE_ALREADY_RUNNING);
    }
    if (is_system_service(&service)) {
        return start_system_service(handle.computer, &service) == 0;
    }
    service.state = 4;
    return write_service(handle.computer, handle.service, &service) == 0;
}

BOOL ControlService(intptr_t h, int32_t control, SERVICE_STATUS *status)
{
    handle_t handle;
    service_t service;

    if (get_handle(h, 1, &handle) != 0 || read_service(handle.computer, handle.service, &service) != 0) {
        return 0;
    }
    switch (control) {
    case SERVICE_CONTROL_STOP:
        if (service.state == 1) {
            fill_status(&service, status);
            return wh_fail(ERROR_SERVICE_NOT_ACTIVE);
        }
        if (is_system_service(&service)) {
            pid_t pid = system_service_pid(handle.computer);
            if (pid > 0) {
                kill(pid, SIGTERM);
            }
            service.state = 3;
            fill_status(&service, status);
            return 1;
        }
        service.state = 1;
        break;
    case SERVICE_CONTROL_PAUSE:
    case SERVICE_CONTROL_CONTINUE:
        if (is_system_service(&service)) {
            return wh_fail(ERROR_INVALID_SERVICE_CONTROL);
        }
        if (service.state != (control == SERVICE_CONTROL_PAUSE ? 4 : 7)) {
            fill_status(&service, status);
            return wh_fail(service.state == 1 ? ERROR_SERVICE_NOT_ACTIVE : ERROR_SERVICE_CANNOT_ACCEPT_CTRL);
        }
        service.state = control == SERVICE_CONTROL_PAUSE ? 7 : 4;
        break;
    case SERVICE_CONTROL_INTERROGATE:
        fill_status(&service, status);
        return 1;
    default:
        return wh_fail(ERROR_INVALID_SERVICE_CONTROL);
    }
    if (write_service(handle.computer, handle.service, &service) != 0) {
        return 0;
    }
    fill_status(&service, status);
    return 1;
}

BOOL DeleteService(intptr_t h)
{
    handle_t handle;
    char dir[PATH_MAX], path[PATH_MAX];

    if (get_handle(h, 1, &handle) != 0) {
        return 0;
    }
    snprintf(dir, sizeof dir, "%s/services", handle.computer);
    if (wh_find_entry(dir, handle.service, path) != 0) {
        return wh_fail(ERROR_SERVICE_DOES_NOT_EXIST);
    }
    return unlink(path) == 0 ? 1 : wh_fail(ERROR_ACCESS_DENIED);
}

BOOL ChangeServiceConfigW(intptr_t h, uint32_t type, uint32_t start, uint32_t error_control, const WCHAR *binary,
    const WCHAR *load_order_group, intptr_t tag_id, const WCHAR *dependencies, const WCHAR *account,
    const WCHAR *password, const WCHAR *display)
{
    handle_t handle;
    service_t service;
    char *text;

    if (get_handle(h, 1, &handle) != 0 || read_service(handle.computer, handle.service, &service) != 0) {
        return 0;
    }
    if (type != SERVICE_NO_CHANGE) {
        service.type = type;
    }
    if (start != SERVICE_NO_CHANGE) {
        service.start = start;
    }
    if (error_control != SERVICE_NO_CHANGE) {
        service.error_control = error_control;
    }
    if ((text = wh_utf8(binary)) != NULL) {
        snprintf(service.binary, sizeof service.binary, "%s", text);
        free(text);
    }
    if ((text = wh_utf8(account)) != NULL) {
        snprintf(service.account, sizeof service.account, "%s", text);
        free(text);
    }
    if ((text = wh_utf8(display)) != NULL) {
        snprintf(service.display, sizeof service.display, "%s", text);
        free(text);
    }
    if (is_system_service(&service)) {
        /* Its running state comes from the process, not from the file. */
        service.state = 1;
    }
    return write_service(handle.computer, handle.service, &service) == 0;
}

BOOL CloseServiceHandle(intptr_t h)
{
    int ok;

    pthread_mutex_lock(&handles_lock);
    ok = h > 0 && h <= 256 && handles[h - 1].used;
    if (ok) {
        handles[h - 1].used = 0;
    }
    pthread_mutex_unlock(&handles_lock);
    return ok ? 1 : wh_fail(ERROR_INVALID_HANDLE);
}

/* The services of the manager's computer in the state asked (SERVICE_ACTIVE, _INACTIVE or both):
 * the records first, their strings after them; ERROR_MORE_DATA with the size needed when the
 * buffer is too small. */
BOOL EnumServicesStatusW(intptr_t manager, int32_t type, int32_t state, uint8_t *buffer, int32_t size,
    int32_t *needed, int32_t *returned, int32_t *resume)
{
    handle_t scm;
    char dir[PATH_MAX];
    DIR *folder;
    struct dirent *entry;
    service_t *services;
    char (*names)[256];
    int count = 0, i;
    size_t total, offset;

    *needed = 0;
    *returned = 0;
    if (get_handle(manager, 0, &scm) != 0) {
        return 0;
    }
    services = calloc(256, sizeof *services);
    names = calloc(256, sizeof *names);
    snprintf(dir, sizeof dir, "%s/services", scm.computer);
    folder = opendir(dir);
    while (folder != NULL && count < 256 && (entry = readdir(folder)) != NULL) {
        if (entry->d_name[0] == '.' || read_service(scm.computer, entry->d_name, &services[count]) != 0) {
            continue;
        }
        if ((services[count].state == 1 ? SERVICE_INACTIVE : SERVICE_ACTIVE) & state) {
            snprintf(names[count], sizeof names[count], "%s", entry->d_name);
            count++;
        }
    }
    if (folder != NULL) {
        closedir(folder);
    }
    total = count * sizeof(ENUM_SERVICE_STATUSW);
    for (i = 0; i < count; i++) {
        total += (wh_utf16_length(names[i]) + wh_utf16_length(services[i].display)) * sizeof(WCHAR);
    }
    if (total > (size_t)size || buffer == NULL) {
        *needed = (int32_t)total;
        free(services);
        free(names);
        return wh_fail(ERROR_MORE_DATA);
    }
    offset = count * sizeof(ENUM_SERVICE_STATUSW);
    for (i = 0; i < count; i++) {
        ENUM_SERVICE_STATUSW *record = (ENUM_SERVICE_STATUSW *)buffer + i;
        record->lpServiceName = (WCHAR *)(buffer + offset);
        wh_utf16(names[i], record->lpServiceName);
        offset += wh_utf16_length(names[i]) * sizeof(WCHAR);
        record->lpDisplayName = (WCHAR *)(buffer + offset);
        wh_utf16(services[i].display, record->lpDisplayName);
        offset += wh_utf16_length(services[i].display) * sizeof(WCHAR);
        fill_status(&services[i], &record->ServiceStatus);
    }
    *returned = count;
    if (resume != NULL) {
        *resume = 0;
    }
    free(services);
    free(names);
    return 1;
}

/* Only network credentials (LOGON32_LOGON_NEW_CREDENTIALS) are taken, which Windows does not check
 * either until they are used; every account runs as this process's user, whose uid is the token. */
BOOL LogonUserW(const WCHAR *user, const WCHAR *domain, const WCHAR *password, int32_t logon_type,
    int32_t provider, intptr_t *token)
{
    *token = 0;
    if (logon_type != LOGON32_LOGON_NEW_CREDENTIALS) {
        return wh_fail(ERROR_LOGON_TYPE_NOT_GRANTED);
    }
    if (user == NULL || user[0] == 0) {
        return wh_fail(ERROR_LOGON_FAILURE);
    }
    *token = (intptr_t)getuid();
    return 1;
}
