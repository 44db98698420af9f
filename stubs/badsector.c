/* Stand-in for a failing disk, for LD_PRELOAD: bytes 512 to 1023 of a "badsector" file fail. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

ssize_t read(int fd, void *buf, size_t count)
{
    char link[32], path[4096] = "";
    off_t pos = lseek(fd, 0, SEEK_CUR);
    sprintf(link, "/proc/self/fd/%d", fd);
    if (pos < 1024 && pos + count > 512 && readlink(link, path, 4095) > 0 && strstr(path, "badsector"))
    {
        errno = EIO;
        return -1;
    }
    return ((ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read"))(fd, buf, count);
}
