/*
 * Stand-in for the service-layer host's native loader (nsl_loader.dll); not the real loader.
 * NslLoad starts the stand-in host (nsl_host.exe, run by mono) from this library's own folder
 * unless a host already answers on the root port of nsl_config.cfg there, and counts the
 * references that this process holds; NslUnload stops the host it started once none are left.
 * Built by stubs/install.sh as libnsl_loader.so, the name Mono loads for nsl_loader.dll.
 */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <netinet/in.h>
#include <signal.h>
#include <spawn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/wait.h>
#include <unistd.h>

#define NSL_LOAD_BINARY_NOT_FOUND -2
#define NSL_LOAD_FAILED_TO_START -4
#define NSL_LOAD_NOT_RESPONDING -5
#define NSL_LOAD_EXCEPTION -12
#define NSL_UNLOAD_HOST_NOT_STOPPED -3
#define NSL_REFCOUNT_NO_HOST -1

extern char **environ;

static int references;
static pid_t started_host;

/* Writes the folder that holds this library into dir. */
static void own_folder(char *dir, size_t size)
{
    Dl_info info;
    char *slash;

    dladdr((void *)own_folder, &info);
    snprintf(dir, size, "%s", info.dli_fname);
    slash = strrchr(dir, '/');
    if (slash != NULL)
        *slash = '\0';
    else
        snprintf(dir, size, ".");
}

/* Reads <root_port> from nsl_config.cfg (else nsl_config_d.cfg) beside this library; -1 if none. */
static int root_port(const char *dir)
{
    static const char *names[] = { "nsl_config.cfg", "nsl_config_d.cfg" };
    char path[PATH_MAX + 32], text[4096];
    size_t i, length;
    FILE *file;
    char *tag;

    for (i = 0; i < 2; i++)
    {
        snprintf(path, sizeof path, "%s/%s", dir, names[i]);
        file = fopen(path, "r");
        if (file == NULL)
            continue;
        length = fread(text, 1, sizeof text - 1, file);
        fclose(file);
        text[length] = '\0';
        tag = strstr(text, "<root_port>");
        return tag != NULL ? atoi(tag + strlen("<root_port>")) : -1;
    }
    return -1;
}

/* Tells whether something accepts connections on the local port. */
static int host_answers(int port)
{
    struct sockaddr_in address;
    int sock = socket(AF_INET, SOCK_STREAM, 0);
    int answered;

    memset(&address, 0, sizeof address);
    address.sin_family = AF_INET;
    address.sin_port = htons((unsigned short)port);
    address.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    answered = connect(sock, (struct sockaddr *)&address, sizeof address) == 0;
    close(sock);
    return answered;
}

int NslLoad(const char *moduleEndpoint, const char *extendedEndpoint, int options)
{
    char dir[PATH_MAX], host[PATH_MAX + 16], log[PATH_MAX + 16];
    char *argv[3];
    posix_spawn_file_actions_t actions;
    pid_t pid;
    int port, tries, failed;

    (void)moduleEndpoint;
    (void)extendedEndpoint;
    (void)options;
    own_folder(dir, sizeof dir);
    port = root_port(dir);
    if (port <= 0)
        return NSL_LOAD_EXCEPTION;
    if (!host_answers(port))
    {
        snprintf(host, sizeof host, "%s/nsl_host.exe", dir);
        if (access(host, R_OK) != 0)
            return NSL_LOAD_BINARY_NOT_FOUND;
        snprintf(log, sizeof log, "%s/nsl_host.log", dir);
        posix_spawn_file_actions_init(&actions);
        posix_spawn_file_actions_addopen(&actions, STDIN_FILENO, "/dev/null", O_RDONLY, 0);
        posix_spawn_file_actions_addopen(&actions, STDOUT_FILENO, log, O_WRONLY | O_CREAT | O_APPEND, 0644);
        posix_spawn_file_actions_adddup2(&actions, STDOUT_FILENO, STDERR_FILENO);
        argv[0] = "mono";
        argv[1] = host;
        argv[2] = NULL;
        failed = posix_spawnp(&pid, "mono", &actions, NULL, argv, environ);
        posix_spawn_file_actions_destroy(&actions);
        if (failed)
            return NSL_LOAD_FAILED_TO_START;
        for (tries = 0; tries < 300 && !host_answers(port); tries++)
        {
            if (waitpid(pid, NULL, WNOHANG) == pid)
                return NSL_LOAD_FAILED_TO_START;
            usleep(100000);
        }
        if (!host_answers(port))
        {
            kill(pid, SIGKILL);
            waitpid(pid, NULL, 0);
            return NSL_LOAD_NOT_RESPONDING;
        }
        started_host = pid;
    }
    references++;
    return 0;
}

int NslUnload(int rootPort, int options)
{
    (void)rootPort;
    (void)options;
    if (references > 0)
        references--;
    if (references == 0 && started_host > 0)
    {
        if (kill(started_host, SIGTERM) != 0)
            return NSL_UNLOAD_HOST_NOT_STOPPED;
        waitpid(started_host, NULL, 0);
        started_host = 0;
    }
    return 0;
}

int NslGetReferenceCount(int rootPort, int options)
{
    (void)options;
    return host_answers(rootPort) ? references : NSL_REFCOUNT_NO_HOST;
}
